/*
 * Keeps the form's toolbar in step with the model, the chart view and ApplicationSettingsProfile.
 * It selects combo items and sets the checked state of option tools, writes some model and
 * controller values into FeatureFlags, and creates and refreshes the recent-project buttons.
 * UpdateToolsForProjectChange routes each kind of project change to one of these methods. Most
 * mappings throw InvalidOperationException on an enum value they do not handle.
 * UpdateRecentProjectTools looks tools up by the "RecentFileN" keys that BuildRecentProjectTools
 * registers, so the build step has to run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using Infragistics.Win.UltraWinToolbars;
using System.IO;
using Infragistics.Shared;
using Infragistics.Win;
using System.Globalization;

namespace FENRETOR.Viewer.View
{
	public partial class FormApplication : Form
	{
		#region Enums

		private enum ToolId
		{
			SingleGraph,
			DoubleGraph,
			RecentFile
		}

		private enum ProjectSaveOutcome
		{
			Standard,
			Extended
		}

		#endregion

		#region Delegates

		private delegate void FileDropCallback(string[] filesToAdd);

		#endregion

		#region Instance methods

		/// <summary>
		/// Measures each item's display text in the toolbar appearance font and returns the widest
		/// width plus 30 percent, cut to an int. For example, a widest item of 77 pixels gives
		/// 100.1, which returns 100. An empty value list returns 0.
		/// </summary>
		private int ComputeDropDownWidth(ComboBoxTool comboBoxTool)
		{
			int maxWidth = 0;

			foreach (ValueListItem item in comboBoxTool.ValueList.ValueListItems)
			{
				var itemWitdh = TextRenderer.MeasureText(item.DisplayText.ToString(),
					new Font(toolbarsManager.Appearance.FontData.Name, toolbarsManager.Appearance.FontData.SizeInPoints));

				maxWidth = itemWitdh.Width > maxWidth ? itemWitdh.Width : maxWidth;
			}

			return (int)(maxWidth * 1.3);
		}

		/// <summary>
		/// The cast throws InvalidCastException if the tool under this key is not a
		/// StateButtonTool. ResetChecked puts the Checked value back to its default, which clears
		/// the zoom selection.
		/// </summary>
		private void ResetZoomToolChecked()
		{
			var stateButtonTool = (StateButtonTool)this.toolbarsManager.Tools[ResourceMenu.ButtonToolZoomString];

			stateButtonTool.ResetChecked();
		}

		/// <summary>
		/// Same pattern as ResetZoomToolChecked, but this method finds its tool by a literal key
		/// rather than a resource string.
		/// </summary>
		private void ResetZoomPanToolChecked()
		{
			var stateButtonTool = (StateButtonTool)this.toolbarsManager.Tools["StateButtonToolChartZoomPan"];

			stateButtonTool.ResetChecked();
		}

		private void ResetAddMarkerToolChecked()
		{
			var stateButtonTool = (StateButtonTool)this.toolbarsManager.Tools["StateButtonToolChartAddMarker"];

			stateButtonTool.ResetChecked();
		}

		/// <summary>
		/// Maps the model's current report type to the matching item in the report type combo. Any
		/// other value throws.
		/// </summary>
		private void SelectReportTypeItem()
		{
			switch (this.model.CurrentReportType)
			{
				case ReportType.Standard:
					this.reportTypeComboTool.SelectedItem = this.ReportTypeStandardItem;
						break;
					
				case ReportType.Assessment:
					this.reportTypeComboTool.SelectedItem = this.ReportTypeAssessmentItem;
					break;

				case ReportType.Mapping:
					this.reportTypeComboTool.SelectedItem = this.ReportTypeMappingItem;
					break;

				default:
					throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
			}
		}

		/// <summary>
		/// Reads the saved profile, not the model, and checks the one tool that matches None, Lines
		/// or Fill.
		/// </summary>
		private void InitializeAlarmZonesChecked()
		{
			switch (ApplicationSettingsProfile.Instance.ShowAlarmZones)
			{
				case ShowAlarmZonesEnum.None:
					this.alarmZonesHiddenTool.InitializeChecked(true);
					break;
				case ShowAlarmZonesEnum.Lines:
					this.alarmZonesLinesTool.InitializeChecked(true);
					break;
				case ShowAlarmZonesEnum.Fill:
					this.alarmZonesFillTool.InitializeChecked(true);
					break;
				default:
					throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
			}
		}

		/// <summary>
		/// Writes the single model value IsAlarmZoneSettingsEnabled into three separate flags, so
		/// all three always end up equal.
		/// </summary>
		private void SaveAlarmZoneSettings()
		{
			FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27842), this.model.IsAlarmZoneSettingsEnabled);
			FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27809), this.model.IsAlarmZoneSettingsEnabled);
			FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27776), this.model.IsAlarmZoneSettingsEnabled);
		}

		/// <summary>
		/// Checks the hidden, one-cursor or two-cursor tool to match the model's cursor setting.
		/// </summary>
		private void InitializeCursorSettingChecked()
		{
			switch (this.model.ShowCursorSetting)
			{
				case ShowCursorSettingEnum.None:
					this.cursorHiddenTool.InitializeChecked(true);
					break;
				case ShowCursorSettingEnum.One:
					this.oneCursorTool.InitializeChecked(true);
					break;
				case ShowCursorSettingEnum.Two:
					this.twoCursorsTool.InitializeChecked(true);
					break;
				default:
					throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
			}
		}

		/// <summary>
		/// Takes the chart view's active series side and checks the matching Y-axis zoom tool:
		/// Both, First for left, or Second for right. UpdateToolsForProjectChange does not call
		/// this method.
		/// </summary>
		private void InitializeViewModeChecked()
		{
			switch (this.chartView.ActiveSeries)
			{
				case ChartWorkspace.SeriesSide.Both:
					this.zoomYAxisBothTool.InitializeChecked(true);
					break;
				case ChartWorkspace.SeriesSide.First:
					this.zoomYAxisLeftTool.InitializeChecked(true);
					break;
				case ChartWorkspace.SeriesSide.Second:
					this.zoomYAxisRightTool.InitializeChecked(true);
					break;
				default:
					throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
			}
		}

		private void ApplyReportTypeSettings()
		{
			// Each report type fixes both flags. Standard sets both, Assessment sets only the
			// first, Mapping clears both.
			switch (this.model.CurrentReportType)
			{
				case ReportType.Standard:
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27772), true);
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27730), true);
					break;
				case ReportType.Assessment:
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27772), true);
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27730), false);
					break;
				case ReportType.Mapping:
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27772), false);
					FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27730), false);
					break;
				default:
					// Any report type outside the three handled ones throws and leaves both flags
					// as they were.
					throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
			}
		}

		/// <summary>
		/// JoinNow and JoinEdit both check the join tool. There is no default case, so any other
		/// value returns without checking anything and without throwing.
		/// </summary>
		private void InitializeMultiGraphChecked()
		{
			switch (this.model.MultiGraphSetting)
			{
				case MultiGraphSettingEnum.JoinNow:
				case MultiGraphSettingEnum.JoinEdit:
					this.multiGraphJoinTool.InitializeChecked(true);
					break;
				case MultiGraphSettingEnum.Realtime:
					this.multiGraphRealtimeTool.InitializeChecked(true);
					break;
				case MultiGraphSettingEnum.Overlay:
					this.multiGraphOverlayTool.InitializeChecked(true);
					break;
			}
		}

		/// <summary>
		/// Takes its value from the controller, not the model.
		/// </summary>
		private void SaveXAxisGridEnabled()
		{
			FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27390), this.controller.IsXAxisGridSettingEnabled);
		}

		/// <summary>
		/// Picks the grid combo item for the saved X-axis grid mode. The seven handled modes run
		/// from Automatically through OneDay down to HalfHour, and any other mode throws.
		/// </summary>
		private void SelectXAxisGridItem()
		{
			switch (ApplicationSettingsProfile.Instance.ChartXAxisGridMode)
			{
				case ChartXAxisGridModeEnum.Automatically:
					this.chartGridComboTool.SelectedItem = this.GridItemAutomatically;
					break;
				case ChartXAxisGridModeEnum.OneDay:
					this.chartGridComboTool.SelectedItem = this.GridItemOneDay;
					break;
				case ChartXAxisGridModeEnum.TwelveHour:
					this.chartGridComboTool.SelectedItem = this.GridItemTwelveHour;
					break;
				case ChartXAxisGridModeEnum.SixHour:
					this.chartGridComboTool.SelectedItem = this.GridItemSixHour;
					break;
				case ChartXAxisGridModeEnum.ThreeHour:
					this.chartGridComboTool.SelectedItem = this.GridItemThreeHour;
					break;
				case ChartXAxisGridModeEnum.OneHour:
					this.chartGridComboTool.SelectedItem = this.GridItemOneHour;
					break;
				case ChartXAxisGridModeEnum.HalfHour:
					this.chartGridComboTool.SelectedItem = this.GridItemHalfHour;
					break;
				default:
					throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
			}
		}

		/// <summary>
		/// Like SaveXAxisGridEnabled, this copies a controller value into one flag.
		/// </summary>
		private void SaveXAxisTimeUnitEnabled()
		{
			FeatureFlags.GetInstance().SetFlag(DynamicProxyLoader.LookupString(27364), this.controller.IsXAxisTimeUnitSettingEnabled);
		}

		/// <summary>
		/// Picks the time unit combo item for the saved X-axis unit (Second, Minute, Hour or Day).
		/// Any other unit throws.
		/// </summary>
		private void SelectXAxisTimeUnitItem()
		{
			switch (ApplicationSettingsProfile.Instance.ChartXAxisTimeUnit)
			{
				case ChartXAxisTimeUnitEnum.Second:
					this.timeUnitComboTool.SelectedItem = this.TimeUnitSecondItem;
					break;
				case ChartXAxisTimeUnitEnum.Minute:
					this.timeUnitComboTool.SelectedItem = this.TimeUnitMinuteItem;
					break;
				case ChartXAxisTimeUnitEnum.Hour:
					this.timeUnitComboTool.SelectedItem = this.TimeUnitHourItem;
					break;
				case ChartXAxisTimeUnitEnum.Day:
					this.timeUnitComboTool.SelectedItem = this.TimeUnitDayItem;
					break;
				default:
					throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
			}
		}

		private void BuildRecentProjectTools()
		{
			// Slot 0 of recentProjectMenuTools is left alone; recent-project slots run from 1 to recentProjectMenuTools.Length
			// - 1, and slot i shows RecentProject[i - 1]. For example, with recentProjectMenuTools.Length 5 and
			// two recent projects, RecentFile1 and RecentFile2 are visible and RecentFile3 and
			// RecentFile4 are hidden.
			for (int i = 1; i < this.recentProjectMenuTools.Length; i++)
			{
				string filepath = String.Empty;

				// With two recent projects and i equal to 3, the count check fails, so filepath
				// stays empty. The caption then becomes empty and the tool is hidden.
				if (ApplicationSettingsProfile.Instance.RecentProject.Count >= i)
				{
					filepath = ApplicationSettingsProfile.Instance.RecentProject[i - 1];
				}

				// The tool registered with the manager carries the shared caption, tooltip and
				// visibility; the instance kept in recentProjectMenuTools has the same key, so it shares those
				// props.
				var toolToCreate = new ButtonTool(String.Format(CultureInfo.CurrentCulture, "RecentFile{0}", i))
				{
					SharedProps =
					{
						Caption = Path.GetFileName(filepath),
						ToolTipText = filepath,
						Visible = filepath != String.Empty,
					}
				};
				this.toolbarsManager.Tools.Add(toolToCreate);

				// This second ButtonTool is not added to the manager. It is only stored in
				// recentProjectMenuTools.
				var RFTool = new ButtonTool(String.Format(CultureInfo.CurrentCulture, "RecentFile{0}", i));

				// Only the first recent-file instance starts a new group. This sets it apart from
				// the menu items above it.
				if (i == 1)
				{
					RFTool.InstanceProps.IsFirstInGroup = true;
				}

				recentProjectMenuTools[i] = RFTool;
			}
		}

		/// <summary>
		/// Repeats the slot-to-project mapping of BuildRecentProjectTools on the tools already
		/// registered. It changes only their caption, tooltip and visibility, so slots that now
		/// have a project appear and emptied slots are hidden.
		/// </summary>
		private void UpdateRecentProjectTools()
		{
			for (int i = 1; i < this.recentProjectMenuTools.Length; i++)
			{
				string filepath = String.Empty;

				if (ApplicationSettingsProfile.Instance.RecentProject.Count >= i)
				{
					filepath = ApplicationSettingsProfile.Instance.RecentProject[i - 1];
				}

				// Path.GetFileName gives the name shown in the menu. The full path goes into the
				// tooltip.
				this.toolbarsManager.Tools[String.Format(CultureInfo.CurrentCulture, "RecentFile{0}", i)].SharedProps.Caption = Path.GetFileName(filepath);
				this.toolbarsManager.Tools[String.Format(CultureInfo.CurrentCulture, "RecentFile{0}", i)].SharedProps.ToolTipText = filepath;
				this.toolbarsManager.Tools[String.Format(CultureInfo.CurrentCulture, "RecentFile{0}", i)].SharedProps.Visible = filepath != String.Empty;
			}
		}


		#endregion

		#region Event Handlers

		private void UpdateToolsForProjectChange(DataProjectEventArgs e)
		{
			// ToolValueChanged is detached while the toolbar is brought in line with the project,
			// so setting checked states or selected items here does not raise OnToolValueChanged and
			// write the same change back to the model. It is attached again at the end; an
			// exception from one of the called methods leaves it detached.
			this.toolbarsManager.ToolValueChanged -= new ToolEventHandler(this.OnToolValueChanged);
			// Only the change types listed here touch the toolbar. CurrentReportType writes the
			// report flags, while ReportTypeSetting only selects the combo item.
			// AlarmZonesSettings (plural) writes the alarm-zone flags, while AlarmZonesSetting
			// (singular) updates which alarm-zone tool is checked.
			switch (e.ChangeType)
			{
				case DataProjectEventArgs.DataProjectChangeType.CurrentReportType:
					this.ApplyReportTypeSettings();
					break;

				case DataProjectEventArgs.DataProjectChangeType.ShowCursorSettings:
					this.InitializeCursorSettingChecked();
					break;

				case DataProjectEventArgs.DataProjectChangeType.ReportTypeSetting:
					this.SelectReportTypeItem();
					break;

				case DataProjectEventArgs.DataProjectChangeType.MultiGraphSetting:
					this.InitializeMultiGraphChecked();
					break;

                case DataProjectEventArgs.DataProjectChangeType.AlarmZonesSettings:
                    this.SaveAlarmZoneSettings();
					break;

				case DataProjectEventArgs.DataProjectChangeType.RecentFiles:
					this.UpdateRecentProjectTools();
					break;

				case DataProjectEventArgs.DataProjectChangeType.AlarmZonesSetting:
					this.InitializeAlarmZonesChecked();
					break;

				// Change types that have no toolbar state fall through here and leave the tools
				// unchanged.
				default:
					// Nothing to do
					break;
			}

			this.toolbarsManager.ToolValueChanged += new ToolEventHandler(this.OnToolValueChanged);
		}

		#endregion
	}
}
