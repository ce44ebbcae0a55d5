/*
 * Manages the main window's two tab areas and its toolbar state. InitializeComponent builds a
 * horizontal split: the upper panel holds a tab strip whose tabs share one chart workspace, and
 * the lower panel holds content tabs for the chart overview, table, report, markers, memo and
 * files. SyncZoomTabs mirrors the model's zoom names as strip tabs. UpdateViewState selects the
 * tab for the current zoom and sets settings flags that RefreshToolStates and the double-click
 * handler read. A tab the user selects goes back through OnSelectedTabChanged into
 * controller.OpenZoom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace FENRETOR.Viewer.View
{
	public partial class FormApplication : Form
	{
		#region Private Methods

		/// <summary>
		/// Adds a tab for each zoom name that no tab shows yet, matching on tab text. A new tab
		/// goes before the last tab, so the new-view tab stays last; on an empty strip the index is
		/// 0. Each inserted tab is selected, so after two inserts the second one is selected.
		/// </summary>
		private void SyncZoomTabs()
		{
			foreach (var zoomKey in model.ZoomDictionary.Keys)
			{
				//Falls der Tabulatoren Schlüssel nicht in der TabStrip Suchliste des Dictionaries vorhanden ist wird er hinzugefügt.
				if (!(this.tabStrip.Tabs.Cast<UltraTab>().Any(ultraTab => ultraTab.Text == zoomKey)))
					this.tabStrip.Tabs.Insert(this.tabStrip.Tabs.Count > 0 ? this.tabStrip.Tabs.Count - 1 : 0, string.Empty, zoomKey).Selected = true;
			}
		}

		private void UpdateViewState()
		{
			// This flag ends up true on every path except the new-view branch.
			settings.SetFlag(DynamicProxyLoader.LookupString(27294), true);

			var currentZoomName = model.CurrentZoomName;

			if (currentZoomName == DynamicProxyLoader.LookupString(27496))
			{
				// The all-data view sets this flag and clears the other two, the reverse of a
				// named zoom.
				settings.SetFlag(DynamicProxyLoader.LookupString(27425), true);
				settings.SetFlag(DynamicProxyLoader.LookupString(27186), false);
				settings.SetFlag(DynamicProxyLoader.LookupString(27151), false);
				if (this.tabStrip.SelectedTab != this.tabStrip.Tabs[ViewGlobals.TabStripKeyAllData])
					this.tabStrip.SelectedTab = this.tabStrip.Tabs[ViewGlobals.TabStripKeyAllData];
				return;
			}

			//Neue Ansicht Tabulatore
			if (currentZoomName == DynamicProxyLoader.LookupString(27467))
			{
				settings.SetFlag(DynamicProxyLoader.LookupString(27294), false);
				settings.SetFlag(DynamicProxyLoader.LookupString(27425), true);
				settings.SetFlag(DynamicProxyLoader.LookupString(27186), false);
				settings.SetFlag(DynamicProxyLoader.LookupString(27151), false);
				if (this.tabStrip.SelectedTab != this.tabStrip.Tabs[ViewGlobals.TabStripKeyNewView])
				{
					// Set before selecting, so OnSelectedTabChanged treats the selection as made
					// by code and applies no zoom. InitializeComponent creates this tab hidden.
					newViewTabSelectedByCode = true;
					this.tabStrip.Tabs[ViewGlobals.TabStripKeyNewView].Visible = true;
					this.tabStrip.SelectedTab = this.tabStrip.Tabs[ViewGlobals.TabStripKeyNewView];
				}
				return;
			}

			//Zoom Tabulatoren
			var zoomKeyExists = false;
			foreach (UltraTab tab in this.tabStrip.Tabs)
			{
				if (tab.Text != model.CurrentZoomName)
					continue;
				zoomKeyExists = true;
				break;
			}
			// If no tab shows the current zoom name, the three view flags keep their previous
			// values.
			if (!zoomKeyExists)
				return;
			settings.SetFlag(DynamicProxyLoader.LookupString(27425), false);
			settings.SetFlag(DynamicProxyLoader.LookupString(27186), true);
			settings.SetFlag(DynamicProxyLoader.LookupString(27151), true);

			if (this.tabStrip.SelectedTab.Text != model.CurrentZoomName)
			{
				foreach (UltraTab tab in this.tabStrip.Tabs)
				{
					if (tab.Text != model.CurrentZoomName)
						continue;
					this.tabStrip.SelectedTab = tab;
					break;
				}
			}
		}

		private void OnDataViewChanged(object sender, DataViewEventArgs args)
		{
			switch (args.ChangeType)
			{
				case DataViewChangeType.XAxisTimeUnitSetting:
					// Copies the controller's enabled state into the global FeatureFlags instance;
					// other change types are ignored.
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27364), controller.IsXAxisTimeUnitSettingEnabled);
					break;
				case DataViewChangeType.XAxisGridSetting:
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27390), controller.IsXAxisGridSettingEnabled);
					break;
			}
		}

		private void DisableViewTools()
		{
			foreach (ToolBase tool in this.toolbarsManager.Tools)
			{
				// Tools whose key has the looked-up prefix or equals one of the six listed keys
				// keep their state; every other tool is disabled.
				if
					(tool.Key.StartsWith(DynamicProxyLoader.LookupString(27452), StringComparison.Ordinal)
					 || tool.Key == DynamicProxyLoader.LookupString(27412)
					 || tool.Key == DynamicProxyLoader.LookupString(27619)
					 || tool.Key == DynamicProxyLoader.LookupString(27640)
					 || tool.Key == DynamicProxyLoader.LookupString(27606)
					 || tool.Key == DynamicProxyLoader.LookupString(27567)
					 || tool.Key == DynamicProxyLoader.LookupString(27525)
				 )
				{
					continue;
				}
				tool.SharedProps.Enabled = false;
			}
			UpdateTitle(true);
			chartView.Enabled = false;
			tableView.Enabled = false;
			filesView.Enabled = false;
			reportMain.Enabled = false;
			memoView.Enabled = false;
			markerPanel.Enabled = false;
		}

		private void EnableAllTools()
		{
			// Enables every tool regardless of the settings flags that RefreshToolStates uses; the
			// title that DisableViewTools shortened is not restored here.
			foreach (ToolBase tool in this.toolbarsManager.Tools)
				tool.SharedProps.Enabled = true;
			foreach
				(var control in new Control[]
											{
												chartView,
												tableView,
												filesView,
												reportMain,
												memoView,
												markerPanel
											})
			{
				control.Enabled = true;
			}
		}

		/// <summary>
		/// Needs model and controller already set, because the views and UpdateTitle read them.
		/// contentPanel must exist before mainSplit is added to it. chartView gets its chart
		/// controls before the table view receives it. The AddRange order of the content tabs sets
		/// their display order.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.components = new System.ComponentModel.Container();
			//
			// FormApplication
			//
			this.AllowDrop = true;
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(500, 500);
			this.MinimumSize = new System.Drawing.Size(350, 310);

			this.InitializeUserInterface();

			this.UpdateTitle(false);

			this.Icon = FENRETOR.Viewer.Common.ResourceApplication.fenretorVIEWER;

			this.mainSplit = new SplitContainer();
			this.chartView = new ChartWorkspace(model, controller);
			this.chartView.CreateChartControls();
			this.InitializeViewModeChecked();

			this.tableView = new DataTableView(model, controller, chartView);
			this.filesView = new ViewFiles(model, controller);
			this.reportMain = new ViewReportMain(model, controller, this);
			this.memoView = new ViewMemo(model, controller);
			this.markerPanel = new MarkerView(model, controller);

			this.contentTabs = new UltraTabControl();
			this.chartTab = new UltraTab();
			this.tableTab = new UltraTab();
			this.reportTab = new UltraTab();
			this.filesTab = new UltraTab();
			this.memoTab = new UltraTab();
			this.markerTab = new UltraTab();
			this.extraTab = new UltraTab();
			this.chartTabPage = new UltraTabPageControl();
			this.tableTabPage = new UltraTabPageControl();
			this.reportTabPage = new UltraTabPageControl();
			this.filesTabPage = new UltraTabPageControl();
			this.memoTabPage = new UltraTabPageControl();
			this.markerTabPage = new UltraTabPageControl();
			this.chartTabPage.SuspendLayout();
			this.tableTabPage.SuspendLayout();
			this.reportTabPage.SuspendLayout();
			this.filesTabPage.SuspendLayout();
			this.memoTabPage.SuspendLayout();
			this.markerTabPage.SuspendLayout();
			((ISupportInitialize)(this.contentTabs)).BeginInit();
			this.contentTabs.SuspendLayout();
			//
			// mainSplit
			//
			this.mainSplit.Dock = DockStyle.Fill;
			this.mainSplit.TabStop = false;
			this.mainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.mainSplit.SplitterWidth = 10;
			this.mainSplit.BackColor = ViewGlobals.ViewMainBackColor;
			this.mainSplit.Panel1MinSize = ViewGlobals.ViewMainSplitPanelMinSize;
			this.mainSplit.Panel2MinSize = ViewGlobals.ViewMainSplitPanelMinSize;
			this.contentPanel.Controls.Add(this.mainSplit);
			this.contentPanel.Padding = new System.Windows.Forms.Padding(ViewGlobals.ViewMainBorderWith);
			//
			// tabStrip
			//
			this.allDataTab = new UltraTab();
			this.newViewTab = new UltraTab();
			this.tabStrip = new UltraTabStripControl();
			this.sharedControlsPage = new UltraTabSharedControlsPage();
			((ISupportInitialize)(this.tabStrip)).BeginInit();
			this.tabStrip.SuspendLayout();
			this.sharedControlsPage.SuspendLayout();
			this.tabStrip.Controls.Add(this.sharedControlsPage);
			this.tabStrip.Dock = DockStyle.Fill;
			this.tabStrip.TabStop = false;
			this.tabStrip.TabPadding = new Size(10, 1);
			this.tabStrip.Location = new Point(0, 0);
			this.tabStrip.Name = DynamicProxyLoader.LookupString(27541);
			this.tabStrip.SharedControlsPage = this.sharedControlsPage;

			this.tabStrip.AllowTabClosing = false;
			this.tabStrip.Size = new Size(284, 264);
			this.tabStrip.TabIndex = 0;

			this.allDataTab.Key = ViewGlobals.TabStripKeyAllData;
			this.allDataTab.Text = string.Concat(DynamicProxyLoader.LookupString(26729), FENRETOR.Viewer.Common.ResourceMenu.TabViewAllData);
			this.newViewTab.Key = ViewGlobals.TabStripKeyNewView;
			this.newViewTab.Text = string.Concat(DynamicProxyLoader.LookupString(26729), FENRETOR.Viewer.Common.ResourceMenu.TabViewNewView);
			this.newViewTab.Visible = false;
			this.newViewTab.Appearance.ImageHAlign = HAlign.Right;
			this.tabStrip.Tabs.AddRange(new UltraTab[] { this.allDataTab, this.newViewTab });

			this.chartView.Dock = DockStyle.Fill;
			this.chartView.Visible = true;
			this.chartView.TabStop = false;
			this.chartView.Padding = new System.Windows.Forms.Padding(1);
			this.chartView.BackColor = Color.DarkGray;
			this.sharedControlsPage.Controls.Add(this.chartView);

			this.mainSplit.Panel1.Controls.Add(this.tabStrip);
			this.chartPanel = this.chartView.Overview;
			this.chartPanel.Dock = DockStyle.Fill;

			this.chartPanel.TabStop = false;
			this.tableView.Dock = DockStyle.Fill;
			this.tableView.TabStop = false;
			this.filesView.Dock = DockStyle.Fill;

			this.filesView.TabStop = false;
			this.reportMain.Dock = DockStyle.Fill;
			this.reportMain.TabStop = false;
			this.memoView.Dock = DockStyle.Fill;

			this.memoView.TabStop = false;
			this.markerPanel.Dock = DockStyle.Fill;
			this.markerPanel.TabStop = false;
			this.chartTabPage.Controls.Add(this.chartPanel);
			this.chartTabPage.Name = DynamicProxyLoader.LookupString(26731);
			this.tableTabPage.Controls.Add(this.tableView);
			this.tableTabPage.Name = DynamicProxyLoader.LookupString(26698);
			this.reportTabPage.Controls.Add(this.reportMain);
			this.reportTabPage.Name = DynamicProxyLoader.LookupString(26668);
			this.filesTabPage.Controls.Add(this.filesView);
			this.filesTabPage.Name = DynamicProxyLoader.LookupString(26630);
			this.memoTabPage.Controls.Add(this.memoView);
			this.memoTabPage.Name = DynamicProxyLoader.LookupString(26655);
			this.markerTabPage.Controls.Add(this.markerPanel);
			this.markerTabPage.Name = DynamicProxyLoader.LookupString(26856);

			//
			// contentTabs
			//
			this.contentTabs.Dock = DockStyle.Fill;

			this.contentTabs.Appearance = CreateTabHeaderAppearance();
			this.contentTabs.ActiveTabAppearance = CreateActiveTabAppearance();
			this.contentTabs.TabStop = false;
			this.contentTabs.TabPadding = new Size(20, 1);

			this.contentTabs.AllowTabClosing = false;
			this.contentTabs.ClientAreaAppearance = CreateClientAppearance();

			this.contentTabs.Controls.Add(this.chartTabPage);
			this.contentTabs.Controls.Add(this.tableTabPage);
			this.contentTabs.Controls.Add(this.reportTabPage);
			this.contentTabs.Controls.Add(this.filesTabPage);
			this.contentTabs.Controls.Add(this.memoTabPage);
			this.contentTabs.Controls.Add(this.markerTabPage);


			this.chartTab.TabPage = this.chartTabPage;
			this.chartTab.Text = FENRETOR.Viewer.Common.ResourceMenu.FormAppTabChart;
			this.chartTab.Appearance = CreateTabAppearance();
			this.chartTab.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Tabs_Chart;
			this.tableTab.TabPage = this.tableTabPage;
			this.tableTab.Text = FENRETOR.Viewer.Common.ResourceMenu.FormAppTabTable;
			this.tableTab.Appearance = CreateTabAppearance();
			this.tableTab.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Tabs_Table;
			this.reportTab.TabPage = this.reportTabPage;
			this.reportTab.Text = FENRETOR.Viewer.Common.ResourceMenu.FormAppTabReport;
			this.reportTab.Appearance = CreateTabAppearance();
			this.reportTab.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Tabs_Report;
			this.filesTab.TabPage = this.filesTabPage;
			this.filesTab.Text = FENRETOR.Viewer.Common.ResourceMenu.FormAppTabFile;
			this.filesTab.Appearance = CreateTabAppearance();
			this.filesTab.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Tabs_File;
			this.memoTab.TabPage = this.memoTabPage;
			this.memoTab.Text = FENRETOR.Viewer.Common.ResourceMenu.FormAppTabMemo;
			this.memoTab.Appearance = CreateTabAppearance();
			this.memoTab.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Tabs_Memo;

			this.markerTab.TabPage = this.markerTabPage;
			this.markerTab.Text = FENRETOR.Viewer.Common.ResourceMenu.FormAppTapMarker;
			this.markerTab.Appearance = CreateTabAppearance();
			this.markerTab.Appearance.Image = FENRETOR.Viewer.Common.ResourceMenu.fenretorVIEWER_Tabs_Marker;

			this.contentTabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { chartTab, tableTab, reportTab, markerTab, memoTab, filesTab });
			this.mainSplit.Panel2.Controls.Add(this.contentTabs);

			((ISupportInitialize)(this.tabStrip)).EndInit();
			this.tabStrip.ResumeLayout(false);
			this.sharedControlsPage.ResumeLayout(false);
			this.chartTabPage.ResumeLayout(false);
			this.tableTabPage.ResumeLayout(false);
			this.reportTabPage.ResumeLayout(false);
			this.filesTabPage.ResumeLayout(false);
			this.memoTabPage.ResumeLayout(false);
			this.markerTabPage.ResumeLayout(false);

			((ISupportInitialize)(this.contentTabs)).EndInit();
			this.contentTabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private AppearanceBase CreateTabHeaderAppearance()
		{
			return new Infragistics.Win.Appearance
			{
				BackColor = ViewGlobals.TabViewHeaderBackColor
			};
		}

		private AppearanceBase CreateClientAppearance()
		{
			return new Infragistics.Win.Appearance
			{
				BackColor = ViewGlobals.TabViewClientBackColor
			};
		}

		private AppearanceBase CreateActiveTabAppearance()
		{
			return new Infragistics.Win.Appearance
			{
				BackColor = ViewGlobals.TabViewActivTabBackColor
			};
		}

		/// <summary>
		/// Returns a new object on each call because every content tab sets its own Image on it.
		/// </summary>
		private AppearanceBase CreateTabAppearance()
		{
			return new Infragistics.Win.Appearance()
			{
				BackColor = System.Drawing.Color.FromArgb(120, 120, 120)
			};
		}

		private void OnChartPanelChanged(object sender, EventArgs e)
		{
			// chartView.Overview may now be a different control, so the old one is swapped out of
			// the chart page.
			this.chartTabPage.Controls.Remove(chartPanel);
			this.chartPanel = this.chartView.Overview;

			this.chartPanel.Dock = DockStyle.Fill;
			this.chartTabPage.Controls.Add(chartPanel);

			this.RefreshToolStates();
		}

		/// <summary>
		/// With withoutProjectName false and a non-empty project name, the title is the project name, a
		/// separator and the application text; otherwise only the application text.
		/// </summary>
		private void UpdateTitle(bool withoutProjectName)
		{
			var description = new StringBuilder();
			if (!withoutProjectName)
				description.Append(model.ProjectName);
			// A null or empty ProjectName appends nothing, so no separator is added; for name "A"
			// the title is "A", the separator and then the application text.
			if (description.Length > 0)
				description.Append(DynamicProxyLoader.LookupString(26875));
			description.Append(FENRETOR.Viewer.Common.ResourceApplication.ApplicationFormText);
			this.Text = description.ToString();
		}

		private void OnInteractionModeChanged(object sender, System.EventArgs e)
		{
			var mode = this.chartView.InteractionMode;
			// Each tool's check stays set only in its idle or active mode; for example, the zoom
			// tool stays checked in Zoom and in SelectingRange.
			if (mode != ChartWorkspace.InteractionState.Crosshair && mode != ChartWorkspace.InteractionState.MovingCrosshair)
				this.ResetAddMarkerToolChecked();
			if (mode != ChartWorkspace.InteractionState.Zoom && mode != ChartWorkspace.InteractionState.SelectingRange)
				this.ResetZoomToolChecked();
			if (mode != ChartWorkspace.InteractionState.Pan && mode != ChartWorkspace.InteractionState.Panning)
				this.ResetZoomPanToolChecked();
		}

		private void OnViewerRefresh(object sender, EventArgs e)
		{
			this.RefreshToolStates();
		}

		private void OnSelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			var tab = e.Tab;

			// The strip's active tab decides the action. For the new-view tab, a selection made by
			// UpdateViewState only resets the flag, while a user click applies the zoom.
			if (tab != null) 
			{

				//Tabulatoren für Neue Ansicht Funktionen.----------------------------
				if (e.Tab.TabControl.Tabs.TabControl.ActiveTab.Key == ViewGlobals.TabStripKeyNewView)
				{
					if (newViewTabSelectedByCode)
					{
						newViewTabSelectedByCode = false;
						return;
					}
					else
					{
						chartView.ApplyZoomOrLogError();

						return;
					}
				}
				//-------------------------------------------------------------------

				if (e.Tab.TabControl.Tabs.TabControl.ActiveTab.Key == ViewGlobals.TabStripKeyAllData)
				{
					// Reopens the all-data zoom only if it is not already current.
					if (model.CurrentZoomName != DynamicProxyLoader.LookupString(27496))
						controller.OpenZoom(DynamicProxyLoader.LookupString(27496));
				}
				else
				{
					// Other tabs are matched to zooms by their text; a tab with an unknown text is
					// only logged, using its key.
					if (model.ZoomDictionary.ContainsKey(e.Tab.TabControl.Tabs.TabControl.ActiveTab.Text))
						controller.OpenZoom(e.Tab.TabControl.Tabs.TabControl.ActiveTab.Text);
					else
					{
						ErrorHandler.LogInternalError(
							string.Format(
								System.Globalization.CultureInfo.CurrentCulture,
								DynamicProxyLoader.LookupString(26823),
								e.Tab.TabControl.Tabs.TabControl.ActiveTab.Key));
					}
				}
			}
		}


		// set the dialog for changing a new view title
		private void OnTabStripDoubleClick(object sender, EventArgs e)
		{
			// A failed cast or any error while saving or in the dialog is logged, not raised. Only
			// a hit on an element of the looked-up type acts. The flags from UpdateViewState pick
			// the action: the special views save the zoom, and a named zoom opens the rename
			// dialog.
			try
			{
				int xc = ((MouseEventArgs)e).X;
				int yc = ((MouseEventArgs)e).Y;
				System.Drawing.Point point = new Point(xc, yc);
				
				UIElement element = ((UltraTabStripControl)sender).UIElement.ElementFromPoint(point);
				if (element != null && element.GetType().Name == DynamicProxyLoader.LookupString(26804))
				{
					if (settings.IsEnabled(DynamicProxyLoader.LookupString(27425)))
					{
						ClearChartMode();
						SaveCurrentZoom();
					}
					else if (settings.IsEnabled(DynamicProxyLoader.LookupString(27186)))
					{
						ClearChartMode();
						DialogRenameView dialog = new DialogRenameView(model.CurrentZoomName, controller);
						dialog.ShowDialog(this);
					}
				}
			}
			catch (Exception exp)
			{
				ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(26775), exp);
			}
		}
				
		private void RefreshToolStates()
		{
			// Each tool is enabled exactly when the settings flag with its key is set.
			foreach (ToolBase tool in this.toolbarsManager.Tools)
				tool.SharedProps.Enabled = settings.IsEnabled(tool.Key);

			this.reportMain.RefreshTreePanel();
		}

		private void OnMainSplitMouseUp(object sender, MouseEventArgs e)
		{
			// Gives focus back to the chart when the splitter is released.
			this.chartView.Focus();
		}
		#endregion

	}
}
