/*
 * Shows the measurement values of the loaded logger files as a read-only Infragistics grid whose
 * cells are computed lazily from a precomputed row layout. Controller events, range radio buttons
 * and visibility changes all lead to RebuildGrid, which throws away the grid and builds a new grid
 * and data source. The layout it builds depends on the multi-graph setting: dated rows for
 * Realtime and JoinEdit, consecutive joined files for JoinNow, and elapsed-time rows for Overlay.
 * The layout is stored in a ChartLayout or JoinedLayout field, and the matching CellDataRequested
 * handler reads it for every cell. SetUpColors refills the threshold-to-color dictionaries that
 * the zone color selectors use to tint value cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;

/// <summary>
/// A user control with a fixed top strip of range radio buttons above a grid that is recreated on
/// each rebuild; the grid field is null until the first RebuildGrid runs.
/// </summary>
internal class DataTableView : UserControl
{
    #region Fields
    /// <summary>
    /// Source of the loaded files, sensor selections, join order, overlay offsets and alarm
    /// thresholds read while building the layout.
    /// </summary>
    private readonly IModel model;
    /// <summary>
    /// Raises the update events this view listens to and supplies the highlighted sensors for
    /// column headers.
    /// </summary>
    private readonly IController controller;
    /// <summary>
    /// Chart workspace whose visible range and cursor times bound the data in CurrentView and
    /// Cursors range modes.
    /// </summary>
    private ChartWorkspace masterView;
    /// <summary>
    /// Freshness flag: RebuildGrid sets it to true, and update events that arrive while the control
    /// is hidden set it to false so that the next VisibleChanged to visible rebuilds the grid.
    /// </summary>
    private bool initializedWithMeasurementPoints;
    /// <summary>
    /// Shown on a right click over grid rows, and only when at least one row is selected.
    /// </summary>
    private ContextMenu contextMenu;
    /// <summary>
    /// The chosen time window for non-join layouts; UpdateControlState forces it back to AllData
    /// whenever the multi-graph setting is not Realtime.
    /// </summary>
    private RangeMode rangeType;
    private TableLayoutPanel tabTablesBottomTabRangeTableLayoutPanel;
    private Label rangeTypeLabel;
    private RadioButton allDataRadioButton;
    private RadioButton currentViewRadioButton;
    private RadioButton cursorsRadioButton;
    private SplitContainer tabTablesBottomTabSplitContainer;
    /// <summary>
    /// Replaced on every RebuildGrid; its Click and InitializeLayout handlers must be detached from
    /// the old instance before disposal.
    /// </summary>
    private UltraGrid theTableUltraWinGrid;
    /// <summary>
    /// Created anew inside SetupJoinColumns or SetupIndividualOverlayColumns, so a
    /// CellDataRequested handler attached in RebuildGrid never stays attached to a later data
    /// source.
    /// </summary>
    private UltraDataSource theTableDataSource;
    /// <summary>
    /// Maps a temperature threshold to a cell color; HandleTemperatureConversion returns the color
    /// of the first enumerated key that the value exceeds.
    /// </summary>
    private Dictionary<double, Color> temperatureDictionary;
    /// <summary>
    /// Same threshold-to-color scheme for humidity, read by HandleHumidityConversion.
    /// </summary>
    private Dictionary<double, Color> humidityDictionary;
    /// <summary>
    /// Fixed at -1000 and added as the last key of each zone dictionary, so any value above -1000
    /// that passes no earlier threshold still gets that entry's color.
    /// </summary>
    private int numberOfConsecutiveWhiteZones;
    /// <summary>
    /// Layout for Realtime, JoinEdit and Overlay modes; read by DataSource_CellDataRequestedGeneral
    /// and DataSource_CellDataRequestedTimeSpan.
    /// </summary>
    private ChartLayout dataRowInformation;
    /// <summary>
    /// Layout for JoinNow mode; read by DataSource_CellDataRequestedGeneralJoin.
    /// </summary>
    private JoinedLayout dataRowInformationJoin;
    #endregion Fields

    #region Constructors
    /// <summary>
    /// The order of steps matters: rangeType must be set before InitializeComponents, because
    /// CheckCorrectRadioButton reads it, and the radio handlers are attached last, so setting the
    /// initial Checked state during construction does not start a RebuildGrid.
    /// </summary>
    public DataTableView(IModel model, IController controller, ChartWorkspace masterView)
    {
        // Set model
        this.model = model;

        // Set controller
        this.controller = controller;

        // Set view
        this.masterView = masterView;

        // Set number of consecutive white zones
        this.numberOfConsecutiveWhiteZones = -1000;

        // Set this instance to not have been initialized with measurement points
        this.initializedWithMeasurementPoints = false;

        // Set range type
        this.rangeType = RangeMode.AllData;

        // Initialize components
        this.InitializeComponents();

        // Initialize context menu
        this.InitializeContextMenu();

        // Update state of the range radio buttons
        this.UpdateControlState();

        // Add event handlers
        this.controller.UpdateView += this.HandleUpdateDataProject;
        // Only the DisplayedGraphZoom change of this second event leads to a rebuild.
        this.controller.UpdateViewFromView += this.HandleUpdateDataView;
        // Rebuilds deferred while the control was hidden are carried out here when it is shown
        // again.
        this.VisibleChanged += this.DataTableView_VisibleChanged;

        // All three buttons share one handler, which reads the buttons' state rather than the
        // sender.
        this.allDataRadioButton.CheckedChanged += this.HandleRangeRadioButtonCheckedChanged;
        this.currentViewRadioButton.CheckedChanged += this.HandleRangeRadioButtonCheckedChanged;
        this.cursorsRadioButton.CheckedChanged += this.HandleRangeRadioButtonCheckedChanged;
    }
    #endregion Constructors
    #region Event Handlers
    /// <summary>
    /// WinForms raises CheckedChanged both for the button being checked and for the one being
    /// unchecked; because the handler maps whichever button is checked now to rangeType, each
    /// invocation computes the same mode.
    /// </summary>
    private void HandleRangeRadioButtonCheckedChanged(object sender, EventArgs e)
    {
        if (this.allDataRadioButton.Checked)
        {
            this.rangeType = RangeMode.AllData;
        }
        else if (this.currentViewRadioButton.Checked)
        {
            this.rangeType = RangeMode.CurrentView;
        }
        else if (this.cursorsRadioButton.Checked)
        {
            this.rangeType = RangeMode.Cursors;
        }

        // Rebuilds even if the control is hidden, because the user can only click a button on a
        // visible control.
        this.RebuildGrid();
    }
    #region Context Menu
    // Context menu
    private void HandleCopySelectedRowsClick(object sender, EventArgs e)
    {
        try
        {
            // The wait cursor is restored in the finally block even when the copy fails.
            this.Cursor = Cursors.WaitCursor;

            // Copies the grid's current selection to the clipboard; the menu item that calls this
            // is offered only when rows are selected.
            this.theTableUltraWinGrid.PerformAction(UltraGridAction.Copy);
        }
        catch (OutOfMemoryException ex)
        {
            // Only OutOfMemoryException is caught here; any other exception propagates to the menu
            // click dispatcher.
            ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorOutOfMemoryGeneralText, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion
    /// <summary>
    /// A rebuild happens on becoming visible only if an update arrived while the control was
    /// hidden; showing the control again with fresh data costs nothing.
    /// </summary>
    private void DataTableView_VisibleChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            if (!this.initializedWithMeasurementPoints)
            {
                this.RebuildGrid();
            }
        }
    }

    /// <summary>
    /// Base disposal runs first, and then the handler is detached, so the controller no longer
    /// holds this control through UpdateView.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);

        // Remove event handlers
        this.controller.UpdateView -= this.HandleUpdateDataProject;
    }
    #region Table Mouse Handler
    // Table mouse handler
    private void HandleClick(object sender, EventArgs e)
    {
        try
        {
            // Remember mouse position
            int x = ((MouseEventArgs)e).X;
            int y = ((MouseEventArgs)e).Y;
            // The point is in grid client coordinates, which suits both the hit test and
            // contextMenu.Show against the grid.
            Point point = new Point(x, y);

            // Find UIElement under mouse
            Infragistics.Win.UIElement uiElementUnderMouse = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(point);
            if (uiElementUnderMouse == null)
            {
                return;
            }

            // Check for left button
            if (((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                // Check for row selection
                RowSelectorHeaderUIElement rowSelectorHeader = uiElementUnderMouse.GetAncestor(typeof(RowSelectorHeaderUIElement)) as RowSelectorHeaderUIElement;
                // The row-selector header is the corner cell above the row selectors; clicking it
                // means select all.
                if (rowSelectorHeader != null)
                {
                    // With a large table this will be an expensive operation.
                    // Check with user.

                    bool okToSelectAll = true;

                    // The number of elements in the table we are about to select all in
                    int numberOfElements = ((UltraGrid)this.theTableUltraWinGrid).Rows.Count * ((UltraGrid)this.theTableUltraWinGrid).Rows.Band.Columns.Count;

                    // Check with user if need be
                    if (numberOfElements > ApplicationGlobals.ViewTableNumberElementsUserWarnedWhenSelected)
                    {
                        // Button2 (No) is the default button, so pressing Enter on a large table
                        // declines the selection.
                        if (MessageBox.Show(string.Format(System.Globalization.CultureInfo.CurrentCulture, ResourceApplication.DialogViewTableAskBeforeSelectAll, numberOfElements), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                            okToSelectAll = false;
                        }
                    }

                    // Select all if we are allowed to
                    if (okToSelectAll)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            // Force repaint so the user see the hour-glass
                            this.Refresh();

                            // Adds every top-level row to the selection in one range call instead
                            // of row by row.
                            this.theTableUltraWinGrid.Selected.Rows.AddRange((UltraGridRow[])((UltraGrid)this.theTableUltraWinGrid).Rows.All);
                        }
                        catch (OutOfMemoryException ex)
                        {
                            // Show error message to user.
                            ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorOutOfMemoryGeneralText, ex);
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }

                    // Returns so the clear-selection step below does not undo a select-all just
                    // made.
                    return;
                }

                // Clear selection unless a row selector was clicked
                RowSelectorUIElement rowSelectorUIElement = uiElementUnderMouse.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                // Clicks on row selectors are left to the grid's own selection handling; clicks on
                // cells, headers or empty space clear the selected rows.
                if (rowSelectorUIElement == null)
                {
                    this.theTableUltraWinGrid.Selected.Rows.Clear();
                }
            }
            else if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                // Find row header ui element if such exists
                HeaderUIElement headerUIElement = uiElementUnderMouse as HeaderUIElement;
                // The hit element may be a child such as header text, so the ancestor chain is
                // also searched for a header.
                if (headerUIElement == null)
                {
                    headerUIElement = uiElementUnderMouse.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                }

                // No context menu on headers
                if (headerUIElement == null)
                {
                    // Show the context menu only if there are selected rows
                    if (this.theTableUltraWinGrid.Selected.Rows.Count > 0)
                    {
                        this.contextMenu.Show(this.theTableUltraWinGrid, point);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCouldNotPerformClickDataTableAction, ex);
        }
    }
    #endregion Table Mouse Handler

    /// <summary>
    /// Decides whether a project change affects the table and then rebuilds at once or, if hidden,
    /// only marks the table stale.
    /// </summary>
    private void HandleUpdateDataProject(object sender, DataProjectEventArgs e)
    {
        // Do thread safe invocation
        if (this.InvokeRequired)
        {
            // Controller events may arrive on another thread; Invoke re-enters this method
            // synchronously on the UI thread, where InvokeRequired is false.
            var d = new EventHandler<DataProjectEventArgs>(this.HandleUpdateDataProject);
            this.Invoke(d, new object[] { sender, e });
        }
        else
        {
            // Determine if we need to reload
            bool needToReload = false;
            switch (e.ChangeType)
            {
                case DataProjectEventArgs.DataProjectChangeType.ExportSettings:
                case DataProjectEventArgs.DataProjectChangeType.MultiGraphJoinOrder:
                case DataProjectEventArgs.DataProjectChangeType.MultiGraphOffset:
                case DataProjectEventArgs.DataProjectChangeType.MultiGraphOffsetAdjusted:
                case DataProjectEventArgs.DataProjectChangeType.MultiGraphOverlayOffset:
                case DataProjectEventArgs.DataProjectChangeType.MultiGraphOverlayWithElapsedTime:
                case DataProjectEventArgs.DataProjectChangeType.MultiGraphSetting:
                case DataProjectEventArgs.DataProjectChangeType.ProjectOpened:
                case DataProjectEventArgs.DataProjectChangeType.RangeOfDataVisible:
                case DataProjectEventArgs.DataProjectChangeType.SelectedSensorForAllLog:
                case DataProjectEventArgs.DataProjectChangeType.SelectedSensorForCurrentZoom:
                case DataProjectEventArgs.DataProjectChangeType.SelectedSensorWhenConverting:
                case DataProjectEventArgs.DataProjectChangeType.SelectedForAllLog:
                case DataProjectEventArgs.DataProjectChangeType.SelectedForCurrentZoom:
                case DataProjectEventArgs.DataProjectChangeType.SelectedDevicesWhenConverting:
                case DataProjectEventArgs.DataProjectChangeType.Zoom:
                case DataProjectEventArgs.DataProjectChangeType.ZoomByUser:
                    // These changes can alter columns, selected data or time alignment in every
                    // range mode, so they always reload.
                    needToReload = true;
                    break;
                case DataProjectEventArgs.DataProjectChangeType.CursorPosition:
                    // Cursor moves change the table only when the range is bounded by the cursors.
                    if (this.rangeType == RangeMode.Cursors)
                    {
                        needToReload = true;
                    }
                    break;
                case DataProjectEventArgs.DataProjectChangeType.VisibleChartRange:
                    // Chart scrolling changes the table only when the range is the current view.
                    if (this.rangeType == RangeMode.CurrentView)
                    {
                        needToReload = true;
                    }
                    break;
                default:
                    break;
            }
            if (needToReload)
            {
                // Check if tab is visible...
                if (this.Visible)
                {
                    this.RebuildGrid();
                }
                else
                {
                    // Defers the work: DataTableView_VisibleChanged rebuilds when the control is
                    // shown again.
                    this.initializedWithMeasurementPoints = false;
                }
            }
        }
    }
    /// <summary>
    /// Reloads on graph zoom with the same rebuild-now-or-defer logic as HandleUpdateDataProject,
    /// but without marshalling to the UI thread first.
    /// </summary>
    private void HandleUpdateDataView(object sender, DataViewEventArgs e)
    {
        switch (e.ChangeType)
        {
            case DataViewChangeType.DisplayedGraphZoom:

                // Check if tab is visible...
                if (this.Visible)
                {
                    this.RebuildGrid();
                }
                else
                {
                    this.initializedWithMeasurementPoints = false;
                }

                break;
            default:
                break;
        }
    }
    #endregion
    #region Other methods
    /// <summary>
    /// Discards the grid and builds a new one for the current multi-graph setting. The freshness
    /// flag is set first, and UpdateControlState runs before the layout is computed so that
    /// rangeType has already been forced to AllData outside Realtime. If the layout step fails, no
    /// row count is set and no cell handler is attached, so the new grid shows headers only.
    /// </summary>
    internal void RebuildGrid()
    {
        // Mark the table as up to date
        this.initializedWithMeasurementPoints = true;

        // Set before the expensive layout work and reset at the end; an exception in between
        // leaves the wait cursor in place until WinForms resets it.
        Cursor.Current = Cursors.WaitCursor;

        // Update state of the range radio buttons
        this.UpdateControlState();

        // Remove the previous grid
        if (this.theTableUltraWinGrid != null)
        {
            // Detaching, removing and disposing the old grid stops it from calling back into this
            // view, and stops its handlers from keeping it alive.
            this.theTableUltraWinGrid.Click -= new EventHandler(this.HandleClick);
            this.theTableUltraWinGrid.InitializeLayout -= this.HandleTableDataGridLayout;
            this.tabTablesBottomTabSplitContainer.Panel2.Controls.Remove(this.theTableUltraWinGrid);
            this.theTableUltraWinGrid.Dispose();
        }

        // Create a new grid
        this.theTableUltraWinGrid = new UltraGrid();
        this.theTableUltraWinGrid.Dock = DockStyle.Fill;
        this.theTableUltraWinGrid.Click += new EventHandler(this.HandleClick);
        // With LoadOnDemand, rows exist only as a count, and each cell is filled when the grid
        // first needs it through the data source's CellDataRequested event.
        this.theTableUltraWinGrid.DisplayLayout.LoadStyle = LoadStyle.LoadOnDemand;
        this.theTableUltraWinGrid.InitializeLayout += this.HandleTableDataGridLayout;
        this.tabTablesBottomTabSplitContainer.Panel2.Controls.Add(this.theTableUltraWinGrid);

        // Apply Ultra Grid layout
        ViewGlobals.SetDefaultTableLayout(this.theTableUltraWinGrid);
        ViewGlobals.SetDefaultTableBehavior(this.theTableUltraWinGrid);

        // Clicking a header selects the column
        this.theTableUltraWinGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;

        int numberOfColumns = 0;
        switch (this.model.MultiGraphSetting)
        {
            case MultiGraphSettingEnum.Realtime:
            case MultiGraphSettingEnum.JoinEdit:
                {
                    // Realtime and JoinEdit use a DateTime first column; the returned count sizes
                    // the per-column arrays in the layout.
                    numberOfColumns = this.SetupIndividualOverlayColumns(DataColumnKind.DateTimeColumn);
                    ChartLayout spreadsheetRowInformation;
                    if (this.GetSpreadsheetRowInformation(numberOfColumns, out spreadsheetRowInformation))
                    {
                        // SetCount only sets the number of virtual rows; no cell values are
                        // produced until the grid requests them.
                        this.theTableDataSource.Rows.SetCount(spreadsheetRowInformation.rowCount);

                        this.dataRowInformation = spreadsheetRowInformation;

                        // Add data called handler
                        this.theTableDataSource.CellDataRequested += new CellDataRequestedEventHandler(this.DataSource_CellDataRequestedGeneral);
                    }

                    break;
                }
            case MultiGraphSettingEnum.JoinNow:
                {
                    // JoinNow shows one value column per quantity instead of one per sensor, with
                    // rows from consecutive files following each other.
                    this.SetupJoinColumns();

                    JoinedLayout spreadsheetRowInformation;
                    if (this.GetSpreadsheetRowInformation(out spreadsheetRowInformation))
                    {
                        // A join result whose lastIndex is 0 or less leaves the table empty; for
                        // example, lastIndex 13 gives 14 rows.
                        if (spreadsheetRowInformation.lastIndex > 0)
                        {
                            this.theTableDataSource.Rows.SetCount(spreadsheetRowInformation.lastIndex + 1);

                            this.dataRowInformationJoin = spreadsheetRowInformation;

                            // Add data called handler
                            this.theTableDataSource.CellDataRequested += new CellDataRequestedEventHandler(this.DataSource_CellDataRequestedGeneralJoin);
                        }
                    }

                    break;
                }
            case MultiGraphSettingEnum.Overlay:
                {
                    // Overlay uses an elapsed-time first column, because the overlaid files start
                    // at different real times.
                    numberOfColumns = this.SetupIndividualOverlayColumns(DataColumnKind.TimeSpanColumn);
                    ChartLayout spreadsheetRowInformation;
                    if (this.GetSpreadsheetRowInformation(numberOfColumns, out spreadsheetRowInformation))
                    {
                        this.theTableDataSource.Rows.SetCount(spreadsheetRowInformation.rowCount);

                        this.dataRowInformation = spreadsheetRowInformation;

                        // Add data called handler
                        this.theTableDataSource.CellDataRequested += new CellDataRequestedEventHandler(this.DataSource_CellDataRequestedTimeSpan);
                    }

                    break;
                }
            default:
                {
                    // Any other multi-graph setting is unsupported by this view.
                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                }
        }

        // Runs after the row count is set; the zone dictionaries it fills are read only when cells
        // are requested during painting.
        this.SetUpColors();

        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Keeps rangeType, the checked radio button and the enabled buttons consistent with the
    /// multi-graph setting.
    /// </summary>
    private void UpdateControlState()
    {
        // Only individual graphs may use another range than all data
        if (this.model.MultiGraphSetting != MultiGraphSettingEnum.Realtime)
        {
            // Outside Realtime the CurrentView and Cursors modes are disabled, so a stale choice
            // is replaced before it is used.
            this.rangeType = RangeMode.AllData;
        }

        // If this changes which button is checked after construction, CheckedChanged fires and the
        // range handler runs a nested RebuildGrid.
        this.CheckCorrectRadioButton();

        this.EnableRadioButtons();
    }

    private void EnableRadioButtons()
    {
        // Only Realtime enables all three ranges; every other setting leaves All data as the only
        // enabled choice.
        if (this.model.MultiGraphSetting == MultiGraphSettingEnum.Realtime)
        {
            this.allDataRadioButton.Enabled = true;
            this.currentViewRadioButton.Enabled = true;
            this.cursorsRadioButton.Enabled = true;
        }
        else
        {
            this.allDataRadioButton.Enabled = true;
            this.currentViewRadioButton.Enabled = false;
            this.cursorsRadioButton.Enabled = false;
        }
    }

    /// <summary>
    /// Builds the JoinNow column set: the time, temperature, humidity and file columns. The
    /// temperature and humidity columns appear only when a selected channel is on the left or right
    /// Y axis. The same keys are then added to a new data source under the same conditions and
    /// bound, so DataSource_CellDataRequestedGeneralJoin can tell columns apart by key.
    /// </summary>
    private void SetupJoinColumns()
    {
        ColumnsCollection columns = this.theTableUltraWinGrid.Rows.Band.Columns;

        // Setup time column
        UltraGridColumn columnTime = columns.Add(DynamicProxyLoader.LookupString(29396), ResourceApplication.TableViewDateTime);
        // The time column is typed and formatted as DateTime; its cells come from
        // JoinedLayout.startTime plus whole row intervals.
        columnTime.DataType = typeof(DateTime);
        columnTime.Format = ApplicationGlobals.DateAndTimeFormat;
        columnTime.Width = 140;
        columnTime.CellActivation = Activation.NoEdit;

        // Add localized temperature column only if current zoom show some temperature
        if (this.model.IsOneSelectedChannelOnLeftYAxis())
        {
            // The caption carries the user's current temperature unit; values are formatted
            // strings, so the column type is string.
            UltraGridColumn columnTemperature = columns.Add(DynamicProxyLoader.LookupString(29792), ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString);
            columnTemperature.DataType = typeof(string);
            columnTemperature.Width = 68;
            columnTemperature.CellActivation = Activation.NoEdit;
        }

        // Add localized humidity column only if current zoom show humidity
        if (this.model.IsOneSelectedChannelOnRightYAxis())
        {
            UltraGridColumn columnHumidity = columns.Add(DynamicProxyLoader.LookupString(29803), ResourceApplication.UnitRelativeHumidity);
            columnHumidity.DataType = typeof(string);
            columnHumidity.Width = 68;
            columnHumidity.CellActivation = Activation.NoEdit;
        }

        // The caption is formatted with Application.ProductName through a resource string; cells
        // show a file label built from the unique ID.
        UltraGridColumn columnLog = columns.Add(DynamicProxyLoader.LookupString(30917), string.Format(System.Globalization.CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName));
        columnLog.DataType = typeof(int);
        columnLog.Format = DynamicProxyLoader.LookupString(32342);
        columnLog.Width = 140;
        columnLog.CellActivation = Activation.NoEdit;

        // Create datasource
        this.theTableDataSource = new UltraDataSource();

        // Setup datasource acordingly
        this.theTableDataSource.Band.Columns.Clear();

        // The conditions repeat those used for the grid columns above; if they differed, the grid
        // and data source would have different column sets.
        this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(29396), typeof(DateTime));
        if (this.model.IsOneSelectedChannelOnLeftYAxis())
        {
            this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(29792), typeof(string));
        }
        if (this.model.IsOneSelectedChannelOnRightYAxis())
        {
            this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(29803), typeof(string));
        }
        this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(30917), typeof(string));

        // Set grid data source
        this.theTableUltraWinGrid.DataSource = this.theTableDataSource;

        // Initialize grid with data source
        this.theTableUltraWinGrid.DataBind();
    }

    /// <summary>
    /// Builds a first column of the given kind and then one value column per selected temperature
    /// or humidity sensor, walking files in DataPDFDictionary order and sensors in configuration
    /// order. The layout arrays filled by GetSpreadsheetRowInformation follow the same walk, which
    /// lets the cell handlers use column index minus one as the array index. Returns the number of
    /// selected sensors of any property.
    /// </summary>
    private int SetupIndividualOverlayColumns(DataColumnKind columnType)
    {
        // Keep track of number of columns
        int numberOfColumns = 0;

        ColumnsCollection columns = this.theTableUltraWinGrid.Rows.Band.Columns;

        // Setup column depending on columnType
        switch (columnType)
        {
            case DataColumnKind.DateTimeColumn:
                {
                    // The same key as the JoinNow time column, so the General handler finds the
                    // time column by this key.
                    UltraGridColumn column = columns.Add(DynamicProxyLoader.LookupString(29396), ResourceApplication.TableViewDateTime);
                    column.DataType = typeof(DateTime);
                    column.Format = ApplicationGlobals.DateAndTimeFormat;
                    column.Width = 140;
                    column.CellActivation = Activation.NoEdit;

                    break;
                }
            case DataColumnKind.TimeSpanColumn:
                {
                    // Elapsed time is shown as formatted text in the unit chosen in settings, so
                    // the column is string-typed and narrower.
                    UltraGridColumn column = columns.Add(DynamicProxyLoader.LookupString(29818), ResourceApplication.TableViewTimeSpan);
                    column.DataType = typeof(string);
                    column.Width = 80;
                    column.CellActivation = Activation.NoEdit;

                    break;
                }
            default:
                {
                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                }
        }

        // Get a dictionary containing all highlighted sensors
        var highlightedSensorsDict = this.controller.GetHighlightedSeriesDict();

        // Add column for each sensor
        foreach (var dataPDF in this.model.DataPDFDictionary.Values)
        {
            foreach (var configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
            {
                if (this.model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, configurationSensor.ID))
                {
                    // Increment number of columns
                    numberOfColumns++;

                    // Check sensor property
                    if (configurationSensor.Property == PropertyEnum.Temperature)
                    {
                        // The key joins a prefix and the file's formatted unique ID; the caption
                        // adds the current temperature unit, so each file gets its own temperature
                        // column.
                        var columnTemperature = columns.Add(DynamicProxyLoader.LookupString(29774) + dataPDF.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture), DynamicProxyLoader.LookupString(29788) + dataPDF.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture) + DynamicProxyLoader.LookupString(29316) + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString + DynamicProxyLoader.LookupString(29319));
                        columnTemperature.DataType = typeof(string);
                        columnTemperature.Width = 68;
                        columnTemperature.CellActivation = Activation.NoEdit;

                        // Check if highlighted
                        if (highlightedSensorsDict.ContainsKey(dataPDF.UniqueID))
                        {
                            // The ContainsKey check comes first because indexing a Dictionary with
                            // a missing key throws KeyNotFoundException.
                            if (highlightedSensorsDict[dataPDF.UniqueID].Contains(configurationSensor.ID))
                            {
                                // Highlight column header
                                columnTemperature.Header.Appearance.BackColor = ViewGlobals.SensorHighlightingBackColor;
                            }
                        }
                    }
                    else if (configurationSensor.Property == PropertyEnum.Humidity)
                    {
                        // The humidity counterpart of the temperature column, keyed by its own
                        // prefix and captioned with the relative-humidity unit.
                        var columnHumidity = columns.Add(DynamicProxyLoader.LookupString(29784) + dataPDF.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture), DynamicProxyLoader.LookupString(29788) + dataPDF.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture) + DynamicProxyLoader.LookupString(29316) + ResourceApplication.UnitRelativeHumidity + DynamicProxyLoader.LookupString(29319));
                        columnHumidity.DataType = typeof(string);
                        columnHumidity.Width = 68;
                        columnHumidity.CellActivation = Activation.NoEdit;

                        // Check if highlighted
                        if (highlightedSensorsDict.ContainsKey(dataPDF.UniqueID))
                        {
                            if (highlightedSensorsDict[dataPDF.UniqueID].Contains(configurationSensor.ID))
                            {
                                // Highlight column header
                                columnHumidity.Header.Appearance.BackColor = ViewGlobals.SensorHighlightingBackColor;
                            }
                        }
                    }
                }
            }
        }

        // Create datasource
        this.theTableDataSource = new UltraDataSource();

        // Setup datasource acordingly
        this.theTableDataSource.Band.Columns.Clear();

        // The first data source column must use the same key as the grid's first column so the
        // cell handlers recognise it.
        switch (columnType)
        {
            case DataColumnKind.DateTimeColumn:
                {
                    this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(29396), typeof(DateTime));

                    break;
                }
            case DataColumnKind.TimeSpanColumn:
                {
                    this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(29818), typeof(string));

                    break;
                }
            default:
                {
                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                }
        }
        // Repeats the walk of the grid setup loop so the data source columns line up one for one
        // with the grid columns.
        foreach (var dataPDF in this.model.DataPDFDictionary.Values)
        {
            foreach (var configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
            {
                if (this.model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, configurationSensor.ID))
                {
                    if (configurationSensor.Property == PropertyEnum.Temperature)
                    {
                        this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(29774) + dataPDF.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture), typeof(string));
                    }
                    else if (configurationSensor.Property == PropertyEnum.Humidity)
                    {
                        this.theTableDataSource.Band.Columns.Add(DynamicProxyLoader.LookupString(29784) + dataPDF.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture), typeof(string));
                    }
                }
            }
        }

        // Set grid data source
        this.theTableUltraWinGrid.DataSource = this.theTableDataSource;

        // Initialize grid with data source
        this.theTableUltraWinGrid.DataBind();

        // Used by RebuildGrid as the size of the per-column arrays; zero makes the layout step
        // return false.
        return numberOfColumns;
    }

    /// <summary>
    /// Turns rangeType into a time window and delegates to the overload that builds the layout.
    /// AllData leaves the window at MinValue..MaxValue. CurrentView uses the chart's left-axis
    /// visible range when one is available and the full range otherwise. Cursors uses each cursor
    /// that is set, so a missing cursor leaves that end of the window open.
    /// </summary>
    private bool GetSpreadsheetRowInformation(int numberOfColumns, out ChartLayout info)
    {
        // Get minimum and maximum time
        DateTime minimumTime = DateTime.MinValue;
        DateTime maximumTime = DateTime.MaxValue;
        switch (this.rangeType)
        {
            case RangeMode.AllData:
                break;
            case RangeMode.CurrentView:
                {
                    DateTime visibleMinimumTime;
                    DateTime visibleMaximumTime;
                    double visibleMinimumValue;
                    double visibleMaximumValue;
                    // Only the time bounds are kept; the value bounds are required by the
                    // signature.
                    if (this.masterView.Chart.TryGetVisibleRange(out visibleMinimumTime, out visibleMaximumTime, out visibleMinimumValue, out visibleMaximumValue, YAxisSide.Left))
                    {
                        minimumTime = visibleMinimumTime;
                        maximumTime = visibleMaximumTime;
                    }
                    break;
                }
            case RangeMode.Cursors:
                if (this.masterView.LeftCursorTime.HasValue)
                {
                    minimumTime = this.masterView.LeftCursorTime.Value;
                }
                if (this.masterView.RightCursorTime.HasValue)
                {
                    maximumTime = this.masterView.RightCursorTime.Value;
                }
                break;
            default:
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
        }

        return this.GetSpreadsheetRowInformation(numberOfColumns, minimumTime, maximumTime, out info);
    }

    /// <summary>
    /// Builds a ChartLayout in which rows are spaced by the greatest common divisor of the selected
    /// files' log intervals. Each column records its first and last row, its sample interval, its
    /// file and sensor, its unit and its color selector. Returns false when there are no columns,
    /// when a selected file's interval is not a whole number of minutes, or when any step throws;
    /// the exception is logged.
    /// </summary>
    private bool GetSpreadsheetRowInformation(int numberOfColumns, DateTime minimumTime, DateTime maximumTime, out ChartLayout info)
    {
        // Make sure to initialize our handle
        info = default(ChartLayout);

        // Nothing to show without columns
        if (numberOfColumns <= 0)
        {
            return false;
        }

        // Check that every log interval is a whole number of minutes
        foreach (var dataPDF in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
            {
                // Row spacing is computed in whole minutes; for example, a 90-second interval is
                // 1.5 minutes, 1.5 % 1 is 0.5, and the method returns false.
                if (dataPDF.Configuration.LogInterval.TotalMinutes % 1 != 0)
                {
                    // Inform user
                    ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(29738));

                    // Return false from method
                    return false;
                }
            }
        }

        try
        {
            // zeroTime and intervalMinutes start as sentinels that are filled by the searches
            // below.
            info.zeroTime = DateTime.MinValue;
            info.intervalMinutes = 0;

            // Get dictionary with data pdf, sensors and values.....
            Dictionary<int, Dictionary<uint, List<MeasurementValue>>> rows = new Dictionary<int, Dictionary<uint, List<MeasurementValue>>>();
            foreach (var dataPDF in this.model.DataPDFDictionary.Values)
            {
                int uniqueIDAsInt = (int)dataPDF.UniqueID;

                foreach (var configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
                {
                    uint sensorID = configurationSensor.ID;

                    // Check if sensor should be displayed
                    if (this.model.GetIsSelectedSensorForCurrentZoom(uniqueIDAsInt, sensorID))
                    {
                        List<MeasurementValue> dataPointList = null;

                        // Sanity check
                        if (dataPDF.Values.ValuesSensorList != null && dataPDF.Values.ValuesSensorList.Count > 0 && dataPDF.Values.GetSensorByID(sensorID) != null)
                        {
                            // The window bounds are passed in here, so every later index into
                            // these lists counts from the first in-range sample, not from the
                            // file's first sample.
                            dataPointList = dataPDF.Values.GetSensorByID(sensorID).GetDataPointListCurrentTimeZone(this.model, minimumTime, maximumTime);
                        }
                        else
                        {
                            // A sensor with no stored values gets an empty list, so the lookups
                            // later still find a key for it.
                            dataPointList = new List<MeasurementValue>();
                        }

                        // Check if dictionary already contains dataPDF key
                        if (!rows.ContainsKey(uniqueIDAsInt))
                        {
                            // Create new dictionary for sensor and list pair
                            Dictionary<uint, List<MeasurementValue>> sensorListDictionary = new Dictionary<uint, List<MeasurementValue>>();
                            sensorListDictionary.Add(sensorID, dataPointList);

                            // Add dictionary for datapdf
                            rows.Add(uniqueIDAsInt, sensorListDictionary);
                        }
                        else
                        {
                            // Check if dictionary for dataPDF already contains sensorID key
                            if (!rows[uniqueIDAsInt].ContainsKey(sensorID))
                            {
                                // Add sensor and list
                                rows[uniqueIDAsInt].Add(sensorID, dataPointList);
                            }
                            else
                            {
                                // Replace data point list
                                rows[uniqueIDAsInt][sensorID] = dataPointList;
                            }
                        }
                    }
                }
            }

            info.valuesBySensor = rows;

            // Save joining date times....
            DateTime start = DateTime.MinValue;
            DateTime end = DateTime.MaxValue;

            // Iterate over all data pdf:s for finding the start of the master
            bool noMasterStartFound = true;
            // startBase is the time base for elapsed time and overlay alignment; it is the first
            // sample of the master file, ignoring the window.
            long startBase = 0;
            foreach (var dataPDF in this.model.DataPDFDictionary.Values)
            {
                // Check if it is master dataPDF
                if (dataPDF.UniqueID == this.model.MasterIndex)
                {
                    // Check numbers of values
                    if (dataPDF.Values.NumberOfValues > 0)
                    {
                        // Iterate over all values...
                        foreach (var valuesSensor in dataPDF.Values.ValuesSensorList)
                        {
                            // The unbounded overload is used here, so startBase does not move when
                            // the window changes.
                            var dataPointList = valuesSensor.GetDataPointListCurrentTimeZone(this.model);
                            if (dataPointList.Count > 0)
                            {
                                noMasterStartFound = false;

                                DateTime startTime = dataPointList[0].Time;
                                startBase = startTime.Ticks;

                                // Break out of loop since we only need one returned PDF reading
                                break;
                            }
                        }
                    }

                    // Break out of other loop since we already have the master values we need
                    break;
                }
            }

            // Check if still need to assign start time
            if (noMasterStartFound)
            {
                // With no usable master data, the first file reporting any values is used; the
                // outer break stops after that file even if none of its lists held a sample.
                foreach (var dataPDF in this.model.DataPDFDictionary.Values)
                {
                    if (dataPDF.Values.NumberOfValues > 0)
                    {
                        // Iterate over all values...
                        foreach (var valuesSensor in dataPDF.Values.ValuesSensorList)
                        {
                            var dataPointList = valuesSensor.GetDataPointListCurrentTimeZone(this.model);
                            if (dataPointList.Count > 0)
                            {
                                DateTime startTime = dataPointList[0].Time;
                                startBase = startTime.Ticks;

                                // Break out of loop since we only need one returned PDF reading
                                break;
                            }
                        }

                        // Break out of other loop since we already have the values we need
                        break;
                    }
                }
            }

            // Iterate over all data pdf:s...
            foreach (var dataPDF in this.model.DataPDFDictionary.Values)
            {
                // Get unique id as int
                int uniqueIDAsInt = dataPDF.UniqueID;

                // Check if lot id should be displayed
                if (this.model.GetIsSelectedForCurrentZoom(uniqueIDAsInt))
                {
                    // Get the first sensor key of the data pdf
                    uint? uniqueLotKey = null;

                    // Enumerates to take the first sensor key as the file's representative list. A
                    // file selected for the zoom but with no selected sensor has no entry in rows,
                    // so this lookup throws KeyNotFoundException and the catch returns false.
                    foreach (var key in rows[uniqueIDAsInt].Keys)
                    {
                        uniqueLotKey = key;

                        // Break out of loop since we only need the first key
                        break;
                    }

                    if (uniqueLotKey != null && rows[uniqueIDAsInt][uniqueLotKey.Value].Count > 0)
                    {
                        // The current data list
                        List<MeasurementValue> currentList = rows[uniqueIDAsInt][uniqueLotKey.Value];

                        // Calculate timebase offset for current dataPDF
                        long offset = 0;
                        // In Overlay, each file is shifted so that its first windowed sample lands
                        // on startBase, and then moved further by the file's own overlay offset.
                        if (this.model.MultiGraphSetting == MultiGraphSettingEnum.Overlay)
                        {
                            // Adjust time to 00:00:00.000 start
                            offset = startBase - currentList[0].Time.Ticks;

                            // Adjust for timebase difference
                            offset = offset + dataPDF.OverlayOffset.Ticks;
                        }

                        // Special case if master dataPDF, need to preserve datetime
                        if (this.model.MasterIndex == uniqueIDAsInt)
                        {
                            // start is set only from the master file; a start still at MinValue
                            // later means that the rows should begin at end.
                            start = new DateTime(currentList[0].Time.Ticks + offset);
                        }

                        // Save start date time if it is lower than current......
                        if (end > new DateTime(currentList[0].Time.Ticks + offset))
                        {
                            end = new DateTime(currentList[0].Time.Ticks + offset);
                        }
                    }

                    // Check if initialization of row interval
                    if (info.intervalMinutes == 0)
                    {
                        // Save log interval in minutes
                        info.intervalMinutes = (int)dataPDF.Configuration.LogInterval.TotalMinutes;
                    }

                    // Check if it is the same as previous log interval
                    else if (info.intervalMinutes != (int)dataPDF.Configuration.LogInterval.TotalMinutes)
                    {
                        // Set euclidian values
                        int a = info.intervalMinutes;
                        int b = (int)dataPDF.Configuration.LogInterval.TotalMinutes;

                        // Get greatest common divisor
                        int powerOfTwo = 0;
                        while (a % 2 == 0 && b % 2 == 0)
                        {
                            a /= 2;
                            b /= 2;
                            ++powerOfTwo;
                        }
                        int u;
                        if (a % 2 != 0)
                        {
                            u = -b;
                        }
                        else
                        {
                            u = a;
                        }
                        while (u != 0)
                        {
                            while (u % 2 == 0)
                            {
                                u /= 2;
                            }
                            if (u > 0)
                            {
                                a = u;
                            }
                            else
                            {
                                b = -u;
                            }
                            u = a - b;
                        }
                        // Restores the factors of two removed at the start. For example, 10 and 15
                        // share no factor of two and reduce to 5, so rows are 5 minutes apart.
                        info.intervalMinutes = a * (int)Math.Pow(2, powerOfTwo);
                    }
                }
            }

            // Calculate the time of the first row
            DateTime displayStartTime = new DateTime(startBase);
            // When the earliest start already equals startBase, or no master start was found, row
            // 0 is placed at end itself.
            if (end == displayStartTime || start == DateTime.MinValue)
            {
                info.zeroTime = end;
            }
            else if (end > displayStartTime)
            {
                // Round to closest smaller by greatest common divisor
                info.zeroTime = displayStartTime;
                // Steps up by whole intervals from startBase to the first grid time at or after
                // end. For example, startBase 10:00, an interval of 15 and end 10:20 step through
                // 10:15 to stop at 10:30.
                while (info.zeroTime - TimeSpan.FromMinutes(info.intervalMinutes) >= end || end > info.zeroTime)
                {
                    info.zeroTime = info.zeroTime + TimeSpan.FromMinutes(info.intervalMinutes);
                }
            }
            else
            {
                // Round to closest smaller by greatest common divisor
                info.zeroTime = displayStartTime;
                // Steps down from startBase while one more step back is still not before end. For
                // example, startBase 10:00, an interval of 15 and end 09:40 stop at 09:45.
                while (info.zeroTime - TimeSpan.FromMinutes(info.intervalMinutes) >= end || end > info.zeroTime)
                {
                    info.zeroTime = info.zeroTime - TimeSpan.FromMinutes(info.intervalMinutes);
                }
            }

            // Set the row offset of the first row
            info.startOffset = (int)(new TimeSpan(info.zeroTime.Ticks - startBase).TotalMinutes / info.intervalMinutes);

            // Initialize arrays for info
            info.firstRows = new int[numberOfColumns];
            info.sampleIntervals = new int[numberOfColumns];
            info.pdfIds = new int[numberOfColumns];
            info.sensorIds = new uint[numberOfColumns];
            info.unitStrings = new string[numberOfColumns];
            info.colorSelectors = new ZoneColorSelector[numberOfColumns];
            info.lastRows = new int[numberOfColumns];

            // Iterate over all PDF's to find all columns and their sizes....
            int columnIndex = 0;
            int maximumEndOfAnyPDF = 0;
            // Walks rows in insertion order, which follows the same file and sensor order as the
            // column setup, so columnIndex matches the grid columns.
            foreach (int dataPDFID in rows.Keys)
            {
                var dataPDF = this.model.DataPDFDictionary[dataPDFID];

                // Calculate timebase offset for current dataPDF
                long joinOffset = 0;
                if (this.model.MultiGraphSetting == MultiGraphSettingEnum.Overlay)
                {
                    // Correct for timebase difference
                    foreach (uint uniqueLotKey in rows[dataPDFID].Keys)
                    {
                        // Check if empty list
                        var currentList = rows[dataPDFID][uniqueLotKey];
                        if (currentList.Count > 0)
                        {
                            // Calculate offset....
                            joinOffset = startBase - currentList[0].Time.Ticks;

                            // Break out of loop since we only need to calculate the offset once for each individual dataPDF
                            break;
                        }
                    }

                    // Add overlay offset
                    joinOffset += dataPDF.OverlayOffset.Ticks;
                }

                // Iterate over dictionary...
                foreach (uint uniqueLotKey in rows[dataPDFID].Keys)
                {
                    // Check if empty list
                    var currentList = rows[dataPDFID][uniqueLotKey];
                    // An empty list leaves firstRows, lastRows and sampleIntervals at 0 for that
                    // column but still advances columnIndex, so later columns stay aligned.
                    if (currentList.Count > 0)
                    {
                        MeasurementValue lotDataPoint = currentList[0];

                        // Calculate start row for column
                        double startRowForJoinColumn = (TimeSpan.FromTicks(lotDataPoint.Time.Ticks + joinOffset).TotalMinutes - TimeSpan.FromTicks(info.zeroTime.Ticks).TotalMinutes) / info.intervalMinutes;

                        // An exact row keeps its index; a fractional one is truncated and bumped,
                        // so 0.47 becomes row 1 and the first sample never appears before its
                        // time.
                        if ((startRowForJoinColumn % 1) == 0)
                        {
                            // Start row on integer boundry
                            info.firstRows[columnIndex] = (int)startRowForJoinColumn;
                        }
                        else
                        {
                            // Start row between integer boundry, bump
                            info.firstRows[columnIndex] = (int)(startRowForJoinColumn + 1);
                        }

                        // Calculate end row for column
                        int endRowForJoinColumn = info.firstRows[columnIndex] + (currentList.Count - 1) * (int)dataPDF.Configuration.LogInterval.TotalMinutes / info.intervalMinutes;
                        info.lastRows[columnIndex] = endRowForJoinColumn;
                        // Row count is one past the largest last row of any column.
                        if (endRowForJoinColumn + 1 > maximumEndOfAnyPDF)
                        {
                            maximumEndOfAnyPDF = endRowForJoinColumn + 1;
                        }

                        // Save log interval
                        info.sampleIntervals[columnIndex] = (int)dataPDF.Configuration.LogInterval.TotalMinutes;

                        // Save unique id
                        info.pdfIds[columnIndex] = dataPDF.UniqueID;

                        // Save sensor key
                        info.sensorIds[columnIndex] = uniqueLotKey;

                        // Save unit
                        var sensorConfiguration = this.model.DataPDFDictionary[dataPDFID].Configuration.GetSensorByID(uniqueLotKey);
                        // The unit string is cached per column so the cell handlers do not look up
                        // the configuration for every cell.
                        info.unitStrings[columnIndex] = dataPDF.GetUnitString(sensorConfiguration);

                        // Save zone color selector
                        switch (sensorConfiguration.Property)
                        {
                            case PropertyEnum.Temperature:
                                info.colorSelectors[columnIndex] = new ZoneColorSelector(this.HandleTemperatureConversion);
                                break;
                            case PropertyEnum.Humidity:
                                info.colorSelectors[columnIndex] = new ZoneColorSelector(this.HandleHumidityConversion);
                                break;
                            default:
                                // Any property other than temperature or humidity throws here; the
                                // catch below logs it and the method returns false.
                                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                        }
                    }

                    // Increment column index
                    ++columnIndex;
                }
            }

            // Save total number of rows
            info.rowCount = maximumEndOfAnyPDF;
        }
        catch (Exception exception)
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(29899), exception);

            return false;
        }

        // Return true
        return true;
    }

    /// <summary>
    /// Builds the JoinNow layout: each selected file contributes the samples between its join start
    /// and end, and files follow each other down the rows in MultiGraphJoinOrderList order. Row 0
    /// is the join start of the first file in that order, rows are spaced by the GCD of the log
    /// intervals, and each file's first and last rows are counted from that start. Returns false on
    /// a fractional interval or on any exception, which is logged.
    /// </summary>
    private bool GetSpreadsheetRowInformation(out JoinedLayout info)
    {
        // Make sure to initialize our handle
        info = default(JoinedLayout);

        // Check that every log interval is a whole number of minutes
        foreach (var dataPDF in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
            {
                if (dataPDF.Configuration.LogInterval.TotalMinutes % 1 != 0)
                {
                    // Inform user
                    ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(29738));

                    // Return false from method
                    return false;
                }
            }
        }

        try
        {
            // Number of selected data pdf:s
            int numberOfSelectedDataPDFs = 0;
            info.intervalMinutes = 0;

            // Save row dictionary
            Dictionary<int, Dictionary<uint, List<MeasurementValue>>> rows = new Dictionary<int, Dictionary<uint, List<MeasurementValue>>>();
            foreach (var dataPDF in this.model.DataPDFDictionary.Values)
            {
                // Check if lot id should be displayed
                if (this.model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                {
                    int uniqueIDAsInt = (int)dataPDF.UniqueID;

                    foreach (var configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
                    {
                        uint sensorID = configurationSensor.ID;

                        // Check if sensor should be displayed
                        if (this.model.GetIsSelectedSensorForCurrentZoom(uniqueIDAsInt, sensorID))
                        {
                            List<MeasurementValue> dataPointList = null;

                            // Sanity check
                            if (dataPDF.Values.ValuesSensorList != null && dataPDF.Values.ValuesSensorList.Count > 0 && dataPDF.Values.GetSensorByID(sensorID) != null)
                            {
                                // Each file's window is its own join start and end, so every
                                // sensor list starts at the file's first joined sample.
                                dataPointList = dataPDF.Values.GetSensorByID(sensorID).GetDataPointListCurrentTimeZone(this.model, dataPDF.JoinStartTime, dataPDF.JoinEndTime);
                            }
                            else
                            {
                                dataPointList = new List<MeasurementValue>();
                            }

                            // Check if dictionary already contains dataPDF key
                            if (!rows.ContainsKey(uniqueIDAsInt))
                            {
                                // Create new dictionary for sensor and list pair
                                Dictionary<uint, List<MeasurementValue>> sensorListDictionary = new Dictionary<uint, List<MeasurementValue>>();
                                sensorListDictionary.Add(sensorID, dataPointList);

                                // Add dictionary for datapdf
                                rows.Add(uniqueIDAsInt, sensorListDictionary);
                            }
                            else
                            {
                                // Check if dictionary for dataPDF already contains sensorID key
                                if (!rows[uniqueIDAsInt].ContainsKey(sensorID))
                                {
                                    // Add sensor and list
                                    rows[uniqueIDAsInt].Add(sensorID, dataPointList);
                                }
                                else
                                {
                                    // Replace data point list
                                    rows[uniqueIDAsInt][sensorID] = dataPointList;
                                }
                            }
                        }
                    }

                    // Save row dictionary in info structure
                    info.valuesBySensor = rows;

                    // Count selected data pdf
                    numberOfSelectedDataPDFs++;

                    // Check if initialization of row interval
                    if (info.intervalMinutes == 0)
                    {
                        // Save log interval in minutes
                        info.intervalMinutes = (int)dataPDF.Configuration.LogInterval.TotalMinutes;
                    }
                    else if (info.intervalMinutes != (int)dataPDF.Configuration.LogInterval.TotalMinutes)
                    {
                        // Set euclidian values
                        int a = info.intervalMinutes;
                        int b = (int)dataPDF.Configuration.LogInterval.TotalMinutes;

                        // Get greatest common divisor
                        int powerOfTwo = 0;
                        while (a % 2 == 0 && b % 2 == 0)
                        {
                            a /= 2;
                            b /= 2;
                            ++powerOfTwo;
                        }
                        int u;
                        if (a % 2 != 0)
                        {
                            u = -b;
                        }
                        else
                        {
                            u = a;
                        }
                        while (u != 0)
                        {
                            while (u % 2 == 0)
                            {
                                u /= 2;
                            }
                            if (u > 0)
                            {
                                a = u;
                            }
                            else
                            {
                                b = -u;
                            }
                            u = a - b;
                        }
                        info.intervalMinutes = a * (int)Math.Pow(2, powerOfTwo);
                    }
                }
            }

            // Initialize arrays
            info.firstRows = new int[numberOfSelectedDataPDFs];
            info.lastRows = new int[numberOfSelectedDataPDFs];
            info.pdfIds = new int[numberOfSelectedDataPDFs];

            // We need to offset our start rows for the columns, calculate this...
            int columnIndex = 0;
            int totalNumberOfRows = 0;
            // The join order, not dictionary order, decides where each file sits in the rows; an
            // ID listed here but missing from DataPDFDictionary throws, and the method returns
            // false.
            foreach (int selectedSensorIndex in this.model.MultiGraphJoinOrderList)
            {
                var dataPDF = this.model.DataPDFDictionary[selectedSensorIndex];

                // Check if data pdf is selected
                if (this.model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                {
                    // Save the data pdf of this position
                    info.pdfIds[columnIndex] = selectedSensorIndex;

                    if (columnIndex == 0)
                    {
                        info.firstRows[columnIndex] = 0;
                        info.startTime = dataPDF.JoinStartTime;
                        // The first file spans from row 0 to the number of steps between its join
                        // start and end, minus one; for example, 10:00 to 12:00 with an interval
                        // of 15 gives 8 steps, so rows 0 to 7.
                        info.lastRows[columnIndex] = this.CalculateNumberOfMinutes(dataPDF.JoinEndTime, dataPDF.JoinStartTime, info.intervalMinutes) - 1;
                    }
                    else
                    {
                        // Later files are placed relative to the first file's start, with partial
                        // steps rounded up; for example, 12:10 to 13:00 gives first row 9 (130/15
                        // ≈ 8.67) and last row 12 (180/15).
                        info.firstRows[columnIndex] = this.CalculateNumberOfMinutes(dataPDF.JoinStartTime, info.startTime, info.intervalMinutes);
                        info.lastRows[columnIndex] = this.CalculateNumberOfMinutes(dataPDF.JoinEndTime, info.startTime, info.intervalMinutes);
                    }

                    // Row count is based on sensor 1
                    List<MeasurementValue> temp = dataPDF.Values.GetSensorByID(1u).GetDataPointListCurrentTimeZone(this.model, dataPDF.JoinStartTime, dataPDF.JoinEndTime);
                    if (temp.Count > 0)
                    {
                        // Samples spanned plus one, rounded up; for example, samples from 12:10 to
                        // 13:00 at 15-minute rows give 50/15 + 1 ≈ 4.33, which becomes 5.
                        double numberOfMinutes = TimeSpan.FromTicks((temp[temp.Count - 1].Time - temp[0].Time).Ticks).TotalMinutes / info.intervalMinutes + 1;
                        int numberOfMinutesInt = (int)numberOfMinutes;
                        if ((numberOfMinutes % 1) > 0)
                        {
                            ++numberOfMinutesInt;
                        }
                        // Overwritten for each file that has data, so the last such file in join
                        // order sets the total; with first row 9 and 5 rows, the total is 14.
                        totalNumberOfRows = info.firstRows[columnIndex] + numberOfMinutesInt;
                    }

                    // Increment column index
                    ++columnIndex;
                }
            }

            // Save last row index
            info.lastIndex = totalNumberOfRows - 1;
        }
        catch (Exception ex)
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(29839), ex);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Formats a manual-entry sensor's cell and colors it. GetValueOrSensorState decides whether a
    /// numeric value or a state text is shown; only a value gets the unit, the transit flag text
    /// and the zone color. The column is then widened to fit the text plus 10 pixels; columns never
    /// shrink here.
    /// </summary>
    private string GetTableStringWriteFlags(IManualDataSensor manualDataSensor, string sensorUnit, ZoneColorSelector zoneColorSelector, CellDataRequestedEventArgs e)
    {
        string stateRetrievedFromSensor = string.Empty;
        bool usingValue = StaticHelperMethods.GetValueOrSensorState(manualDataSensor, out stateRetrievedFromSensor);

        if (usingValue)
        {
            // Check if user wants unit displayed
            if (ApplicationSettingsProfile.Instance.ViewTableShowUnit)
            {
                stateRetrievedFromSensor = stateRetrievedFromSensor + DynamicProxyLoader.LookupString(30794) + sensorUnit;
            }

            // Check if user wants flags displayed
            if (ApplicationSettingsProfile.Instance.ViewTableShowValueFlags)
            {
                stateRetrievedFromSensor = stateRetrievedFromSensor + DynamicProxyLoader.LookupString(30794) + ResourceApplication.TableViewValueFlagTransit;
            }

            // Apply correct color to cell
            this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Appearance.BackColor = zoneColorSelector(manualDataSensor.Value);
        }

        Size textSize = System.Windows.Forms.TextRenderer.MeasureText(stateRetrievedFromSensor, this.theTableUltraWinGrid.Font);
        // Widths only grow, so a column grows to fit the widest text requested so far.
        if (this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width < textSize.Width + 10)
        {
            this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width = textSize.Width + 10;
        }

        return stateRetrievedFromSensor;
    }

    // Cell data for individual and overlayed graphs with date and time rows
    private void DataSource_CellDataRequestedGeneral(object sender, CellDataRequestedEventArgs e)
    {
        // Cache dataRowInformation locally
        ChartLayout dataRowInformation = this.dataRowInformation;

        if (DynamicProxyLoader.LookupString(29396) == e.Column.Key)
        {
            // Row n is zeroTime plus n intervals; for example, zeroTime 09:45 with 15-minute rows
            // puts row 4 at 10:45.
            e.Data = dataRowInformation.zeroTime + TimeSpan.FromMinutes(e.Row.Index * dataRowInformation.intervalMinutes);
        }
        else
        {
            // We are not the first column, check the rest of the columns....
            int dataPDFIDInfo = e.Column.Index - 1;

            // Find start row and end row for each column
            if (e.Row.Index <= dataRowInformation.lastRows[dataPDFIDInfo])
            {
                // Get row difference from close start row....
                double accurateIndex = (double)(e.Row.Index - dataRowInformation.firstRows[dataPDFIDInfo]) / (double)dataRowInformation.sampleIntervals[dataPDFIDInfo] * dataRowInformation.intervalMinutes;
                // Rows before the column's first sample give a negative index and stay empty.
                if (accurateIndex >= 0)
                {
                    var p = dataRowInformation.valuesBySensor[dataRowInformation.pdfIds[dataPDFIDInfo]][dataRowInformation.sensorIds[dataPDFIDInfo]][(int)accurateIndex];

                    string stateRetrievedFromSensor = string.Empty;
                    bool usingValue = StaticHelperMethods.GetValueOrSensorState(p, out stateRetrievedFromSensor);

                    if (usingValue)
                    {
                        // Check if user wants unit displayed
                        if (ApplicationSettingsProfile.Instance.ViewTableShowUnit)
                        {
                            stateRetrievedFromSensor = stateRetrievedFromSensor + DynamicProxyLoader.LookupString(30794) + dataRowInformation.unitStrings[dataPDFIDInfo];
                        }

                        // Apply correct color to cell
                        this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Appearance.BackColor = dataRowInformation.colorSelectors[dataPDFIDInfo].Invoke(p.Value);
                    }

                    if (ApplicationSettingsProfile.Instance.ViewTableShowValueFlags)
                    {
                        // Flags are appended whether a value or a state text is shown.
                        stateRetrievedFromSensor += StaticHelperMethods.FormatMeasurementValueFlagString(p);
                    }

                    e.Data = stateRetrievedFromSensor;

                    Size textSize = System.Windows.Forms.TextRenderer.MeasureText(stateRetrievedFromSensor, this.theTableUltraWinGrid.Font);
                    if (this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width < textSize.Width + 10)
                    {
                        this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width = textSize.Width + 10;
                    }
                }
            }
        }

        // Cache data
        e.CacheData = true;

        // Do a peek draw to conclude
        this.theTableUltraWinGrid.PerformLayout();
    }

    // Cell data for joined graphs
    private void DataSource_CellDataRequestedGeneralJoin(object sender, CellDataRequestedEventArgs e)
    {
        int? uniqueKey = null;

        // Check for the time column
        if (DynamicProxyLoader.LookupString(29396) == e.Column.Key)
        {
            // Row n is the first file's join start plus n intervals, independent of which file the
            // row belongs to.
            e.Data = this.dataRowInformationJoin.startTime + TimeSpan.FromMinutes(e.Row.Index * this.dataRowInformationJoin.intervalMinutes);
            return;
        }

        // Find the joined file the row belongs to
        int rowWithinFile = 0;
        for (int index = 0; index < this.dataRowInformationJoin.firstRows.Length; index++)
        {
            // Check for a gap between two files, filled by a manual entry
            if (this.dataRowInformationJoin.lastRows.Length > index + 1 && this.dataRowInformationJoin.firstRows[index + 1] - this.dataRowInformationJoin.lastRows[index] > 1 && e.Row.Index > this.dataRowInformationJoin.lastRows[index] && e.Row.Index < this.dataRowInformationJoin.firstRows[index + 1])
            {
                uniqueKey = this.dataRowInformationJoin.pdfIds[index] + ApplicationGlobals.ManualIDOffset;
                if (!this.model.MultiGraphManualEntryList.Contains(uniqueKey.Value))
                {
                    // An unregistered manual key leaves the row blank; the break stops the search
                    // because a gap row cannot also be inside a file.
                    uniqueKey = null;
                }
                break;
            }

            if (e.Row.Index >= this.dataRowInformationJoin.firstRows[index] && e.Row.Index <= this.dataRowInformationJoin.lastRows[index])
            {
                uniqueKey = this.dataRowInformationJoin.pdfIds[index];
                // One-based position inside the file; for example, row 10 in a file starting at
                // row 9 gives 2.
                rowWithinFile = e.Row.Index - this.dataRowInformationJoin.firstRows[index] + 1;
                break;
            }
        }

        // Check if we have an unique ID belonging to a data pdf (not a manual entry)
        if (uniqueKey.HasValue && uniqueKey.Value < ApplicationGlobals.ManualIDOffset)
        {
            ValueColumnKind cellType = ValueColumnKind.NoValue;

            // Get dataPDF based on the unique key
            var dataPDF = this.model.DataPDFDictionary[uniqueKey.Value];

            // Iterate over sensors until column header is found...
            uint sensorID = 0;
            string sensorUnit = string.Empty;
            ZoneColorSelector accessorMethod = null;

            foreach (var sensor in dataPDF.Configuration.ConfigurationSensorList)
            {
                // Check for matching temperature column
                if (e.Column.Key == DynamicProxyLoader.LookupString(29792) && sensor.Property == PropertyEnum.Temperature)
                {
                    // Sanity check
                    if (!this.model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, sensor.ID))
                    {
                        break;
                    }

                    // Set sensor ID
                    sensorID = sensor.ID;

                    // Save unit
                    sensorUnit = dataPDF.GetUnitString(sensor);

                    // Tag cell type as left axis value
                    cellType = ValueColumnKind.LeftAxisValue;

                    // Save delegate....
                    accessorMethod = new ZoneColorSelector(this.HandleTemperatureConversion);
                    break;
                }

                // Check for matching humidity column
                if (e.Column.Key == DynamicProxyLoader.LookupString(29803) && sensor.Property == PropertyEnum.Humidity)
                {
                    // Sanity check
                    if (!this.model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, sensor.ID))
                    {
                        break;
                    }

                    // Set sensor ID
                    sensorID = sensor.ID;

                    // Save unit
                    sensorUnit = dataPDF.GetUnitString(sensor);

                    // Tag cell type as right axis value
                    cellType = ValueColumnKind.RightAxisValue;

                    // Save delegate....
                    accessorMethod = new ZoneColorSelector(this.HandleHumidityConversion);
                    break;
                }

                // Check for file column
                if (e.Column.Key == DynamicProxyLoader.LookupString(30917))
                {
                    e.Data = string.Concat(DynamicProxyLoader.LookupString(29788), dataPDF.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture));
                }
            }

            // Sanity check
            if (cellType == ValueColumnKind.NoValue)
            {
                return;
            }

            // Calculate index speed
            double accurateIndex = rowWithinFile * this.dataRowInformationJoin.intervalMinutes / dataPDF.Configuration.LogInterval.TotalMinutes;
            if (accurateIndex < 0)
            {
                accurateIndex = 0;
            }
            else if ((accurateIndex % 1) == 0)
            {
                accurateIndex--;
            }

            // Rows past the end of the file's sample list stay empty instead of throwing.
            if ((int)accurateIndex >= this.dataRowInformationJoin.valuesBySensor[uniqueKey.Value][sensorID].Count)
            {
                return;
            }

            var dataPDFSensorListPoint = this.dataRowInformationJoin.valuesBySensor[uniqueKey.Value][sensorID][(int)accurateIndex];

            string stateRetrievedFromSensor = string.Empty;
            bool usingValue = StaticHelperMethods.GetValueOrSensorState(dataPDFSensorListPoint, out stateRetrievedFromSensor);

            if (usingValue)
            {
                // Check if user wants unit displayed
                if (ApplicationSettingsProfile.Instance.ViewTableShowUnit)
                {
                    stateRetrievedFromSensor = string.Concat(stateRetrievedFromSensor, DynamicProxyLoader.LookupString(30794), sensorUnit);
                }

                // Apply correct color to cell
                this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Appearance.BackColor = accessorMethod.Invoke(dataPDFSensorListPoint.Value);
            }

            if (ApplicationSettingsProfile.Instance.ViewTableShowValueFlags)
            {
                stateRetrievedFromSensor += StaticHelperMethods.FormatMeasurementValueFlagString(dataPDFSensorListPoint);
            }

            e.Data = stateRetrievedFromSensor;

            // Check if width is too small to display values
            Size textSize = System.Windows.Forms.TextRenderer.MeasureText(stateRetrievedFromSensor, this.theTableUltraWinGrid.Font);
            if (this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width < textSize.Width + 10)
            {
                // Automatically set column width
                this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width = textSize.Width + 10;
            }

            return;
        }

        // Nothing to show outside of files and manual entries
        if (!uniqueKey.HasValue)
        {
            return;
        }

        // It is a manual entry
        IDataManualEntryJoin dataPDFJoin = this.model.DataManualEntryListJoin[uniqueKey.Value];

        string manualEntryUnit = string.Empty;
        ZoneColorSelector manualEntryAccessorMethod = null;

        // Iterate over sensors...
        foreach (var sensor in dataPDFJoin.SensorData)
        {
            // Check if temperature
            if (e.Column.Key == DynamicProxyLoader.LookupString(29792) && sensor.SensorID == 1)
            {
                // Set the display values according to the manual entry
                manualEntryUnit = dataPDFJoin.GetUnitString(sensor.SensorID);

                // Save delegate....
                manualEntryAccessorMethod = new ZoneColorSelector(this.HandleTemperatureConversion);

                // Get string and return
                e.Data = this.GetTableStringWriteFlags(sensor, manualEntryUnit, manualEntryAccessorMethod, e);

                // Stop since we found matching column
                break;
            }

            // Check if humidity and set appropriate data
            if (e.Column.Key == DynamicProxyLoader.LookupString(29803) && sensor.SensorID == 2)
            {
                // Set the display values according to the manual entry
                manualEntryUnit = dataPDFJoin.GetUnitString(sensor.SensorID);

                // Save delegate....
                manualEntryAccessorMethod = new ZoneColorSelector(this.HandleHumidityConversion);

                // Get string and return
                e.Data = this.GetTableStringWriteFlags(sensor, manualEntryUnit, manualEntryAccessorMethod, e);

                // Stop since we found matching column
                break;
            }

            // Check for file column
            if (e.Column.Key == DynamicProxyLoader.LookupString(30917))
            {
                e.Data = string.Concat(DynamicProxyLoader.LookupString(29788), dataPDFJoin.UniqueID.ToString(DynamicProxyLoader.LookupString(32342), System.Globalization.CultureInfo.CurrentCulture));
            }
        }
    }

    // Cell data for graphs with elapsed time rows
    private void DataSource_CellDataRequestedTimeSpan(object sender, CellDataRequestedEventArgs e)
    {
        // Cache dataRowInformation locally
        ChartLayout dataRowInformation = this.dataRowInformation;

        if (DynamicProxyLoader.LookupString(29818) == e.Column.Key)
        {
            switch (ApplicationSettingsProfile.Instance.ChartXAxisTimeUnit)
            {
                case ChartXAxisTimeUnitEnum.Day:
                    // Elapsed minutes are (row + startOffset) × interval; for example, startOffset
                    // -1, interval 15 and row 5 give 60 minutes, shown as 60/1440 days with the
                    // configured format.
                    e.Data = (((double)(e.Row.Index + dataRowInformation.startOffset) * (double)dataRowInformation.intervalMinutes / 1440).ToString(DynamicProxyLoader.LookupString(30952), System.Globalization.CultureInfo.CurrentCulture) + DynamicProxyLoader.LookupString(30794) + ResourceApplication.UnitDay);
                    break;
                case ChartXAxisTimeUnitEnum.Hour:
                    e.Data = (((double)(e.Row.Index + dataRowInformation.startOffset) * (double)dataRowInformation.intervalMinutes / 60).ToString(DynamicProxyLoader.LookupString(30952), System.Globalization.CultureInfo.CurrentCulture) + DynamicProxyLoader.LookupString(30794) + ResourceApplication.UnitHour);
                    break;
                case ChartXAxisTimeUnitEnum.Minute:
                    // Integer minutes joined straight to the unit text; the Second case multiplies
                    // by 60, so 60 minutes shows as 3600.
                    e.Data = ((e.Row.Index + dataRowInformation.startOffset) * dataRowInformation.intervalMinutes + DynamicProxyLoader.LookupString(30794) + ResourceApplication.UnitMinute);
                    break;
                case ChartXAxisTimeUnitEnum.Second:
                    e.Data = ((e.Row.Index + dataRowInformation.startOffset) * dataRowInformation.intervalMinutes * 60 + DynamicProxyLoader.LookupString(30794) + ResourceApplication.UnitSecond);
                    break;
                default:
                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
            }
        }
        else
        {
            int dataPDFIDInfo = e.Column.Index - 1;

            if (e.Row.Index <= dataRowInformation.lastRows[dataPDFIDInfo])
            {
                // Calculate index speed
                double accurateIndex = (double)(e.Row.Index - dataRowInformation.firstRows[dataPDFIDInfo]) / (double)dataRowInformation.sampleIntervals[dataPDFIDInfo] * dataRowInformation.intervalMinutes;
                if (accurateIndex >= 0)
                {
                    var p = dataRowInformation.valuesBySensor[dataRowInformation.pdfIds[dataPDFIDInfo]][dataRowInformation.sensorIds[dataPDFIDInfo]][(int)accurateIndex];

                    string stateRetrievedFromSensor = string.Empty;
                    bool usingValue = StaticHelperMethods.GetValueOrSensorState(p, out stateRetrievedFromSensor);

                    if (usingValue)
                    {
                        // Check if user wants unit displayed
                        if (ApplicationSettingsProfile.Instance.ViewTableShowUnit)
                        {
                            stateRetrievedFromSensor = stateRetrievedFromSensor + DynamicProxyLoader.LookupString(30794) + dataRowInformation.unitStrings[dataPDFIDInfo];
                        }

                        // Apply correct color to cell
                        this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Appearance.BackColor = dataRowInformation.colorSelectors[dataPDFIDInfo].Invoke(p.Value);
                    }

                    if (ApplicationSettingsProfile.Instance.ViewTableShowValueFlags)
                    {
                        stateRetrievedFromSensor += StaticHelperMethods.FormatMeasurementValueFlagString(p);
                    }

                    e.Data = stateRetrievedFromSensor;

                    Size textSize = System.Windows.Forms.TextRenderer.MeasureText(stateRetrievedFromSensor, this.theTableUltraWinGrid.Font);
                    if (this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width < textSize.Width + 10)
                    {
                        this.theTableUltraWinGrid.Rows[e.Row.Index].Cells[e.Column.Index].Column.Width = textSize.Width + 10;
                    }
                }
            }
        }

        // Cache data
        e.CacheData = true;

        // Do a peek draw to conclude
        this.theTableUltraWinGrid.PerformLayout();
    }

    // Set scrolling behaviour of the grid
    private void HandleTableDataGridLayout(object sender, InitializeLayoutEventArgs e)
    {
        // Applied through InitializeLayout, which the grid raises when it is bound; it is attached
        // before binding in RebuildGrid for that reason.
        e.Layout.ScrollStyle = ScrollStyle.Immediate;
        e.Layout.ScrollBounds = ScrollBounds.ScrollToLastItem;
    }

    /// <summary>
    /// Despite its name, returns the number of row intervals from joinDateTimeMinimum to
    /// minimumTime, not minutes. A fractional count gets one added before truncation toward zero;
    /// for example, 10:00 to 12:05 with 15-minute rows gives 8.33, which becomes 9, while an exact
    /// 8 stays 8.
    /// </summary>
    private int CalculateNumberOfMinutes(DateTime minimumTime, DateTime joinDateTimeMinimum, int greatestCommonDivisor)
    {
        // Check min time
        TimeSpan nextMinimumTime = TimeSpan.FromTicks(minimumTime.Ticks);
        double minutes = (nextMinimumTime.TotalMinutes - TimeSpan.FromTicks(joinDateTimeMinimum.Ticks).TotalMinutes) / greatestCommonDivisor;
        if ((minutes % 1) != 0)
        {
            minutes = minutes + 1;
        }

        return (int)minutes;
    }

    // Color depending upon zone
    private Color HandleTemperatureConversion(Double value)
    {
        // Default colors
        Color returnColor = SystemColors.Window;

        foreach (var keyValuePair in this.temperatureDictionary)
        {
            if (value > keyValuePair.Key)
            {
                returnColor = keyValuePair.Value;
                break;
            }
        }

        return returnColor;
    }
    /// <summary>
    /// Same first-exceeded-threshold lookup as for temperature, over the humidity dictionary.
    /// </summary>
    private Color HandleHumidityConversion(Double value)
    {
        // Default colors
        Color returnColor = SystemColors.Window;

        foreach (var keyValuePair in this.humidityDictionary)
        {
            if (value > keyValuePair.Key)
            {
                returnColor = keyValuePair.Value;
                break;
            }
        }

        return returnColor;
    }

    #region Individual Overlay Dictionaries
    /// <summary>
    /// Rebuilds the temperature thresholds for Zones and MinMax alarm modes. Enabled zones are
    /// added in a fixed zone sequence with colors 0 to 6, followed by a catch-all at -1000. The
    /// thresholds of zones five, six and seven are lowered by 0.1, so with the strict &gt; test, a
    /// value equal to such a threshold (for example, 2.0 against key 1.9) still gets that zone's
    /// color. A duplicate threshold makes Add throw ArgumentException; that is logged, and the
    /// entries already added are kept.
    /// </summary>
    private void HandleAlarmTemperatureLimitIsolated(IAlarmHandlingSensor alarmHandlingSensor)
    {
        if (alarmHandlingSensor != null)
        {
            if (alarmHandlingSensor.AlarmMode == AlarmModeEnum.Zones ||
                alarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax)
            {
                try
                {
                    // Dictionary for threshold temperature and color
                    this.temperatureDictionary = new Dictionary<double, Color>();

                    // OBS: THIS DEPENDS ON CORRECT ENUM VALUES!
                    // Iterate over alarm handling sensor's zones...
                    var alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);
                    if (alarmHandlingSensorZone != null)
                    {
                        if (alarmHandlingSensorZone.ZoneEnabled == ZoneEnabledEnum.Enabled)
                        {
                            if (alarmHandlingSensorZone.Threshold != null)
                            {
                                this.temperatureDictionary.Add(alarmHandlingSensorZone.Threshold.Value, ApplicationSettingsProfile.Instance.AlarmZoneColors[0]);
                            }
                        }
                    }

                    // ... Zone two
                    alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);
                    if (alarmHandlingSensorZone != null)
                    {
                        if (alarmHandlingSensorZone.ZoneEnabled == ZoneEnabledEnum.Enabled)
                        {
                            if (alarmHandlingSensorZone.Threshold != null)
                            {
                                this.temperatureDictionary.Add(alarmHandlingSensorZone.Threshold.Value, ApplicationSettingsProfile.Instance.AlarmZoneColors[1]);
                            }
                        }
                    }

                    // ... Zone three
                    alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
                    if (alarmHandlingSensorZone != null)
                    {
                        if (alarmHandlingSensorZone.ZoneEnabled == ZoneEnabledEnum.Enabled)
                        {
                            if (alarmHandlingSensorZone.Threshold != null)
                            {
                                this.temperatureDictionary.Add(alarmHandlingSensorZone.Threshold.Value, ApplicationSettingsProfile.Instance.AlarmZoneColors[2]);
                            }
                        }
                    }

                    // ... Zone four
                    alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);
                    // A missing, disabled or threshold-less zone here is logged as an internal
                    // error but does not stop the rest of the setup.
                    if (alarmHandlingSensorZone != null && alarmHandlingSensorZone.ZoneEnabled == ZoneEnabledEnum.Enabled && alarmHandlingSensorZone.Threshold != null)
                    {
                        this.temperatureDictionary.Add(alarmHandlingSensorZone.Threshold.Value, ApplicationSettingsProfile.Instance.AlarmZoneColors[3]);
                    }
                    else
                    {
                        ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30072));
                    }

                    // ... Zone five
                    alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
                    if (alarmHandlingSensorZone != null && alarmHandlingSensorZone.ZoneEnabled == ZoneEnabledEnum.Enabled && alarmHandlingSensorZone.Threshold != null)
                    {
                        this.temperatureDictionary.Add(alarmHandlingSensorZone.Threshold.Value - 0.1, ApplicationSettingsProfile.Instance.AlarmZoneColors[4]);
                    }
                    else
                    {
                        ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(29976));
                    }

                    // ... Zone six
                    alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);
                    // Read up front because whether it exists decides which color index the
                    // catch-all entry gets.
                    var alarmHandlingSensorZoneStateConsecutiveAlarms = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);
                    if (alarmHandlingSensorZone != null && alarmHandlingSensorZone.ZoneEnabled == ZoneEnabledEnum.Enabled && alarmHandlingSensorZone.Threshold != null)
                    {
                        this.temperatureDictionary.Add(alarmHandlingSensorZone.Threshold.Value - 0.1, ApplicationSettingsProfile.Instance.AlarmZoneColors[5]);

                        if (alarmHandlingSensorZoneStateConsecutiveAlarms != null && alarmHandlingSensorZoneStateConsecutiveAlarms.ZoneEnabled == ZoneEnabledEnum.Enabled && alarmHandlingSensorZoneStateConsecutiveAlarms.Threshold != null)
                        {
                            this.temperatureDictionary.Add(alarmHandlingSensorZoneStateConsecutiveAlarms.Threshold.Value - 0.1, ApplicationSettingsProfile.Instance.AlarmZoneColors[6]);
                            // With zones six and seven both present, the catch-all gets color 7;
                            // with only six, color 6; with neither, color 5.
                            this.temperatureDictionary.Add(this.numberOfConsecutiveWhiteZones, ApplicationSettingsProfile.Instance.AlarmZoneColors[7]);
                        }
                        else
                        {
                            this.temperatureDictionary.Add(this.numberOfConsecutiveWhiteZones, ApplicationSettingsProfile.Instance.AlarmZoneColors[6]);
                        }
                    }
                    else
                    {
                        this.temperatureDictionary.Add(this.numberOfConsecutiveWhiteZones, ApplicationSettingsProfile.Instance.AlarmZoneColors[5]);
                    }
                }
                catch (ArgumentException exception)
                {
                    ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30136), exception);
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds the humidity thresholds; only Zones mode adds entries, and otherwise the dictionary
    /// stays empty, so every humidity cell gets the default color. Zone three maps to humidity
    /// color 0, zone five to color 1, and the -1000 catch-all to color 2; a missing zone is logged
    /// and skipped.
    /// </summary>
    private void HandleAlarmHumidityLimitIndividual(IAlarmHandlingSensor alarmHandlingSensor)
    {
        this.humidityDictionary = new Dictionary<double, Color>();
        if (alarmHandlingSensor != null)
        {
            if (alarmHandlingSensor.AlarmMode == AlarmModeEnum.Zones)
            {
                try
                {
                    // OBS: THIS DEPENDS ON CORRECT ENUM VALUES!
                    // Iterate over alarm handling sensor's zones...
                    // ... Zone four
                    IAlarmHandlingSensorZone alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
                    if (alarmHandlingSensorZone != null && alarmHandlingSensorZone.Threshold != null)
                    {
                        this.humidityDictionary.Add(alarmHandlingSensorZone.Threshold.Value, ApplicationSettingsProfile.Instance.AlarmZoneColorHumidity[0]);
                    }
                    else
                    {
                        ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(19031));
                    }

                    // ... Zone five
                    alarmHandlingSensorZone = alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
                    if (alarmHandlingSensorZone != null && alarmHandlingSensorZone.Threshold != null)
                    {
                        this.humidityDictionary.Add(alarmHandlingSensorZone.Threshold.Value, ApplicationSettingsProfile.Instance.AlarmZoneColorHumidity[1]);
                    }
                    else
                    {
                        ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(29976));
                    }

                    // Add white zone last in humidity dictionary
                    this.humidityDictionary.Add(this.numberOfConsecutiveWhiteZones, ApplicationSettingsProfile.Instance.AlarmZoneColorHumidity[2]);
                }
                catch (ArgumentException exception)
                {
                    ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30136), exception);
                }
            }
        }
    }

    #endregion Individual Overlay Dictionaries

    /// <summary>
    /// The single menu item copies the selected rows, which is why HandleClick shows the menu only
    /// when rows are selected.
    /// </summary>
    private void InitializeContextMenu()
    {
        this.contextMenu = new ContextMenu();

        MenuItem copySelectedRows = new MenuItem();
        copySelectedRows.Text = ResourceMenu.CopySelectedTableRows;
        copySelectedRows.Click += new EventHandler(this.HandleCopySelectedRowsClick);
        this.contextMenu.MenuItems.Add(copySelectedRows);
    }
    #endregion
    #region Private instance methods
    /// <summary>
    /// Builds the fixed part of the control: a horizontal split container whose top panel, fixed at
    /// 42 pixels, holds the range label and radio buttons, and whose bottom panel later receives
    /// the grid from RebuildGrid.
    /// </summary>
    private void InitializeComponents()
    {
        // Create range type label
        this.rangeTypeLabel = new Label();
        this.rangeTypeLabel.Text = ResourceMenu.TabViewTableShowTableRangeTypeLabel + DynamicProxyLoader.LookupString(29449);
        this.rangeTypeLabel.AutoSize = true;
        this.rangeTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.rangeTypeLabel.Anchor = AnchorStyles.Left;

        // Create radio buttons
        this.allDataRadioButton = new RadioButton();
        this.allDataRadioButton.Text = ResourceMenu.RadioButtonBottomTabTableRangeAllData;
        this.allDataRadioButton.Anchor = AnchorStyles.Left;
        this.allDataRadioButton.AutoSize = true;
        this.allDataRadioButton.Padding = new Padding(6, 0, 0, 0);

        this.currentViewRadioButton = new RadioButton();
        this.currentViewRadioButton.Text = ResourceMenu.RadioButtonBottomTabTableRangeCurrentView;
        this.currentViewRadioButton.Anchor = AnchorStyles.Left;
        this.currentViewRadioButton.AutoSize = true;
        this.currentViewRadioButton.Padding = new Padding(6, 0, 0, 0);

        this.cursorsRadioButton = new RadioButton();
        this.cursorsRadioButton.Text = ResourceMenu.RadioButtonBottomTabTableRangeCursors;
        this.cursorsRadioButton.Anchor = AnchorStyles.Left;
        this.cursorsRadioButton.AutoSize = true;
        this.cursorsRadioButton.Padding = new Padding(6, 0, 0, 0);

        // Check correct radio button
        this.CheckCorrectRadioButton();

        // Create table layout panel
        this.tabTablesBottomTabRangeTableLayoutPanel = new TableLayoutPanel();
        this.tabTablesBottomTabRangeTableLayoutPanel.AutoSize = true;

        this.tabTablesBottomTabRangeTableLayoutPanel.Margin = new Padding(0);
        this.tabTablesBottomTabRangeTableLayoutPanel.Dock = DockStyle.Fill;
        this.tabTablesBottomTabRangeTableLayoutPanel.Padding = new Padding(5, 0, 5, 0);
        this.tabTablesBottomTabRangeTableLayoutPanel.ColumnCount = 4;
        this.tabTablesBottomTabRangeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tabTablesBottomTabRangeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tabTablesBottomTabRangeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tabTablesBottomTabRangeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());

        this.tabTablesBottomTabRangeTableLayoutPanel.Controls.Add(this.rangeTypeLabel, 0, 0);
        this.tabTablesBottomTabRangeTableLayoutPanel.Controls.Add(this.allDataRadioButton, 1, 0);
        this.tabTablesBottomTabRangeTableLayoutPanel.Controls.Add(this.currentViewRadioButton, 2, 0);
        this.tabTablesBottomTabRangeTableLayoutPanel.Controls.Add(this.cursorsRadioButton, 2, 0);

        // Create table split container
        this.tabTablesBottomTabSplitContainer = new SplitContainer();
        this.tabTablesBottomTabSplitContainer.Orientation = Orientation.Horizontal;
        // Fixing Panel1 keeps the button strip's height when the control is resized; the grid's
        // panel takes all of the change.
        this.tabTablesBottomTabSplitContainer.FixedPanel = FixedPanel.Panel1;
        this.tabTablesBottomTabSplitContainer.SplitterDistance = 42;
        this.tabTablesBottomTabSplitContainer.IsSplitterFixed = true;
        this.tabTablesBottomTabSplitContainer.SplitterWidth = 1;
        this.tabTablesBottomTabSplitContainer.Dock = DockStyle.Fill;
        this.tabTablesBottomTabSplitContainer.Panel2.Padding = new Padding(8, 0, 8, 8);
        this.tabTablesBottomTabSplitContainer.Panel1.Controls.Add(tabTablesBottomTabRangeTableLayoutPanel);

        // Add as control
        this.Controls.Add(tabTablesBottomTabSplitContainer);
    }
    /// <summary>
    /// Checks the button for rangeType. The buttons share a parent, so checking one unchecks the
    /// others. After construction, any change of checked state raises CheckedChanged and runs the
    /// range handler. An unknown mode throws.
    /// </summary>
    private void CheckCorrectRadioButton()
    {
        switch (this.rangeType)
        {
            case RangeMode.AllData:
                {
                    this.allDataRadioButton.Checked = true;
                    break;
                }
            case RangeMode.CurrentView:
                {
                    this.currentViewRadioButton.Checked = true;
                    break;
                }
            case RangeMode.Cursors:
                {
                    this.cursorsRadioButton.Checked = true;
                    break;
                }
            default:
                {
                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                }
        }
    }
    #endregion Private instance methods
    #region Densely commented methods

    // Method for setting up colors in table for sensors and zones
    private void SetUpColors()
    {
        this.temperatureDictionary = new Dictionary<double, Color>();
        this.humidityDictionary = new Dictionary<double, Color>();

        if (ApplicationSettingsProfile.Instance.ViewTableShowZoneColors)
        {
            // Get current mode...
            switch (this.model.ThresholdMode)
            {
                case ThresholdModeEnum.Device:
                case ThresholdModeEnum.Global:
                    {
                        // Save alarm handling sensor...
                        IAlarmHandlingSensor alarmHandlingSensor = this.model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature);
                        if (alarmHandlingSensor != null)
                        {
                            switch (alarmHandlingSensor.AlarmMode)
                            {
                                case AlarmModeEnum.Off:
                                case AlarmModeEnum.Unknown:
                                    break;
                                case AlarmModeEnum.Zones:
                                case AlarmModeEnum.MinMax:
                                    // Both Zones and MinMax temperature modes produce zone colors;
                                    // Off and Unknown leave the dictionary empty.
                                    this.HandleAlarmTemperatureLimitIsolated(alarmHandlingSensor);
                                    break;
                                default:
                                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                            }
                        }

                        // Fetch humidity thresholds. Save alarm handling sensor...
                        IAlarmHandlingSensor alarmHandlingSensorHumidity = this.model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity);
                        if (alarmHandlingSensorHumidity != null)
                        {
                            switch (alarmHandlingSensorHumidity.AlarmMode)
                            {
                                case AlarmModeEnum.Zones:
                                    // Humidity zone colors are built only for Zones mode; MinMax
                                    // humidity produces no coloring.
                                    this.HandleAlarmHumidityLimitIndividual(alarmHandlingSensorHumidity);
                                    break;
                                case AlarmModeEnum.MinMax:
                                case AlarmModeEnum.Off:
                                case AlarmModeEnum.Unknown:
                                    break;
                                default:
                                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                            }
                        }
                    }
                    break;

                default:
                    throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
            }
        }

        // Unfortunately we need a big repaint (paint on top of spreadsheet caused rounded extra edges)...
        this.Refresh();
    }

    #endregion Densely commented methods
    #region Nested types
    /// <summary>
    /// Chooses between a DateTime first column (dated modes) and an elapsed-time text column
    /// (Overlay).
    /// </summary>
    private enum DataColumnKind : int
    {
        DateTimeColumn = 0,
        TimeSpanColumn = 1,
    }

    /// <summary>
    /// Records which sensor, if any, matched the requested column in the join handler; NoValue
    /// leaves the cell empty.
    /// </summary>
    private enum ValueColumnKind : int
    {
        NoValue = 0,
        LeftAxisValue = 1,
        RightAxisValue = 2,
    }

    /// <summary>
    /// Maps a measured value to a cell background color; implemented by the temperature and
    /// humidity zone lookups.
    /// </summary>
    private delegate Color ZoneColorSelector(double value);

    /// <summary>
    /// Time window for non-join layouts: all data, the chart's visible range, or the span between
    /// cursors.
    /// </summary>
    private enum RangeMode : int
    {
        AllData = 0,
        CurrentView = 1,
        Cursors = 2,
    }

    /// <summary>
    /// Row layout for the dated and overlay handlers; each array has one slot per value column,
    /// indexed by grid column index minus one.
    /// </summary>
    private struct ChartLayout
    {
        /// <summary>
        /// File ID to sensor ID to the sensor's samples in the chosen window; cells index these
        /// lists by sample position.
        /// </summary>
        public Dictionary<int, Dictionary<uint, List<MeasurementValue>>> valuesBySensor;
        /// <summary>
        /// Time of row 0; for the dated layout, row n is this plus n × intervalMinutes.
        /// </summary>
        public DateTime zeroTime;
        /// <summary>
        /// Row spacing in minutes, the GCD of the selected files' log intervals.
        /// </summary>
        public int intervalMinutes;
        /// <summary>
        /// First row holding a sample for each column; earlier rows of that column are empty.
        /// </summary>
        public int[] firstRows;
        /// <summary>
        /// Inclusive last row for each column; later rows of that column are empty.
        /// </summary>
        public int[] lastRows;
        /// <summary>
        /// The column's own log interval in minutes; its ratio to intervalMinutes says how many
        /// rows each sample covers.
        /// </summary>
        public int[] sampleIntervals;
        public int[] pdfIds;
        public uint[] sensorIds;
        public string[] unitStrings;
        public ZoneColorSelector[] colorSelectors;
        /// <summary>
        /// Number of virtual rows given to the data source: one past the largest last row.
        /// </summary>
        public int rowCount;
        /// <summary>
        /// Rows from startBase to row 0, possibly negative; added to the row index when elapsed
        /// time is shown.
        /// </summary>
        public int startOffset;
    }

    /// <summary>
    /// Row layout for joined files; the arrays are indexed by position among the selected files in
    /// join order.
    /// </summary>
    private struct JoinedLayout
    {
        public Dictionary<int, Dictionary<uint, List<MeasurementValue>>> valuesBySensor;
        public int intervalMinutes;
        /// <summary>
        /// Join start of the first file in join order; both the time column and every file's row
        /// placement count from it.
        /// </summary>
        public DateTime startTime;
        /// <summary>
        /// Last row index across the joined files; RebuildGrid shows lastIndex + 1 rows.
        /// </summary>
        public int lastIndex;
        public int[] firstRows;
        public int[] lastRows;
        public int[] pdfIds;
    }
    #endregion Nested types
}
