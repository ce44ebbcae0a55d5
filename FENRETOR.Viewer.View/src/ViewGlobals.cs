using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Appearance = Infragistics.Win.Appearance;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    ///     Global elements of the view.
    /// </summary>
    public static class ViewGlobals
    {
        #region Constants
        /// <summary>
        ///     The default font size (12).
        /// </summary>
        public const int LabelFontSize = 12;

        /// <summary>
        /// The default font size (8 for report)
        /// </summary>
        public const int LabelFontSizeReport = 8;

        /// <summary>
        ///     The tooltip time in [ms] (10'000).
        /// </summary>
        public const int LabelTooltipTime = 10000;

        /// <summary>
        ///     Global font size of the chart X and Y axis.
        /// </summary>
        public const int FontSizeChartAxis = 10;

        /// <summary>
        /// Global font size of the chart X and Y axis in the report.
        /// </summary>
        public const int FontSizeChartAxisReport = 8;

        /// <summary>
        ///     The Font size used for the cursor tooltips and boxes in the diagram
        /// </summary>
        public const int FontSizeChartCursorAndToolTip = 10;

        /// <summary>
        ///     Grafic highlighting alpha value
        /// </summary>
        public const int ChartHighlightingAlpha = 30;

        /// <summary>
        ///     Chart Threshold Line triangle size
        /// </summary>
        public const int ChartThresholdLineTriangleSize = 8;

        /// <summary>
        /// The zoom stack size wich will be undoable.
        /// </summary>
        public const int MaximumZoomStackSize = 20;

        /// <summary>
        /// The hight of the label in a tab header bottom.
        /// </summary>
        public const int BottomTabHeaderLabelHeight = 42;

        /// <summary>
        /// The hight of the buttons in a tab header bottom.
        /// </summary>
        public const int BottomTabHeaderButtonHeight = 24;

        /// <summary>
        /// The minimum width of a button in a tab header bottom.
        /// </summary>
        public const int BottomTabHeaderButtonMinWith = 120;

        /// <summary>
        ///     The column keys of the legend table; the keys hidden by default are those of <see cref="ApplicationGlobals.HiddenColumnsArray" />.
        /// </summary>
        public const string TBVColumnNameColor = "colColor";
        public const string TBVColumnNameCommentButton = "colCommentButton";
        public const string TBVColumnNameDown = "colDown";
        public const string TBVColumnNameUp = "colUp";
        public const string TBVColumnNameMove = "colMove";
        public const string TBVColumnNameHighlight = "colHighlightButton";
        public const string TBVColumnNameFileName = "colFileName";
        public const string TBVColumnNameLoggerID = "colLoggerID";
        public const string TBVColumnNameSensorID = "colSensorID";
        public const string TBVColumnNameUniqueID = "colUniqueID";
        public const string TBVColumnNameUnit = "colUnit";
        public const string TBVColumnNameManualValue = "colManualValue";
        public const string TBVColumnNameLeftRightAxis = "colLeftRightAxis";
        public const string TBVColumnNameLeftCursorValue = "colLeftCursorValue";
        public const string TBVColumnNameLeftCursorTransit = "colLeftCursorTransit";
        public const string TBVColumnNameRightCursorValue = "colRightCursorValue";
        public const string TBVColumnNameRightCursorTransit = "colRightCursorTransit";
        public const string TBVColumnNameMoveStartTimeGraph = "colSetST";
        public const string TBVColumnNameMoveEndTimeGraph = "colSetET";
        public const string TBVColumnNameMoveStartTimeReal = "colStartTime";
        public const string TBVColumnNameMoveEndTimeReal = "colEndTime";
        public const string TBVColumnNameReportTitle = "colReportTitle";
        public const string TBVColumnNameReportTitleFromReport = "colReportTitleFromReport";
        public const string TBVColumnNameLine1 = "colLine1";
        public const string TBVColumnNameField1 = "colField1";
        public const string TBVColumnNameLine1LMLine1 = "colLMLine1";
        public const string TBVColumnNameField1LMField1 = "colLMField1";
        public const string TBVColumnNameLine2 = "colLine2";
        public const string TBVColumnNameField2 = "colField2";
        public const string TBVColumnNameLine1LMLine2 = "colLMLine2";
        public const string TBVColumnNameField1LMField2 = "colLMField2";
        public const string TBVColumnNameLine3 = "colLine3";
        public const string TBVColumnNameField3 = "colField3";
        public const string TBVColumnNameLine1LMLine3 = "colLMLine3";
        public const string TBVColumnNameField1LMField3 = "colLMField3";
        public const string TBVColumnNameLine4 = "colLine4";
        public const string TBVColumnNameField4 = "colField4";
        public const string TBVColumnNameLine1LMLine4 = "colLMLine4";
        public const string TBVColumnNameField1LMField4 = "colLMField4";
        public const string TBVColumnNameLine5 = "colLine5";
        public const string TBVColumnNameField5 = "colField5";
        public const string TBVColumnNameLine1LMLine5 = "colLMLine5";
        public const string TBVColumnNameField1LMField5 = "colLMField5";
        public const string TBVColumnNameLine6 = "colLine6";
        public const string TBVColumnNameField6 = "colField6";
        public const string TBVColumnNameLine1LMLine6 = "colLMLine6";
        public const string TBVColumnNameField1LMField6 = "colLMField6";
        public const string TBVColumnNameLine7 = "colLine7";
        public const string TBVColumnNameField7 = "colField7";
        public const string TBVColumnNameLine1LMLine7 = "colLMLine7";
        public const string TBVColumnNameField1LMField7 = "colLMField7";
        public const string TBVColumnNameLine8 = "colLine8";
        public const string TBVColumnNameField8 = "colField8";
        public const string TBVColumnNameLine1LMLine8 = "colLMLine8";
        public const string TBVColumnNameField1LMField8 = "colLMField8";
        public const string TBVColumnNameLine1LMReportTitle = "colLMReportTitle";
        public const string TBVColumnNameLine1OrgRepNo = "colOrgRepNo";
        public const string TBVColumnNameLine2LMReportFileName = "colLMReportFileName";
        public const string TBVColumnNameHiddenField1 = "colHiddenField1";
        public const string TBVColumnNameHiddenField2 = "colHiddenField2";
        public const string TBVColumnNameHiddenField1LMHiddenField1 = "colLMHiddenField1";
        public const string TBVColumnNameHiddenField2LMHiddenField2 = "colLMHiddenField2";
        public const string TBVColumnNameLMCustomLine1 = "colLMCustomLine1";
        public const string TBVColumnNameLMCustomLine2 = "colLMCustomLine2";
        public const string TBVColumnNameLMCustomLine3 = "colLMCustomLine3";
        public const string TBVColumnNameLMCustomLine4 = "colLMCustomLine4";
        public const string TBVColumnNameLMCustomLine5 = "colLMCustomLine5";
        public const string TBVColumnNameLMCustomLine6 = "colLMCustomLine6";
        public const string TBVColumnNameLMCustomLine7 = "colLMCustomLine7";
        public const string TBVColumnNameLMCustomLine8 = "colLMCustomLine8";
        public const string TBVColumnNameLMCustomLine9 = "colLMCustomLine9";
        public const string TBVColumnNameLMCustomLine10 = "colLMCustomLine10";
        public const string TBVColumnNameLMCustomLine11 = "colLMCustomLine11";
        public const string TBVColumnNameLMCustomLine12 = "colLMCustomLine12";
        public const string TBVColumnNameLMCustomLine13 = "colLMCustomLine13";
        public const string TBVColumnNameLMCustomLine14 = "colLMCustomLine14";
        public const string TBVColumnNameLMCustomLine15 = "colLMCustomLine15";
        public const string TBVColumnNameLMCustomLine16 = "colLMCustomLine16";
        public const string TBVColumnNameLMCustomLine17 = "colLMCustomLine17";
        public const string TBVColumnNameLMCustomLine18 = "colLMCustomLine18";
        public const string TBVColumnNameLMCustomLine19 = "colLMCustomLine19";
        public const string TBVColumnNameLMCustomLine20 = "colLMCustomLine20";

        /// <summary>
        ///     The internal name of the view showing all data.
        /// </summary>
        public const string ZoomNameAllData = ApplicationGlobals.ZoomNameAllData;
        #endregion

        #region Static Fields
        /// <summary>
        ///     The default margin.
        /// </summary>
        public static int DefaultMargin;

        /// <summary>
        ///     The background color of the main <see cref="ViewElement" />.
        /// </summary>
        public static Color ViewMainBackColor;

        /// <summary>
        ///     The background color of the tab headers.
        /// </summary>
        public static Color TabViewHeaderBackColor;

        /// <summary>
        ///     The background color of the active tabs.
        /// </summary>
        public static Color TabViewActivTabBackColor;

        /// <summary>
        ///     The background color of the client areas ins the tabs.
        /// </summary>
        public static Color TabViewClientBackColor;

        /// <summary>
        ///     The minimum size of the column with <see cref="SensorViewElement" />s.
        /// </summary>
        public static int ViewMainSplitPanelMinSize;

        /// <summary>
        ///     The optimal size of the column with <see cref="Table.SensorView.SensorListView" />s.
        /// </summary>
        public static int ViewReportSplitterDistance;

        /// <summary>
        ///     The distance between the border the <see cref="SensorViewElement" /> and any other controls.
        /// </summary>
        public static int ViewMainBorderWith;

        /// <summary>
        ///     The key of the tab displaying all data.
        /// </summary>
        public static string TabStripKeyAllData;

        /// <summary>
        ///     The key of the tab for a new, not saved report/diagram.
        /// </summary>
        public static string TabStripKeyNewView;

        /// <summary>
        ///     The <see cref="Font" /> used for all labels.
        /// </summary>
        public static Font LabelFont;

        /// <summary>
        ///     The <see cref="Color" /> used for Temperature alarm zones.
        /// </summary>
        public static Color AlarmZoneColorTemperature;

        /// <summary>
        ///     The <see cref="Color" /> used for Humidity alarm zones.
        /// </summary>
        public static Color AlarmZoneColorHumidity;

        /// <summary>
        /// The <see cref="Color"/> used for the background for bottom tab header buttons.
        /// </summary>
        public static Color BottomTabHeaderButtonBackColor;

        /// <summary>
        /// The <see cref="Color"/> used for the background of highlighted sensors.
        /// </summary>
        public static Color SensorHighlightingBackColor;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for the layout of <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutOverridAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for activ cells in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for activ rows in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutActiveCellAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for cells in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutActiveRowAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for headers in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutCellAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for rows in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutHeaderAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for the template add row in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutRowAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for row selectors in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutSelectedRowAppearance;

        /// <summary>
        ///     The default <see cref="Appearance" /> used for selected rows in <see cref="UltraGrid" />s.
        /// </summary>
        private static Appearance defaultDisplayLayoutTemplateAddRowAppearance;
        #endregion
        #region Construction and Destruction
        /// <summary>
        ///     Initializes static members of the <see cref="ViewGlobals" /> class.
        /// </summary>
        static ViewGlobals()
        {
            // Everything here runs once, before any member of ViewGlobals is first used, so
            // SetDefaultTableLayout always finds the appearances already built.
            DefaultMargin = 5;
            ViewMainBackColor = Color.FromArgb(240, 240, 240);
            // ViewMainBackColor must be assigned first. Color is a struct, so the tab colours copy
            // its value, and a later change to ViewMainBackColor does not reach them.
            TabViewHeaderBackColor = ViewMainBackColor;
            TabViewActivTabBackColor = ViewMainBackColor;
            TabViewClientBackColor = Color.White;
            ViewMainSplitPanelMinSize = 100;
            ViewReportSplitterDistance = 140;
            ViewMainBorderWith = 8;
            TabStripKeyAllData = "TabKeyAllData";
            TabStripKeyNewView = "TabKeyNewView";
            // The font is built from the constant 12, so changing LabelFontSize resizes the labels
            // and also the grid row selectors, which reuse it as a width.
            LabelFont = new Font(Control.DefaultFont.FontFamily, LabelFontSize, FontStyle.Regular);
            AlarmZoneColorTemperature = Color.Red;
            AlarmZoneColorHumidity = Color.Black;
            BottomTabHeaderButtonBackColor = Color.FromKnownColor(KnownColor.Control);
            SensorHighlightingBackColor = Color.Yellow;
            // This runs last. The appearance fields stay null until here, and
            // SetDefaultTableLayout only clones whatever they hold.
            ViewGlobals.InitializeAppearances();
        }
        #endregion
        #region Methods
        /// <summary>
        ///     Sets default layout of a <see cref="UltraGrid" />.
        /// </summary>
        /// <param name="ultraGrid"><see cref="UltraGrid" /> to set layout.</param>
        public static void SetDefaultTableLayout(UltraGridBase ultraGrid)
        {
            // Each grid gets clones, never the shared instances. Changing one grid's appearance
            // therefore leaves other grids and these defaults untouched. A null default stays
            // null, so the grid keeps its own default for that slot.
            var localUltraGridDefaultDisplayLayoutOverrideAppearance = defaultDisplayLayoutOverridAppearance != null
                ? (Appearance) defaultDisplayLayoutOverridAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutAppearance = defaultDisplayLayoutAppearance != null
                ? (Appearance) defaultDisplayLayoutAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutActiveCellAppearance = defaultDisplayLayoutActiveCellAppearance != null
                ? (Appearance) defaultDisplayLayoutActiveCellAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutActiveRowAppearance = defaultDisplayLayoutActiveRowAppearance != null
                ? (Appearance) defaultDisplayLayoutActiveRowAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutCellAppearance = defaultDisplayLayoutCellAppearance != null
                ? (Appearance) defaultDisplayLayoutCellAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutHeaderAppearance = defaultDisplayLayoutHeaderAppearance != null
                ? (Appearance) defaultDisplayLayoutHeaderAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutRowAppearance = defaultDisplayLayoutRowAppearance != null
                ? (Appearance) defaultDisplayLayoutRowAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutSelectedRowAppearance = defaultDisplayLayoutSelectedRowAppearance != null
                ? (Appearance) defaultDisplayLayoutSelectedRowAppearance.Clone() : null;
            var localUltraGridDefaultDisplayLayoutTemplateAddRowAppearance =
                defaultDisplayLayoutTemplateAddRowAppearance != null
                    ? (Appearance) defaultDisplayLayoutTemplateAddRowAppearance.Clone() : null;
            // Each call gives the grid its own NoFocusRect.
            ultraGrid.DrawFilter = new NoFocusRect();
            ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
            ultraGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            ultraGrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            ultraGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            // The appearance slots are assigned from the clones in exactly this pairing. Changing
            // the pairing changes which colours each grid element shows.
            ultraGrid.DisplayLayout.Appearance = localUltraGridDefaultDisplayLayoutOverrideAppearance;
            ultraGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            ultraGrid.DisplayLayout.InterBandSpacing = 10;
            ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            ultraGrid.DisplayLayout.Override.ActiveCellAppearance = localUltraGridDefaultDisplayLayoutAppearance;
            ultraGrid.DisplayLayout.Override.ActiveRowAppearance = localUltraGridDefaultDisplayLayoutActiveCellAppearance;
            ultraGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
            ultraGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            ultraGrid.DisplayLayout.Override.CellAppearance = localUltraGridDefaultDisplayLayoutActiveRowAppearance;
            ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            ultraGrid.DisplayLayout.Override.CellPadding = 0;
            ultraGrid.DisplayLayout.Override.HeaderAppearance = localUltraGridDefaultDisplayLayoutCellAppearance;
            ultraGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            ultraGrid.DisplayLayout.Override.RowAppearance = localUltraGridDefaultDisplayLayoutHeaderAppearance;
            ultraGrid.DisplayLayout.Override.DefaultRowHeight = 21;
            // This writes into the clone assigned just above. It needs that clone to be non-null,
            // so the default it is cloned from must keep being created in InitializeAppearances.
            ultraGrid.DisplayLayout.Override.RowAppearance.TextVAlign = VAlign.Middle;
            ultraGrid.DisplayLayout.Override.RowSelectorAppearance = localUltraGridDefaultDisplayLayoutSelectedRowAppearance;
            ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // The width in pixels equals LabelFontSize, currently 12.
            ultraGrid.DisplayLayout.Override.RowSelectorWidth = ViewGlobals.LabelFontSize;
            ultraGrid.DisplayLayout.Override.RowSpacingBefore = 0;
            ultraGrid.DisplayLayout.Override.RowSpacingAfter = 0;
            ultraGrid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
            ultraGrid.DisplayLayout.Override.SelectedRowAppearance = localUltraGridDefaultDisplayLayoutTemplateAddRowAppearance;
            ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = localUltraGridDefaultDisplayLayoutRowAppearance;
            // This uses the same blue as the lower gradient colour of the selected-row appearance.
            ultraGrid.DisplayLayout.RowConnectorColor = Color.FromArgb(1, 68, 208);
            ultraGrid.DisplayLayout.RowConnectorStyle = RowConnectorStyle.Solid;
            ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
        }

        /// <summary>
        ///     Sets the default ultra grid behavior.
        /// </summary>
        /// <param name="ultraGrid">The ultra grid object.</param>
        public static void SetDefaultTableBehavior(UltraGridBase ultraGrid)
        {
            // Behaviour is kept apart from layout, so a grid can take the default look without
            // these edit rules. Callers who want both must call both methods.
            ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
            ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.Copy;
            ultraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
            // Users may add and edit rows but never delete them through the grid.
            ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        }

        /// <summary>
        ///     Calculates the with from given with and string.
        /// </summary>
        /// <param name="givenMinWith">The minimum with.</param>
        /// <param name="stringToMeasure">The string to measure.</param>
        /// <param name="font">The font.</param>
        /// <returns>The with.</returns>
        public static int CalcWithFromGivenWithAndString(int givenMinWith, string stringToMeasure, Font font)
        {
            // An empty string measures as width 0, so the result is then givenMinWith.
            var toMeasure = TextRenderer.MeasureText(stringToMeasure, font);
            var stringWidth = toMeasure.Width;

            // result should be at least 12% greater as the string width, 
            // otherwise the string will be cut in a column by one or two pixels.
            stringWidth = (int)(stringWidth * 1.12);

            // The result is never below givenMinWith. With givenMinWith 120 and a measured width
            // of 100, 112 < 120, so 120 is returned.
            if (stringWidth > givenMinWith)
            {
                return stringWidth;
            }

            return givenMinWith;
        }

        /// <summary>
        ///     Translates a <see cref="TimeSpan"/> to time and unit texts. 
        /// </summary>
        /// <param name="timeSpanAllowedDuration">The <see cref="TimeSpan"/> to translate.</param>
        /// <param name="selectedAlarmDelayTimeUnit">The unit.</param>
        /// <param name="alarmDelayTimeText">The time.</param>
        public static void CalcTimeAndUnitOfAllowedDuration(TimeSpan timeSpanAllowedDuration, out string selectedAlarmDelayTimeUnit, out string alarmDelayTimeText)
        {
            // Both outputs start empty so every path leaves them assigned. A zero or negative span
            // is under one hour, so it takes the minutes branch and yields "0.0" or a negative
            // value.
            selectedAlarmDelayTimeUnit = string.Empty;
            alarmDelayTimeText = string.Empty;

            // at first take the biggest "unit" for the given duration to show at the label with full number
            if (timeSpanAllowedDuration >= TimeSpan.FromDays(1))
            {
                // more than one day duration => show in unit "days"
                selectedAlarmDelayTimeUnit = ResourceMenu.UnitTimeDays;
                // Exactly one day already counts as days, giving "1.0". 36 hours gives TotalDays
                // 1.5, shown as "1.5" or "1,5" depending on the current culture.
                alarmDelayTimeText =
                    timeSpanAllowedDuration.TotalDays.ToString("0.0", CultureInfo.CurrentCulture);
            }
            else if (timeSpanAllowedDuration < TimeSpan.FromDays(1)
                     && timeSpanAllowedDuration >= TimeSpan.FromHours(1))
            {
                // unit = hours
                selectedAlarmDelayTimeUnit = ResourceMenu.UnitTimeHours;
                // The range is one hour up to, but not including, one day. 90 minutes gives "1.5"
                // hours, and 23 h 59 min still shows in hours.
                alarmDelayTimeText =
                    timeSpanAllowedDuration.TotalHours.ToString("0.0", CultureInfo.CurrentCulture);
            }
            else if (timeSpanAllowedDuration < TimeSpan.FromHours(1))
            {
                // unit = minutes
                selectedAlarmDelayTimeUnit = ResourceMenu.UnitTimeMinutes;
                // Anything under one hour shows in minutes. 30 seconds gives "0.5".
                alarmDelayTimeText =
                    timeSpanAllowedDuration.TotalMinutes.ToString("0.0", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        ///     Create new <see cref="Appearance" />s for <see cref="UltraGrid" />s.
        /// </summary>
        private static void InitializeAppearances()
        {
            // These instances are built once and only ever handed out as clones, so editing them
            // here changes the default for every grid set up afterwards.
            defaultDisplayLayoutOverridAppearance = new Appearance { BackColor = SystemColors.Window, ForeColorDisabled = Color.Black };
            defaultDisplayLayoutAppearance = new Appearance { BackColor = SystemColors.Window, ForeColor = SystemColors.ControlText };
            // These two stay null on purpose. The grids then keep the library's own active-cell
            // and active-row look.
            defaultDisplayLayoutActiveCellAppearance = null;
            defaultDisplayLayoutActiveRowAppearance = null;
            defaultDisplayLayoutCellAppearance = new Appearance
            {
                BackColor = Color.FromArgb(155, 187, 227),
                ForeColor = Color.Black,
                TextHAlignAsString = "Left",
                ThemedElementAlpha = Alpha.Transparent
            };
            defaultDisplayLayoutHeaderAppearance = new Appearance { BorderColor = Color.FromArgb(112, 112, 112) };
            defaultDisplayLayoutSelectedRowAppearance = new Appearance
            {
                BackColor = Color.FromArgb(61, 149, 255),
                BackColor2 = Color.FromArgb(1, 68, 208),
                BackGradientStyle = GradientStyle.Vertical
            };
            defaultDisplayLayoutTemplateAddRowAppearance = new Appearance
            {
                BackColor = Color.FromArgb(129, 169, 226),
                BackColor2 = Color.FromArgb(221, 235, 254),
                BackGradientStyle = GradientStyle.Vertical,
                ForeColor = Color.Black
            };
            // This instance ends up on the template add row of each grid.
            defaultDisplayLayoutRowAppearance = new Appearance { BackColor = SystemColors.ControlLight };
        }

        /// <summary>
        ///     Lays out a fixed dialog of the given client size with its OK and Cancel buttons at the bottom right.
        /// </summary>
        internal static void LayOutFixedDialog(Form dialog, Size clientSize, Button buttonOk, Button buttonCancel)
        {
            buttonOk.Location = new Point(clientSize.Width - 168, clientSize.Height - 37);
            buttonOk.Size = new Size(75, 25);
            buttonOk.Text = "OK";
            buttonOk.Name = "buttonOk";
            buttonCancel.Location = new Point(clientSize.Width - 87, clientSize.Height - 37);
            buttonCancel.Size = new Size(75, 25);
            buttonCancel.Text = "Cancel";
            buttonCancel.Name = "buttonCancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            dialog.CancelButton = buttonCancel;
            dialog.ClientSize = clientSize;
            dialog.Controls.Add(buttonOk);
            dialog.Controls.Add(buttonCancel);
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.MaximizeBox = false;
            dialog.MinimizeBox = false;
            dialog.ShowInTaskbar = false;
            dialog.StartPosition = FormStartPosition.CenterParent;
        }

        #endregion
    }
}
