/*
 * Builds the main form's toolbar and ribbon host and handles what its tools and tabs change.
 * InitializeUserInterface creates an UltraToolbarsManager with four dock areas around a fill
 * panel, then the ribbon. OnToolValueChanged maps the text chosen in a combo-box tool to a report
 * type or data range type, passed to the controller, or to an x-axis grid mode or time unit,
 * written to the ApplicationSettingsProfile singleton. The other handlers open the report preview
 * and time-zone dialogs, and refresh tool states when the content tab changes. Most paths call
 * ClearChartMode before they change anything.
 */
namespace FENRETOR.Viewer.View
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;    
    using Infragistics.Win.UltraWinTree;
    using FENRETOR.Viewer.Common;
    using C1.Win.C1SuperTooltip;

    public partial class FormApplication : Form
    {
        /// <summary>
        /// Picks a branch by the tool's key, casts the tool to ComboBoxTool and compares its value
        /// text with fixed lookup strings; the first match applies one setting and returns. Within
        /// a handled key, a value that matches nothing throws InvalidOperationException. A key that
        /// matches none of the four branches falls through and does nothing.
        /// </summary>
        private void OnToolValueChanged(object sender, ToolEventArgs e)
        {
            string key = e.Tool.Key;
            if (key == null)
            {
                return;
            }

            // ClearChartMode runs before the value is checked, so the chart mode is reset even
            // when this branch then throws.
            if (key == DynamicProxyLoader.LookupString(28149))
            {
                ClearChartMode();
                string reportValue = ((ComboBoxTool)e.Tool).Value.ToString();
                if (reportValue != null)
                {
                    if (reportValue == DynamicProxyLoader.LookupString(28122))
                    {
                        controller.SetCurrentReport(ReportType.Assessment);
                        return;
                    }
                    if (reportValue == DynamicProxyLoader.LookupString(28090))
                    {
                        controller.SetCurrentReport(ReportType.Standard);
                        return;
                    }
                    if (reportValue == DynamicProxyLoader.LookupString(25188))
                    {
                        controller.SetCurrentReport(ReportType.Mapping);
                        return;
                    }
                }
                // Reached when the selected text is none of the three report names. For example, a
                // fourth entry added to this combo with no branch here would throw as soon as it
                // is picked.
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
            }

            // The data range branch.
            if (key == DynamicProxyLoader.LookupString(28108))
            {
                ClearChartMode();
                object rangeObject = ((ComboBoxTool)e.Tool).Value;
                // An empty selection here returns with no change instead of reaching the throw
                // below.
                if (rangeObject == null)
                {
                    return;
                }
                string rangeValue = rangeObject.ToString();
                if (rangeValue != null)
                {
                    if (rangeValue == DynamicProxyLoader.LookupString(25211))
                    {
                        controller.SetDataRangeType(ReportDataRangeType.CurrentChart);
                        return;
                    }
                    if (rangeValue == DynamicProxyLoader.LookupString(25169))
                    {
                        controller.SetDataRangeType(ReportDataRangeType.Cursors);
                        return;
                    }
                }
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
            }

            // Seven grid spacings, from automatic down to half an hour. The choice goes straight
            // into the shared settings profile rather than through the controller.
            if (key == DynamicProxyLoader.LookupString(27390))
            {
                ClearChartMode();
                string gridValue = ((ComboBoxTool)e.Tool).Value.ToString();
                if (gridValue != null)
                {
                    if (gridValue == DynamicProxyLoader.LookupString(25122))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisGridMode = ChartXAxisGridModeEnum.Automatically;
                        return;
                    }
                    if (gridValue == DynamicProxyLoader.LookupString(25101))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisGridMode = ChartXAxisGridModeEnum.OneDay;
                        return;
                    }
                    if (gridValue == DynamicProxyLoader.LookupString(25314))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisGridMode = ChartXAxisGridModeEnum.TwelveHour;
                        return;
                    }
                    if (gridValue == DynamicProxyLoader.LookupString(25283))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisGridMode = ChartXAxisGridModeEnum.SixHour;
                        return;
                    }
                    if (gridValue == DynamicProxyLoader.LookupString(25249))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisGridMode = ChartXAxisGridModeEnum.ThreeHour;
                        return;
                    }
                    if (gridValue == DynamicProxyLoader.LookupString(25217))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisGridMode = ChartXAxisGridModeEnum.OneHour;
                        return;
                    }
                    if (gridValue == DynamicProxyLoader.LookupString(25447))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisGridMode = ChartXAxisGridModeEnum.HalfHour;
                        return;
                    }
                }
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
            }

            // Four x-axis time units, stored in the settings profile in the same way as the grid
            // mode.
            if (key == DynamicProxyLoader.LookupString(27364))
            {
                ClearChartMode();
                string unitValue = ((ComboBoxTool)e.Tool).Value.ToString();
                if (unitValue != null)
                {
                    if (unitValue == DynamicProxyLoader.LookupString(25414))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisTimeUnit = ChartXAxisTimeUnitEnum.Second;
                        return;
                    }
                    if (unitValue == DynamicProxyLoader.LookupString(25380))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisTimeUnit = ChartXAxisTimeUnitEnum.Minutes;
                        return;
                    }
                    if (unitValue == DynamicProxyLoader.LookupString(25403))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisTimeUnit = ChartXAxisTimeUnitEnum.Hours;
                        return;
                    }
                    if (unitValue == DynamicProxyLoader.LookupString(25572))
                    {
                        ApplicationSettingsProfile.Instance.ChartXAxisTimeUnit = ChartXAxisTimeUnitEnum.Days;
                        return;
                    }
                }
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
            }
        }

        /// <summary>
        /// Opens the report preview modally, owned by this form, and passes it the model,
        /// controller, chart view and chart panel.
        /// </summary>
        internal void ShowReportPreview()
        {
            ClearChartMode();
            // The wait cursor covers only the preview's construction. It is reset before
            // ShowDialog, so the modal window opens with the normal cursor.
            Cursor.Current = Cursors.WaitCursor;
            ReportPreviewForm form = new ReportPreviewForm(model, controller, chartView, chartPanel);
            Cursor.Current = Cursors.Default;
            form.ShowDialog(this);
        }

        /// <summary>
        /// Applies the time-zone dialog's result through the controller; Cancel or any result other
        /// than OK changes nothing.
        /// </summary>
        private void ChooseTimeZone()
        {
            DialogSetTimeZone dialog = new DialogSetTimeZone(model);
            DialogResult result = dialog.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }

            // In manual mode the flag is set first, then the zone, then the daylight-saving state,
            // each as a separate controller call.
            if (dialog.TimeZoneManual)
            {
                controller.SetTimeZoneManual(true);
                controller.SetTimeZone(dialog.TimeZone);
                controller.SetTimeZoneManualDaylightSaving(dialog.DaylightSavingActive);
            }
            else
            {
                // Switching to automatic only clears the manual flag. The zone and daylight-saving
                // values set earlier are not touched by this method.
                controller.SetTimeZoneManual(false);
            }
        }

        /// <summary>
        /// Ignores tab changes while no project is open. Otherwise it resets the chart mode and
        /// recomputes which tools apply to the newly selected tab.
        /// </summary>
        private void OnContentTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (model.IsProjectClosed)
            {
                return;
            }

            ClearChartMode();
            RefreshToolStates();
        }

        /// <summary>
        /// The toolbars manager is built and the ribbon made visible before InitializeRibbon runs.
        /// </summary>
        private void InitializeUserInterface()
        {
            InitializeToolbars();
            InitializeRibbon();
        }

        private void InitializeToolbars()
        {
            // Adding the manager to the form's components container ties its disposal to that
            // container.
            toolbarsManager = new UltraToolbarsManager(components);
            // The toolbar font follows the form's font name and point size, so the tools match the
            // rest of the form.
            toolbarsManager.Appearance.FontData.Name = this.Font.Name;
            toolbarsManager.Appearance.FontData.SizeInPoints = this.Font.SizeInPoints;
            toolbarsManager.Ribbon.GroupSettings.CaptionAppearance.BackColor = Color.FromArgb(205, 218, 234);
            toolbarsManager.Office2007UICompatibility = false;
            toolbarsManager.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(OnBeforeToolbarListDropdown);
            toolbarsManager.ToolClick += new ToolClickEventHandler(OnToolClick);
            // Handlers are attached before BeginInit, so value changes made during initialization
            // can already reach OnToolValueChanged.
            toolbarsManager.ToolValueChanged += new ToolEventHandler(OnToolValueChanged);

            // The content panel and all four dock areas exist before BeginInit, so they can be
            // configured inside the same init batch as the manager.
            contentPanel = new Panel();
            dockAreaLeft = new UltraToolbarsDockArea();
            dockAreaRight = new UltraToolbarsDockArea();
            dockAreaTop = new UltraToolbarsDockArea();
            dockAreaBottom = new UltraToolbarsDockArea();

            ((ISupportInitialize)toolbarsManager).BeginInit();

            // Changes from here to EndInit are applied as one batch when EndInit runs.
            toolbarsManager.Style = ToolbarStyle.Office2010;
            toolbarsManager.DesignerFlags = 1;
            // The manager docks its toolbars and ribbon directly on this form.
            toolbarsManager.DockWithinContainer = this;
            toolbarsManager.DockWithinContainerBaseType = typeof(Form);
            toolbarsManager.Ribbon.Visible = true;

            contentPanel.Cursor = Cursors.Default;
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.TabIndex = 0;

            dockAreaLeft.AccessibleRole = AccessibleRole.Grouping;
            dockAreaLeft.BackColor = Color.FromArgb(191, 219, 255);
            dockAreaLeft.DockedPosition = DockedPosition.Left;
            dockAreaLeft.ForeColor = SystemColors.ControlText;
            dockAreaLeft.InitialResizeAreaExtent = 8;
            // Design-time geometry for a 300 by 300 client area. The side areas are 8 wide and run
            // from y 51 to 292 (51 + 241), under the 51-high top area. The right one sits at x 292
            // (300 − 8).
            dockAreaLeft.Location = new Point(0, 51);
            dockAreaLeft.Name = DynamicProxyLoader.LookupString(25541);
            dockAreaLeft.Size = new Size(8, 241);
            dockAreaLeft.ToolbarsManager = toolbarsManager;

            dockAreaRight.AccessibleRole = AccessibleRole.Grouping;
            dockAreaRight.BackColor = Color.FromArgb(191, 219, 255);
            dockAreaRight.DockedPosition = DockedPosition.Right;
            dockAreaRight.ForeColor = SystemColors.ControlText;
            dockAreaRight.InitialResizeAreaExtent = 8;
            dockAreaRight.Location = new Point(292, 51);
            dockAreaRight.Name = DynamicProxyLoader.LookupString(25518);
            dockAreaRight.Size = new Size(8, 241);
            dockAreaRight.ToolbarsManager = toolbarsManager;

            dockAreaTop.AccessibleRole = AccessibleRole.Grouping;
            dockAreaTop.BackColor = Color.FromArgb(191, 219, 255);
            dockAreaTop.DockedPosition = DockedPosition.Top;
            dockAreaTop.ForeColor = SystemColors.ControlText;
            // The top area sets no InitialResizeAreaExtent, unlike the other three; it holds the
            // 51-high ribbon band.
            dockAreaTop.Location = new Point(0, 0);
            dockAreaTop.Name = DynamicProxyLoader.LookupString(25488);
            dockAreaTop.Size = new Size(300, 51);
            dockAreaTop.ToolbarsManager = toolbarsManager;

            dockAreaBottom.AccessibleRole = AccessibleRole.Grouping;
            dockAreaBottom.BackColor = Color.FromArgb(191, 219, 255);
            dockAreaBottom.DockedPosition = DockedPosition.Bottom;
            dockAreaBottom.ForeColor = SystemColors.ControlText;
            dockAreaBottom.InitialResizeAreaExtent = 8;
            // The bottom strip starts at y 292, so its 8-pixel height ends at 300.
            dockAreaBottom.Location = new Point(0, 292);
            dockAreaBottom.Name = DynamicProxyLoader.LookupString(24696);
            dockAreaBottom.Size = new Size(300, 8);
            dockAreaBottom.ToolbarsManager = toolbarsManager;

            // WinForms docks controls in reverse order of addition. Adding the Fill panel first
            // means it is laid out last and takes only the space left by the four dock areas.
            this.Controls.Add(contentPanel);
            this.Controls.Add(dockAreaLeft);
            this.Controls.Add(dockAreaRight);
            this.Controls.Add(dockAreaTop);
            this.Controls.Add(dockAreaBottom);

            ((ISupportInitialize)toolbarsManager).EndInit();
        }

        /// <summary>
        /// Removes the quick access toolbar add/remove and position entries and the minimize-ribbon
        /// entry from the toolbar list dropdown. Users cannot rearrange or collapse the ribbon from
        /// that menu.
        /// </summary>
        private void OnBeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.ShowQuickAccessToolbarAddRemoveMenuItem = false;
            e.ShowMinimizeRibbonMenuItem = false;
            e.ShowQuickAccessToolbarPositionMenuItem = false;
        }
    }
}
