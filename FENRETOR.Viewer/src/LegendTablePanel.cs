/*
 * Shows the loaded files' series as rows of an Infragistics grid bound to a one-table DataSet.
 * Clicks on the rows become highlight, move, join-time and manual-value actions, which go to the
 * controller and to LegendChanged listeners. The constructor builds the controls, defines the grid
 * columns, lets a subclass add DataColumns, then applies cursor and mode column visibility.
 * RebuildTable refills the rows from the model. UpdateHighlighting restyles every row from the
 * shared highlight dictionary and the move and join targets, then hands that dictionary to the
 * controller. Column order, widths and hidden flags are saved to and restored from
 * ApplicationSettingsProfile.Instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using FENRETOR.Libero.DataConverter;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;

/// <summary>
/// Subclasses supply the DataTable's columns, the rows for each file or manual entry, the
/// cursor-position columns and how cursor values are written into a row. This base class owns the
/// layout, the grid events, the column settings and all highlight, move and join selection state.
/// </summary>
abstract class LegendTablePanel : UserControl
{
    /// <summary>
    /// Signature of LegendChanged. In this class the event args carry one of four
    /// ChartWorkspace.InteractionState values: None, JoinStart, JoinEnd or JoinMoveStart.
    /// </summary>
    internal delegate void LegendChangedHandler(object sender, LegendChangedEventArgs a);

    /// <summary>
    /// The mode (MultiGraphSetting), the cursor setting, the files and the join order are read from
    /// here. Nothing in this class writes to the model; every change goes through _controller.
    /// </summary>
    protected readonly IModel Model;
    /// <summary>
    /// All columns live in band 0 of this grid. Every method below reaches them through
    /// Bands[0].Columns, keyed by the ViewGlobals column names.
    /// </summary>
    public Infragistics.Win.UltraWinGrid.UltraGrid Grid;
    /// <summary>
    /// Shown on a right-click over a column header. Its one item opens the column chooser.
    /// </summary>
    private ContextMenu ListRightClickMenu;
    /// <summary>
    /// Shown on a right-click in the cell area, but only while rows are selected. Its one item
    /// copies the selected rows.
    /// </summary>
    private ContextMenu TableRightClickMenu;
    /// <summary>
    /// Column keys that the column chooser never offers and that the saved visibility never
    /// changes. Their Hidden state is set by the mode, the cursor setting or the subclass.
    /// </summary>
    private List<string> _hiddenColumnsIfSingle;
    /// <summary>
    /// Mode-dependent columns that UpdateColumnVisibility sets for every mode. In Realtime and
    /// Overlay they are also kept out of the chooser and out of the saved visibility.
    /// </summary>
    private List<string> _hiddenColumnsIfMulti;
    /// <summary>
    /// Holds the four buttons in one row. It sits in the fixed-height top panel of TableTabText.
    /// </summary>
    private TableLayoutPanel ButtonPanel;
    /// <summary>
    /// Splits the control into the fixed button strip at the top and the grid below.
    /// </summary>
    private SplitContainer TableTabText;
    private Button ButtonDeselectAll;
    private Button ButtonHightlightSelectedFileLeft;
    private Button ButtonHightlightSelectedFileRight;
    private Button ButtonExpandUnexpandLegend;
    /// <summary>
    /// Holds a single table named ProjectGobals.DataPDFTableName. RebuildTable clears its rows and
    /// the subclass's AddFileToTable refills them, while the schema stays fixed after construction.
    /// </summary>
    public DataSet Data;
    /// <summary>
    /// Maps a file unique ID to the sensor IDs highlighted for that file. The instance is created
    /// once in CreateTable and is only cleared or edited after that, never replaced.
    /// UpdateHighlighting hands this same instance to the controller on every call. Entries can
    /// outlive their rows until PruneHighlights runs.
    /// </summary>
    private Dictionary<int, List<uint>> _highlightedSeriesDict;
    /// <summary>
    /// Unique ID of the file picked through the Move button column, or null. UpdateHighlighting
    /// styles it as the target only while the mode is Overlay.
    /// </summary>
    private int? _overlayMoveID;
    /// <summary>
    /// Unique ID of the file picked through the end-time button column, or null. It is cleared
    /// whenever a first start target is picked.
    /// </summary>
    private int? _joinEndID;
    /// <summary>
    /// Unique ID of the file picked through the start-time button column, or null. It is cleared
    /// whenever a first end target is picked.
    /// </summary>
    private int? _joinStartID;
    /// <summary>
    /// File ID and sensor ID of the row whose manual value dialog is open. Both are set just before
    /// the dialog is shown and reset to null right after it closes, so outside that window they are
    /// null.
    /// </summary>
    private int? _manualJoinedPointsUniqueID;
    private uint? _manualJoinedPointsSensorID;
    /// <summary>
    /// X of the last left press on or inside a column header, or null. MouseUp compares it with the
    /// release X to decide whether the widths are saved.
    /// </summary>
    private int? _mouseX;
    /// <summary>
    /// Receives every user change from this panel: colours, join times, join order moves, manual
    /// values and the highlight dictionary.
    /// </summary>
    readonly IController _controller;
    /// <summary>
    /// Used only to turn a cursor position into a chart timestamp and a point X for the cursor
    /// columns.
    /// </summary>
    readonly ChartWorkspace _chartWorkspace;

    // ----------------------------- //
    // ----- Constructor --------- //
    // ----------------------------- //
    internal LegendTablePanel(IModel model, IController controller, ChartWorkspace chartWorkspace)
    {
        // The fields are assigned first because every method called below reads Model.
        this.Model = model;
        this._controller = controller;
        this._chartWorkspace = chartWorkspace;

        // CreateTable must come first. It creates this.Grid and the buttons that
        // MakeDataTableVisible configures and fills. It also calls UpdateEditJoinButtons, which
        // reads Model.
        this.CreateTable();
        // Defines the grid columns, binds Data, lets the subclass add its DataColumns, then
        // restores the saved visibility, order and widths. The abstract members called from here
        // run while this base constructor runs, before the body of any derived constructor.
        // Overrides therefore cannot rely on state that a derived constructor sets.
        this.MakeDataTableVisible();
        // Builds the row copy menu. The header menu was built earlier, inside
        // MakeDataTableVisible.
        this.SetContextMenus();
        // Cursor visibility is set before the mode visibility, so the mode settings win for
        // columns that both touch.
        this.ApplyCursorColumnVisibility();
        // No rows exist after construction. The table stays empty until a caller runs RebuildTable
        // or ResetLayoutAndTable.
        this.UpdateColumnVisibility();
    }

    // ----------------------------- //
    // ----- Internal Members------ //
    // ----------------------------- //

    internal event LegendChangedHandler LegendChanged;

    /// <summary>
    /// Returns the Move target's unique ID, or null when no file is picked.
    /// </summary>
    internal int? SelectedOverlayIndex
    {
        get { return _overlayMoveID; }
    }
    /// <summary>
    /// Unique ID of the file whose start time is being picked on the chart, or null when no start
    /// target is set.
    /// </summary>
    internal int? SelectedStartJoinIndex
    {
        get { return _joinStartID; }
    }
    /// <summary>
    /// Unique ID of the file whose end time is being picked on the chart, or null when no end
    /// target is set.
    /// </summary>
    internal int? SelectedEndJoinIndex
    {
        get { return _joinEndID; }
    }

    /// <summary>
    /// Receives band 0's columns from ApplyCursorColumnVisibility. The cursor value and transit
    /// columns start hidden in MakeDataTableVisible, so they stay hidden unless an override shows
    /// them.
    /// </summary>
    internal abstract void SetCursorColumnVisibility(ColumnsCollection fileTableColumns);

    /// <summary>
    /// Receives every DataColumn created in MakeDataTableVisible, each named after its grid column
    /// key. The table joins Data only after this returns, so a column not added here is missing
    /// from the bound schema. The unique ID and sensor ID columns must be added as Int32 and
    /// UInt32, because every row reader in this class unboxes those two cells with exact casts.
    /// </summary>
    protected abstract void AddColumnsToTable(DataTable table, DataColumn columnColor, DataColumn columnYAxisLeftRight, DataColumn columnUniqueID, DataColumn columnSensorID, DataColumn columnFileName, DataColumn columnReportTitle, DataColumn columnUnit, DataColumn columnStartTime, DataColumn columnEndTime, DataColumn columnManVal, DataColumn columnManCom, DataColumn columnLeftCursorValue, DataColumn columnLeftTransit, DataColumn columnRightCursorValue, DataColumn columnRightTransit, DataColumn columnReportFileName, DataColumn columnReportNo, DataColumn columnLoggerID, DataColumn columnInfoLine1, DataColumn columnInfoLine2, DataColumn columnInfoLine3, DataColumn columnInfoLine4, DataColumn columnInfoLine5, DataColumn columnInfoLine6, DataColumn columnInfoLine7, DataColumn columnInfoLine8, DataColumn columnInfoField1, DataColumn columnInfoField2, DataColumn columnInfoField3, DataColumn columnInfoField4, DataColumn columnInfoField5, DataColumn columnInfoField6, DataColumn columnInfoField7, DataColumn columnInfoField8, DataColumn columnHiddenInfoLine1, DataColumn columnHiddenInfoLine2, DataColumn columnLmReportTitle, DataColumn columnLmReportFileName, DataColumn columnLmInfoLine1, DataColumn columnLmInfoLine2, DataColumn columnLmInfoLine3, DataColumn columnLmInfoLine4, DataColumn columnLmInfoLine5, DataColumn columnLmInfoLine6, DataColumn columnLmInfoLine7, DataColumn columnLmInfoLine8, DataColumn columnLmInfoField1, DataColumn columnLmInfoField2, DataColumn columnLmInfoField3, DataColumn columnLmInfoField4, DataColumn columnLmInfoField5, DataColumn columnLmInfoField6, DataColumn columnLmInfoField7, DataColumn columnLmInfoField8, DataColumn columnLmHiddenInfoLine1, DataColumn columnLmHiddenInfoLine2, DataColumn columnLmCustomLine1, DataColumn columnLmCustomLine2, DataColumn columnLmCustomLine3, DataColumn columnLmCustomLine4, DataColumn columnLmCustomLine5, DataColumn columnLmCustomLine6, DataColumn columnLmCustomLine7, DataColumn columnLmCustomLine8, DataColumn columnLmCustomLine9, DataColumn columnLmCustomLine10, DataColumn columnLmCustomLine11, DataColumn columnLmCustomLine12, DataColumn columnLmCustomLine13, DataColumn columnLmCustomLine14, DataColumn columnLmCustomLine15, DataColumn columnLmCustomLine16, DataColumn columnLmCustomLine17, DataColumn columnLmCustomLine18, DataColumn columnLmCustomLine19, DataColumn columnLmCustomLine20);

    /// <summary>
    /// Called once while the columns are defined, right after the left cursor transit column.
    /// Columns added here sit just before the right cursor value column in the creation order.
    /// </summary>
    protected abstract void AddRightCursorXValueColumns(ColumnsCollection fileTableColumns);

    /// <summary>
    /// Called once while the columns are defined, right after the comment column. Columns added
    /// here sit just before the left cursor value column in the creation order.
    /// </summary>
    protected abstract void AddLeftCursorXValueColumns(ColumnsCollection fileTableColumns);

    /// <summary>
    /// Adds the rows of one file to dataSetFiles. RebuildTable calls it once per file selected for
    /// the current zoom, after clearing Data. Each row needs the file's unique ID and a sensor ID,
    /// because highlighting, clicks and cursor updates key on both.
    /// </summary>
    protected abstract void AddFileToTable(IDataPDF dataPDF, DataSet dataSetFiles);

    /// <summary>
    /// Adds the rows of one manual-entry join item. In this class it is called only from the
    /// JoinNow branch of RebuildTable, right after the row of the file it belongs to.
    /// </summary>
    protected abstract void AddFileToTable(IDataManualEntryJoin dataManual, DataSet dataSetFiles);

    /// <summary>
    /// Clears one side of one row's cursor data. isLeft picks the left or the right cursor columns.
    /// It is called whenever a cursor lookup fails and whenever a side is switched off.
    /// </summary>
    protected abstract void SetCursorDataNullToRow(DataRow dr, bool isLeft);

    /// <summary>
    /// Writes one side of one row's cursor data. dataCoordXPointBefore comes from
    /// ChartWorkspace.TryGetChartPoint and rawValuesDataPoint from Model.GetRawValuesPoint, both
    /// looked up for the same cursor position.
    /// </summary>
    protected abstract void SetCursorDataToRow(DataRow dr, bool isLeft, double dataCoordXPointBefore, MeasurementValue rawValuesDataPoint);

    /// <summary>
    /// Update the table view in case that relevant files has been changed.
    /// </summary>
    internal void RebuildTable()
    {
        // Clear removes the rows of every table but keeps the schema, so the grid columns stay
        // bound.
        this.Data.Clear();
        // In EditJoin mode the rows follow Model.MultiGraphJoinOrderList, so the table shows the
        // join order. In every other mode they follow the enumeration order of DataPDFDictionary,
        // and manual entries are never added.
        if (Model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
        {
            foreach (var uniqueID in Model.MultiGraphJoinOrderList)
            {
                // Every ID in the join order list is expected to be a key of DataPDFDictionary.
                // The indexer throws for an ID that is not a key.
                IDataPDF dataPDF = Model.DataPDFDictionary[uniqueID];
                // A file not selected for the current zoom is skipped, and so are its manual-entry
                // rows, because the manual-entry check sits inside this if.
                if (Model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                {
                    this.AddFileToTable(dataPDF, Data);

                    // Manual-entry rows for a joined file are keyed by the file's unique ID plus
                    // 1000. For example, file 5 looks up key 1005. Each such row is placed right
                    // after its file, so the join order of the table is kept.
                    int joinedUniqueID = uniqueID + 1000;
                    if (Model.MultiGraphManualEntryList.Contains(joinedUniqueID)) //check if joined file contain Manual Entries
                    {
                        // DataManualEntryListJoin is indexed with the same offset key. A key in
                        // MultiGraphManualEntryList that is not in this dictionary makes the
                        // indexer throw KeyNotFoundException.
                        AddFileToTable(Model.DataManualEntryListJoin[joinedUniqueID], Data);
                    }
                }
            }
        }
        else
        {
            // Rows appear in the dictionary's enumeration order, which is not a sorted order. The
            // grid's header sort, allowed outside JoinNow, can reorder them on screen.
            foreach (var dataPDF in Model.DataPDFDictionary.Values)
            {
                if (Model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                {
                    this.AddFileToTable(dataPDF, Data);
                }
            }
        }
        // The active row is cleared because the rows it pointed to have just been replaced.
        // Highlighting is then reapplied from _highlightedSeriesDict, which outlives the rebuild.
        this.Grid.ActiveRow = null;
        UpdateHighlighting();
    }

    /// <summary>
    /// Reapplies only the cursor column visibility. Rows, the mode columns and the saved user
    /// visibility are left untouched.
    /// </summary>
    internal void ApplyCursorColumnVisibility()
    {
        SetCursorColumnVisibility(this.Grid.DisplayLayout.Bands[0].Columns);
    }

    /// <summary>
    /// Columns are updated before the table is rebuilt, so the new rows show in the layout of the
    /// new mode.
    /// </summary>
    internal void ResetLayoutAndTable()
    {
        this.UpdateColumnVisibility();
        // Sets whether a header click sorts or selects. This must match the mode before the rows
        // arrive, so JoinNow rows are not shown in a sorted order.
        this.ChangeGridEditMode();
        this.RebuildTable();
    }

    /// <summary>
    /// Removes highlights for files that are gone or not selected for the current zoom, and for
    /// sensors not selected for the current zoom. Removals are first collected in lists because
    /// removing from the dictionary, or from a list, while it is being enumerated throws.
    /// </summary>
    internal void PruneHighlights()
    {
        // Example: with {5:[1,2], 7:[3]}, file 7 no longer loaded and sensor 2 of file 5 not
        // selected, this collects 7 and (5,2). The result is {5:[1]}. Had sensor 1 also been
        // dropped, key 5 would stay with an empty list.
        List<int> filesToRemove = new List<int>();
        List<KeyValuePair<int, uint>> sensorsToRemove = new List<KeyValuePair<int, uint>>();
        // Read-only pass over the dictionary. Nothing is removed until both lists are complete.
        foreach (KeyValuePair<int, List<uint>> entry in this._highlightedSeriesDict)
        {
            // A file that fails the check loses all its highlights at once, so its sensors are not
            // looked at one by one.
            if (!Model.DataPDFDictionary.ContainsKey(entry.Key) || !Model.GetIsSelectedForCurrentZoom(entry.Key))
            {
                if (!filesToRemove.Contains(entry.Key))
                {
                    filesToRemove.Add(entry.Key);
                }
                continue;
            }
            // Reached only for files that are still loaded and selected, so each sensor is checked
            // against the zoom selection one by one.
            foreach (uint sensorID in entry.Value)
            {
                // A sensor still selected for the current zoom keeps its highlight.
                if (Model.GetIsSelectedSensorForCurrentZoom(entry.Key, sensorID))
                    continue;
                KeyValuePair<int, uint> sensor = new KeyValuePair<int, uint>(entry.Key, sensorID);
                if (!sensorsToRemove.Contains(sensor))
                {
                    sensorsToRemove.Add(sensor);
                }
            }
        }
        // File removals run first. A sensor pair whose file key is gone here is then skipped by
        // the check below.
        foreach (int uniqueID in filesToRemove)
        {
            this._highlightedSeriesDict.Remove(uniqueID);
        }
        foreach (KeyValuePair<int, uint> sensor in sensorsToRemove)
        {
            // This check guards against a sensor whose file entry was already removed in the loop
            // above.
            if (this._highlightedSeriesDict.ContainsKey(sensor.Key) && this._highlightedSeriesDict[sensor.Key].Contains(sensor.Value))
            {
                this._highlightedSeriesDict[sensor.Key].Remove(sensor.Value);
            }
        }
    }

    /// <summary>
    /// Drops the Move target and restyles the rows, but raises no LegendChanged event. The Move
    /// column click, which can also drop the target, does raise None.
    /// </summary>
    internal void ClearOverlaySelection()
    {
        this._overlayMoveID = null;
        this.UpdateHighlighting();
    }

    /// <summary>
    /// Clears both the start and the end target, and returns the chart to no interaction, before
    /// the styles are redrawn.
    /// </summary>
    internal void ClearJoinSelections()
    {
        this._joinEndID = null;
        this._joinStartID = null;
        // Listeners are told None before the restyle, so they leave any start or end picking
        // state.
        this.ModeChanged(ChartWorkspace.InteractionState.None);
        this.UpdateHighlighting();
    }

    #region TabTextCursor
    /// <summary>
    /// NoCursor blanks both cursor columns, and OneCursor blanks the right one. A null cursor
    /// position leaves that side's earlier values in place. A setting not in the switch changes
    /// nothing.
    /// </summary>
    internal void UpdateCursorRows(double? cursorPointLeft, double? cursorPointRight)
    {
        switch (this.Model.ShowCursorSetting)
        {
            case ShowCursorSettingEnum.NoCursor:
                SetCursorDataNullToTheRows(true);
                SetCursorDataNullToTheRows(false);
                break;
            case ShowCursorSettingEnum.OneCursor:
                // In OneCursor the right side is blanked on every call, even when cursorPointRight
                // has a value.
                if (cursorPointLeft.HasValue)
                {
                    UpdateCursorRowValues(cursorPointLeft.Value, true);
                }
                SetCursorDataNullToTheRows(false);
                break;
            // Each side is refreshed on its own. For example, (12.5, null) rewrites the left
            // columns and leaves the right columns as last written.
            case ShowCursorSettingEnum.TwoCursors:
                if (cursorPointLeft.HasValue)
                {
                    UpdateCursorRowValues(cursorPointLeft.Value, true);
                }
                if (cursorPointRight.HasValue)
                {
                    UpdateCursorRowValues(cursorPointRight.Value, false);
                }
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// A row gets cursor data only when both the chart point and the raw value are found at the
    /// cursor position. Otherwise that side is set to null, so stale values are never shown for a
    /// series.
    /// </summary>
    internal void UpdateCursorRowValues(double cursorPoint, bool isLeft)
    {
        // Works on the DataTable rows, not the grid rows. Every row is updated whatever the grid's
        // sort or filter, and the Tables indexer resolves the table by its name.
        DataTable dataPDFtable = this.Data.Tables[ProjectGobals.DataPDFTableName];
        foreach (DataRow dr in dataPDFtable.Rows)
        {
            // The unboxing casts need the cell types to match the table columns exactly, Int32 and
            // UInt32. A different type throws InvalidCastException.
            int uniqueID = (int)dr[ViewGlobals.TBVColumnNameUniqueID];
            uint sensorID = (uint)dr[ViewGlobals.TBVColumnNameSensorID];

            DateTime cursorValueTimeStamp = DateTime.MinValue;
            double dataCoordXPointBefore = 0d;
            MeasurementValue rawValuesDataPoint;
            // TryGetChartPoint fills cursorValueTimeStamp and dataCoordXPointBefore for this
            // series at the cursor position. The && short-circuits, so GetRawValuesPoint runs only
            // when that first lookup succeeds, and then with the timestamp it gave.
            if (_chartWorkspace.TryGetChartPoint(uniqueID, sensorID, cursorPoint, out cursorValueTimeStamp, out dataCoordXPointBefore) &&
                Model.GetRawValuesPoint(uniqueID, sensorID, cursorValueTimeStamp, out rawValuesDataPoint))
            {
                // continue skips the null write below, so each row gets exactly one of the two
                // writes per call.
                this.SetCursorDataToRow(dr, isLeft, dataCoordXPointBefore, rawValuesDataPoint);
                continue;
            }
            this.SetCursorDataNullToRow(dr, isLeft);
        }
    }

    /// <summary>
    /// Blanks one side on every DataTable row, whatever data a series has at the cursor. It is used
    /// when the cursor setting turns that side off.
    /// </summary>
    void SetCursorDataNullToTheRows(bool isLeft)
    {
        DataTable dataPDFtable = this.Data.Tables[ProjectGobals.DataPDFTableName];
        foreach (DataRow dr in dataPDFtable.Rows)
        {
            SetCursorDataNullToRow(dr, isLeft);
        }
    }
    #endregion

    // ----------------------------- //
    // ----- private Methods ------ //
    // ----------------------------- //
    #region Create Objects
    void CreateTable()
    {
        // The grid is created first because the later setup and the events bind to it.
        this.Grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
        // TableTabText is the only direct child control of this panel. Everything else is nested
        // inside its two panels.
        this.TableTabText = new SplitContainer();
        this.ButtonDeselectAll = new Button();
        // Unhighlight-all button. OnResetColorClicked empties the highlight dictionary and clears
        // the row selection.
        this.ButtonDeselectAll.Click += new EventHandler(this.OnResetColorClicked);
        this.ButtonHightlightSelectedFileLeft = new Button();
        // Left-axis highlight button. HighlightAllOnAxis(true) replaces the highlight set with the
        // left-axis series.
        this.ButtonHightlightSelectedFileLeft.Click += new EventHandler(this.ButtonHightlightSelectedFileLeft_ButtonClick);
        this.ButtonHightlightSelectedFileRight = new Button();
        // Right-axis highlight button. HighlightAllOnAxis(false) replaces the highlight set with
        // the right-axis series.
        this.ButtonHightlightSelectedFileRight.Click += new EventHandler(this.ButtonHightlightSelectedFileRight_ButtonClick);
        this.ButtonExpandUnexpandLegend = new Button();
        // Toggle button. Its handler asks the controller to switch between JoinEdit and JoinNow.
        this.ButtonExpandUnexpandLegend.Click += new EventHandler(this.ButtonExpandUnexpandLegend_Click);
        // Created before MakeDataTableVisible and before any handler can run. Clicks, RebuildTable
        // and UpdateHighlighting all read it without a null check.
        this._highlightedSeriesDict = new Dictionary<int, List<uint>>();
        //one col sections are necessary in case that their are no more sections defined in the grid (otherwise the last define section would scroll in the empty space)
        this.Grid.DisplayLayout.MaxColScrollRegions = 1;
        this.Grid.DisplayLayout.MaxRowScrollRegions = 1;
        // The grid fills whichever panel holds it. The final panel is Panel2 of TableTabText.
        this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
        // The grid is first placed in Panel1 and is moved to Panel2 at the end of this method. A
        // control can have only one parent, so the second Add takes it out of Panel1.
        this.TableTabText.Panel1.Controls.Add(this.Grid);

        // The four buttons share the same setup: left anchor, header back colour, a minimum of 120
        // by 24 pixels and AutoSize, so longer text widens a button instead of clipping it.
        this.ButtonDeselectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ButtonDeselectAll.BackColor = ViewGlobals.BottomTabHeaderButtonBackColor;
        this.ButtonDeselectAll.MinimumSize = new Size(120, 24);
        this.ButtonDeselectAll.Text = ResourceMenu.ButtonViewChartLegendUnhighlightAll;
        this.ButtonDeselectAll.TextImageRelation = TextImageRelation.ImageBeforeText;
        // The unhighlight button shows the off image and the two axis buttons the on image,
        // matching the images the highlight column uses per row.
        this.ButtonDeselectAll.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOff;
        this.ButtonDeselectAll.AutoSize = true;

        this.ButtonHightlightSelectedFileLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ButtonHightlightSelectedFileLeft.BackColor = ViewGlobals.BottomTabHeaderButtonBackColor;
        this.ButtonHightlightSelectedFileLeft.MinimumSize = new Size(120, 24);
        this.ButtonHightlightSelectedFileLeft.Text = ResourceMenu.ButtonViewChartLegendHighlightAllYAxisLeft;
        this.ButtonHightlightSelectedFileLeft.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.ButtonHightlightSelectedFileLeft.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOn;
        this.ButtonHightlightSelectedFileLeft.AutoSize = true;

        this.ButtonHightlightSelectedFileRight.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ButtonHightlightSelectedFileRight.BackColor = ViewGlobals.BottomTabHeaderButtonBackColor;
        this.ButtonHightlightSelectedFileRight.MinimumSize = new Size(120, 24);
        this.ButtonHightlightSelectedFileRight.Text = ResourceMenu.ButtonViewChartLegendHighlightAllYAxisRight;
        this.ButtonHightlightSelectedFileRight.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.ButtonHightlightSelectedFileRight.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOn;
        this.ButtonHightlightSelectedFileRight.AutoSize = true;

        // No Text or Image is set in this block. UpdateEditJoinButtons sets both when the mode is
        // JoinEdit or JoinNow.
        this.ButtonExpandUnexpandLegend.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.ButtonExpandUnexpandLegend.BackColor = ViewGlobals.BottomTabHeaderButtonBackColor;
        this.ButtonExpandUnexpandLegend.MinimumSize = new Size(120, 24);
        this.ButtonExpandUnexpandLegend.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.ButtonExpandUnexpandLegend.AutoSize = true;
        // The toggle button's image and text depend on the current mode. Any mode other than
        // EditLSetOnly or EditJoin leaves them unset.
        this.UpdateEditJoinButtons();

        // One row with four cells, in order: unhighlight all, left axis, right axis, join toggle.
        // AutoSize lets the row follow the buttons' sizes.
        this.ButtonPanel = new TableLayoutPanel();
        this.ButtonPanel.AutoSize = true;
        this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        // Only left and right padding of 5 pixels keeps the buttons off the edges. The top and
        // bottom are set by the splitter's fixed height.
        this.ButtonPanel.Padding = new Padding(5, 0, 5, 0);
        this.ButtonPanel.ColumnCount = 4;
        this.ButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.ButtonPanel.Controls.Add(this.ButtonDeselectAll, 0, 0);
        this.ButtonPanel.Controls.Add(this.ButtonHightlightSelectedFileLeft, 1, 0);
        this.ButtonPanel.Controls.Add(this.ButtonHightlightSelectedFileRight, 2, 0);
        this.ButtonPanel.Controls.Add(this.ButtonExpandUnexpandLegend, 3, 0);

        // Horizontal orientation puts Panel1 above Panel2, so the button strip is on top and the
        // grid below.
        this.TableTabText.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // Panel1, which holds the buttons, keeps a fixed height of 42 pixels that the user cannot
        // drag, and the grid fills the rest.
        this.TableTabText.FixedPanel = FixedPanel.Panel1;
        this.TableTabText.SplitterDistance = 42;
        this.TableTabText.IsSplitterFixed = true;
        this.TableTabText.SplitterWidth = 1;
        this.TableTabText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TableTabText.Panel1.Controls.Add(this.ButtonPanel);
        // The grid is inset by 8 pixels on the left, right and bottom, and not at the top, where
        // the button strip sits.
        this.TableTabText.Panel2.Padding = new Padding(8, 0, 8, 8);
        this.TableTabText.Panel2.Controls.Add(this.Grid);
        // Adding TableTabText to this UserControl makes the whole layout part of the panel. It
        // docks to fill the control.
        this.Controls.Add(this.TableTabText);
    }

    /// <summary>
    /// Only real moves are saved. Other position changes, such as hiding a column, leave the saved
    /// order as it is.
    /// </summary>
    void OnAfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
    {
        if (e.PosChanged == PosChanged.Moved)
        {
            this.SaveCurrentColumnOrder();
        }
    }

    /// <summary>
    /// The key is the visible position, so two columns reported at the same position would make Add
    /// throw on the duplicate key.
    /// </summary>
    void SaveCurrentColumnOrder()
    {
        var colOrder = new SerializableDictionary<int, string>();
        // Hidden columns are saved too, at their current visible positions, so a later show keeps
        // their place.
        foreach (var col in this.Grid.DisplayLayout.Bands[0].Columns)
        {
            colOrder.Add(col.Header.VisiblePosition, col.Key);
        }
        // The stored dictionary is replaced as a whole. Positions saved earlier for keys not in
        // the grid now are dropped.
        ApplicationSettingsProfile.Instance.ViewLegendColumnOrder = colOrder;
    }

    /// <summary>
    /// The saved order is applied in increasing position so that each column is placed after the
    /// ones before it. Columns that no longer exist are skipped.
    /// </summary>
    void UpdateColumnOrder()
    {
        // Copying into a SortedDictionary orders the entries by position. For example, {3:"B",
        // 0:"A"} is applied as A at position 0 first, then B at position 3.
        SortedDictionary<int, string> sortedOrder = new SortedDictionary<int, string>();
        foreach (KeyValuePair<int, string> order in ApplicationSettingsProfile.Instance.ViewLegendColumnOrder)
        {
            // The source is itself a dictionary keyed by position, so no duplicate key can reach
            // this Add.
            sortedOrder.Add(order.Key, order.Value);
        }
        foreach (KeyValuePair<int, string> order in sortedOrder)
        {
            // Saved keys for columns that no longer exist are skipped, so an old settings profile
            // does not throw here.
            if (!this.Grid.DisplayLayout.Bands[0].Columns.Exists(order.Value))
                continue;
            this.Grid.DisplayLayout.Bands[0].Columns[order.Value].Header.VisiblePosition = order.Key;
        }
    }

    /// <summary>
    /// Every column is saved, hidden ones included, so their widths are kept for when they are
    /// shown again.
    /// </summary>
    void SaveColumnWidth()
    {
        // Maps column key to width in pixels for every column in band 0.
        var dict = new SerializableDictionary<string, int>();
        foreach (UltraGridColumn col in this.Grid.DisplayLayout.Bands[0].Columns)
        {
            // Column keys are unique in the band, so this Add never meets a duplicate key.
            dict.Add(col.Key, col.Width);
        }
        // The stored dictionary is replaced as a whole each time any width is saved.
        ApplicationSettingsProfile.Instance.ViewLegendColumnsWidth = dict;
    }

    void UpdateColumnWidth()
    {
        // Widths are independent of each other, so the saved dictionary's order does not matter
        // here.
        foreach (KeyValuePair<string, int> pair in ApplicationSettingsProfile.Instance.ViewLegendColumnsWidth)
        {
            // Saved keys for columns no longer in the band are ignored.
            if (!this.Grid.DisplayLayout.Bands[0].Columns.Exists(pair.Key))
                continue;
            this.Grid.DisplayLayout.Bands[0].Columns[pair.Key].Width = pair.Value;
        }
    }

    /// <summary>
    /// Columns in _hiddenColumnsIfSingle are never changed by the user setting. Columns in
    /// _hiddenColumnsIfMulti are left alone in None and Preview modes, because
    /// UpdateColumnVisibility controls them there.
    /// </summary>
    void ApplySavedColumnVisibility()
    {
        // Runs over every column. It is called during construction and again after the column
        // chooser closes with OK.
        foreach (UltraGridColumn col in this.Grid.DisplayLayout.Bands[0].Columns)
        {
            if (this._hiddenColumnsIfSingle.Contains(col.Key))
                continue;
            if (this._hiddenColumnsIfMulti.Contains(col.Key) &&
                (this.Model.MultiGraphSetting == MultiGraphSettingEnum.Realtime || this.Model.MultiGraphSetting == MultiGraphSettingEnum.Overlay))
                continue;
            // Maps a column key to true when the user hid that column through the chooser, and to
            // false when the user showed it again.
            var hiddenColumns = ApplicationSettingsProfile.Instance.ViewLegendHiddenColumns;
            // A column missing from the settings dictionary is shown.
            col.Hidden = hiddenColumns.ContainsKey(col.Key) && hiddenColumns[col.Key];
        }
    }

    /// <summary>
    /// Creat the data for the table
    /// </summary>
    void MakeDataTableVisible()
    {
        // These columns are kept out of the column-chooser dialog and out of the saved visibility,
        // because the mode or the cursor setting controls them.
        this._hiddenColumnsIfSingle = new List<string>
        {
            ViewGlobals.TBVColumnNameMove,
            ViewGlobals.TBVColumnNameUp,
            ViewGlobals.TBVColumnNameDown,
            ViewGlobals.TBVColumnNameHighlight,
            ViewGlobals.TBVColumnNameUniqueID,
            ViewGlobals.TBVColumnNameColor,
            ViewGlobals.TBVColumnNameSensorID,
            DynamicProxyLoader.LookupString(31098),
            DynamicProxyLoader.LookupString(31069),
            ViewGlobals.TBVColumnNameLeftCursorValue,
            ViewGlobals.TBVColumnNameLeftCursorTransit,
            DynamicProxyLoader.LookupString(31002),
            DynamicProxyLoader.LookupString(31230),
            ViewGlobals.TBVColumnNameRightCursorValue,
            ViewGlobals.TBVColumnNameRightCursorTransit
        };
        // These nine mode columns get their Hidden state from UpdateColumnVisibility. In Realtime
        // and Overlay, ApplySavedColumnVisibility and the column chooser skip them.
        this._hiddenColumnsIfMulti = new List<string>
        {
            ViewGlobals.TBVColumnNameMoveStartTimeReal,
            ViewGlobals.TBVColumnNameMoveEndTimeReal,
            ViewGlobals.TBVColumnNameManualValue,
            ViewGlobals.TBVColumnNameCommentButton,
            ViewGlobals.TBVColumnNameMoveStartTimeGraph,
            ViewGlobals.TBVColumnNameMoveEndTimeGraph
        };
        // The header menu must exist before DataTable_Click can show it. The click handlers are
        // attached later in this method.
        this.AddRightClickMenus();

        // The DataSet is created empty. Its single table is added near the end of this method,
        // after the subclass has added its columns.
        this.Data = new DataSet();
        // The invariant culture makes the DataSet's string handling independent of the user's
        // locale.
        this.Data.Locale = System.Globalization.CultureInfo.InvariantCulture;

        // ----- Create Table ----- //
        ViewGlobals.SetDefaultTableLayout(this.Grid);
        // Default layout and behaviour are applied first. The column moving, header click and
        // per-column settings below override parts of them.
        ViewGlobals.SetDefaultTableBehavior(this.Grid);

        // Lets the user drag columns. Each completed move is written to the settings by
        // OnAfterColPosChanged.
        this.Grid.DisplayLayout.Override.AllowColMoving = AllowColMoving.Default;
        // Attached before the columns are added, so any position change raises this handler. Only
        // changes reported as Moved save the order.
        this.Grid.AfterColPosChanged += new AfterColPosChangedEventHandler(OnAfterColPosChanged);
        // This must run after SetDefaultTableBehavior, so the header click action depends on the
        // mode and is not left at the default.
        this.ChangeGridEditMode();

        #region Create Columns
        // Button-style columns show an image button in every row, and Disabled activation stops
        // the cell from entering edit mode. Clicks on them are read from the grid's Click event in
        // DataTable_Click and routed by column key in OnCellClicked.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameMove, ResourceApplication.ViewChartLegendMove);
        // Each width comes from ViewGlobals.CalcWithFromGivenWithAndString with a base value, the
        // column caption and the grid font. Base values range from 30 to 300 across the columns
        // below.
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMove].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.ViewChartLegendMove, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMove].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMove].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMove].CellButtonAppearance.Image = ResourceApplication.MoveHorizontal16;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMove].CellButtonAppearance.ImageHAlign = HAlign.Center;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMove].CellActivation = Activation.Disabled;

        // Up and Down send the row's file to the controller to move it within the join order. Both
        // are hidden in every branch of UpdateColumnVisibility.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameUp, ResourceApplication.ViewChartLegendUp);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUp].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.ViewChartLegendUp, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUp].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUp].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUp].CellButtonAppearance.Image = ResourceApplication.Arrow2UpBlue16;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUp].CellButtonAppearance.ImageHAlign = HAlign.Center;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUp].CellActivation = Activation.Disabled;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameDown, ResourceApplication.ViewChartLegendDown);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameDown].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.ViewChartLegendDown, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameDown].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameDown].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameDown].CellButtonAppearance.Image = ResourceApplication.Arrow2DownBlue16;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameDown].CellButtonAppearance.ImageHAlign = HAlign.Center;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameDown].CellActivation = Activation.Disabled;

        // Starts with the off image. UpdateHighlighting sets the on or off image per row from the
        // highlight dictionary.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameHighlight, ResourceApplication.LiberoFileColumnHighlight);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHighlight].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnHighlight, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHighlight].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHighlight].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHighlight].CellButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOff;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHighlight].CellButtonAppearance.ImageHAlign = HAlign.Center;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHighlight].CellActivation = Activation.Disabled;
        // SortIndicator.Disabled keeps this column out of header sorting, since its cells hold
        // only a button.
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHighlight].SortIndicator = SortIndicator.Disabled;

        // The only column set to AllowEdit in this class. A colour pick is committed in
        // AfterCellListCloseUp and forwarded to the controller in AfterCellUpdate.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameColor, ResourceApplication.LiberoFileColumnColor);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameColor].DataType = typeof(System.Drawing.Color);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameColor].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Color;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameColor].Width = ViewGlobals.CalcWithFromGivenWithAndString(100, ResourceApplication.LiberoFileColumnColor, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameColor].CellActivation = Activation.AllowEdit;

        // Read-only text column for the series' Y axis side. The subclass fills its content.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLeftRightAxis, ResourceApplication.ViewChartLegendYLeftRight);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftRightAxis].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftRightAxis].Width = ViewGlobals.CalcWithFromGivenWithAndString(30, ResourceApplication.ViewChartLegendYLeftRight, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftRightAxis].CellActivation = Activation.NoEdit;

        // The "#0" format shows the ID as a plain integer with at least one digit and no group
        // separators.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameUniqueID, ResourceApplication.FileIndex);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUniqueID].DataType = typeof(int);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUniqueID].Format = "#0";
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUniqueID].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.FileIndex, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUniqueID].CellActivation = Activation.NoEdit;

        // The UInt32 type matches the DataColumn that the (uint) casts in this class unbox.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameSensorID, ResourceApplication.StandardReportColumnSensorID);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameSensorID].DataType = typeof(uint);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameSensorID].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.StandardReportColumnSensorID, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameSensorID].CellActivation = Activation.NoEdit;

        // File name column with a base width of 300. Like most data columns here it is NoEdit, so
        // the cell shows its value but cannot be changed.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameFileName, ResourceApplication.LiberoFileColumnFileName);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameFileName].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameFileName].Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ResourceApplication.LiberoFileColumnFileName, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameFileName].CellActivation = Activation.NoEdit;

        // The caption comes from ApplicationSettingsProfile.Instance.FieldNames and not from a
        // resource string. The same text is used for the width calculation.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameReportTitle, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnReportTitle]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameReportTitle].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameReportTitle].Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnReportTitle], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameReportTitle].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameUnit, ResourceApplication.LiberoFileColumnUnit);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUnit].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUnit].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnUnit, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameUnit].CellActivation = Activation.NoEdit;

        // Start-time button column. A click sets or toggles _joinStartID. UpdateColumnVisibility
        // shows it only in JoinEdit.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameMoveStartTimeGraph, ResourceApplication.ViewChartLegendSetStartTime);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeGraph].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.ViewChartLegendSetStartTime, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeGraph].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeGraph].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeGraph].CellButtonAppearance.Image = ResourceApplication.MoveHorizontal16;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeGraph].CellButtonAppearance.ImageHAlign = HAlign.Center;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeGraph].CellActivation = Activation.Disabled;

        // End-time button column. A click sets or toggles _joinEndID. UpdateColumnVisibility shows
        // it only in JoinEdit.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameMoveEndTimeGraph, ResourceApplication.ViewChartLegendSetEndTime);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeGraph].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.ViewChartLegendSetEndTime, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeGraph].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeGraph].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeGraph].CellButtonAppearance.Image = ResourceApplication.MoveHorizontal16;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeGraph].CellButtonAppearance.ImageHAlign = HAlign.Center;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeGraph].CellActivation = Activation.Disabled;

        // Shows the start time in ApplicationGlobals.DateAndTimeFormat. A change to this cell is
        // parsed in AfterCellUpdate and sent to SetJoinStartTime.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameMoveStartTimeReal, ResourceApplication.ViewChartLegendStartTime);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeReal].DataType = typeof(DateTime);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeReal].Format = ApplicationGlobals.DateAndTimeFormat;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeReal].Width = ViewGlobals.CalcWithFromGivenWithAndString(200, ResourceApplication.ViewChartLegendStartTime, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveStartTimeReal].CellActivation = Activation.Disabled;

        // Shows the end time in ApplicationGlobals.DateAndTimeFormat. A change to this cell is
        // parsed in AfterCellUpdate and sent to SetJoinEndTime.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameMoveEndTimeReal, ResourceApplication.ViewChartLegendEndTime);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeReal].DataType = typeof(System.DateTime);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeReal].Format = ApplicationGlobals.DateAndTimeFormat;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeReal].Width = ViewGlobals.CalcWithFromGivenWithAndString(200, ResourceApplication.ViewChartLegendEndTime, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameMoveEndTimeReal].CellActivation = Activation.Disabled;

        // Disabled as an editor. A click on this cell opens DialogAddManualValue for rows whose ID
        // is at least ApplicationGlobals.ManualIDOffset.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameManualValue, ResourceApplication.ViewChartLegendValue);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameManualValue].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameManualValue].Width = ViewGlobals.CalcWithFromGivenWithAndString(100, ResourceApplication.ViewChartLegendValue, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameManualValue].CellActivation = Activation.Disabled;

        // Holds the manual-entry comment. Its text and the manual value are passed to the dialog
        // as its starting contents.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameCommentButton, ResourceApplication.ViewChartLegendComment);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameCommentButton].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameCommentButton].Width = ViewGlobals.CalcWithFromGivenWithAndString(200, ResourceApplication.ViewChartLegendComment, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameCommentButton].CellActivation = Activation.Disabled;

        // The subclass columns are added at this point, so they sit before the left cursor columns
        // in the creation order.
        this.AddLeftCursorXValueColumns(this.Grid.DisplayLayout.Bands[0].Columns);

        //additional cols
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLeftCursorValue, ResourceApplication.LiberoFileColumnLeftCursorValue);
        // Cursor values are held as strings, so the subclass writes them already formatted.
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorValue].DataType = typeof(string);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorValue].Width = ViewGlobals.CalcWithFromGivenWithAndString(60, ResourceApplication.LiberoFileColumnLeftCursorValue, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorValue].CellActivation = Activation.NoEdit;
        // The cursor columns start hidden. ApplyCursorColumnVisibility, called from the
        // constructor, then sets them from the cursor setting.
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorValue].Hidden = true;

        // Left transit column. It starts hidden like the other three cursor columns.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLeftCursorTransit, ResourceApplication.LiberoFileColumnLeftCursorTransit);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorTransit].DataType = typeof(string);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorTransit].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnLeftCursorTransit, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorTransit].CellActivation = Activation.NoEdit;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLeftCursorTransit].Hidden = true;

        // Columns added here sit between the left transit column and the right cursor value
        // column.
        this.AddRightCursorXValueColumns(this.Grid.DisplayLayout.Bands[0].Columns);

        // The right cursor columns mirror the left ones and start hidden as well.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameRightCursorValue, ResourceApplication.LiberoFileColumnRightCursorValue);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorValue].DataType = typeof(string);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorValue].Width = ViewGlobals.CalcWithFromGivenWithAndString(60, ResourceApplication.LiberoFileColumnRightCursorValue, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorValue].CellActivation = Activation.NoEdit;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorValue].Hidden = true;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameRightCursorTransit, ResourceApplication.LiberoFileColumnRightCursorTransit);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorTransit].DataType = typeof(string);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorTransit].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnRightCursorTransit, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorTransit].CellActivation = Activation.NoEdit;
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameRightCursorTransit].Hidden = true;

        // The caption uses the configured file name field. The key is
        // TBVColumnNameReportTitleFromReport.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameReportTitleFromReport, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnConfiguredFileName]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameReportTitleFromReport].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameReportTitleFromReport].Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnConfiguredFileName], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameReportTitleFromReport].CellActivation = Activation.NoEdit;

        // Read-only text columns with a base width of 150, for the original report number and the
        // logger ID.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1OrgRepNo, ResourceApplication.LiberoFileColumnOriginalRepNo);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1OrgRepNo].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1OrgRepNo].Width = ViewGlobals.CalcWithFromGivenWithAndString(150, ResourceApplication.LiberoFileColumnOriginalRepNo, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1OrgRepNo].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLoggerID, ResourceApplication.LiberoFileColumnLoggerID);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLoggerID].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLoggerID].Width = ViewGlobals.CalcWithFromGivenWithAndString(150, ResourceApplication.LiberoFileColumnLoggerID, this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLoggerID].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine1]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine1], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine2]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine2].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine2].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine2], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine2].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine3, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine3]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine3].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine3].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine3], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine3].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine4, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine4]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine4].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine4].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine4], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine4].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine5, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine5]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine5].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine5].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine5], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine5].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine6, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine6]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine6].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine6].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine6], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine6].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine7, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine7]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine7].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine7].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine7], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine7].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine8, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine8]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine8].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine8].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine8], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine8].CellActivation = Activation.NoEdit;


        // Info fields 1 to 8 use the same pattern as the info lines, each with its own FieldNames
        // caption.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField1]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField1], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField2]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField2].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField2].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField2], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField2].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField3, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField3]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField3].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField3].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField3], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField3].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField4, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField4]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField4].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField4].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField4], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField4].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField5, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField5]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField5].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField5].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField5], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField5].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField6, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField6]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField6].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField6].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField6], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField6].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField7, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField7]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField7].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField7].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField7], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField7].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField8, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField8]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField8].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField8].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField8], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField8].CellActivation = Activation.NoEdit;


        // Two hidden-info columns. They are normal columns whose Hidden state follows the user's
        // saved visibility like any other.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameHiddenField1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnHiddenInfoLine1]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField1].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField1].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnHiddenInfoLine1], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField1].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameHiddenField2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnHiddenInfoLine2]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField2].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField2].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnHiddenInfoLine2], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField2].CellActivation = Activation.NoEdit;


        // The LM block repeats the report title, the configured file name, eight lines, eight
        // fields and two hidden fields with their own keys and FieldNames captions.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMReportTitle, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmReportTitle]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMReportTitle].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMReportTitle].Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmReportTitle], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMReportTitle].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine2LMReportFileName, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmConfiguredFileName]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine2LMReportFileName].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine2LMReportFileName].Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmConfiguredFileName], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine2LMReportFileName].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine1]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine1].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine1].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine1], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine1].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine2]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine2].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine2].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine2], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine2].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine3, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine3]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine3].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine3].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine3], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine3].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine4, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine4]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine4].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine4].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine4], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine4].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine5, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine5]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine5].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine5].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine5], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine5].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine6, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine6]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine6].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine6].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine6], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine6].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine7, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine7]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine7].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine7].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine7], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine7].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLine1LMLine8, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine8]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine8].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine8].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoLine8], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLine1LMLine8].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField1]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField1].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField1].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField1], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField1].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField2]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField2].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField2].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField2], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField2].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField3, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField3]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField3].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField3].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField3], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField3].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField4, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField4]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField4].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField4].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField4], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField4].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField5, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField5]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField5].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField5].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField5], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField5].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField6, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField6]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField6].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField6].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField6], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField6].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField7, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField7]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField7].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField7].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField7], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField7].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameField1LMField8, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField8]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField8].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField8].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmInfoField8], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameField1LMField8].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameHiddenField1LMHiddenField1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine1]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField1LMHiddenField1].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField1LMHiddenField1].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine1], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField1LMHiddenField1].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameHiddenField2LMHiddenField2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine2]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField2LMHiddenField2].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField2LMHiddenField2].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine2], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameHiddenField2LMHiddenField2].CellActivation = Activation.NoEdit;


        // Twenty LM custom lines follow, all string, base width 40, NoEdit. The keys run from
        // TBVColumnNameLMCustomLine1 to TBVColumnNameLMCustomLine20.
        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine1]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine1].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine1].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine1], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine1].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine2]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine2].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine2].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine2], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine2].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine3, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine3]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine3].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine3].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine3], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine3].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine4, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine4]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine4].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine4].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine4], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine4].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine5, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine5]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine5].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine5].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine5], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine5].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine6, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine6]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine6].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine6].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine6], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine6].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine7, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine7]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine7].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine7].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine7], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine7].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine8, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine8]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine8].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine8].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine8], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine8].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine9, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine9]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine9].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine9].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine9], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine9].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine10, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine10]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine10].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine10].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine10], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine10].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine11, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine11]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine11].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine11].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine11], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine11].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine12, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine12]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine12].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine12].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine12], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine12].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine13, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine13]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine13].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine13].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine13], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine13].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine14, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine14]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine14].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine14].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine14], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine14].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine15, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine15]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine15].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine15].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine15], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine15].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine16, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine16]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine16].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine16].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine16], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine16].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine17, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine17]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine17].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine17].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine17], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine17].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine18, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine18]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine18].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine18].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine18], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine18].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine19, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine19]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine19].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine19].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine19], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine19].CellActivation = Activation.NoEdit;

        this.Grid.DisplayLayout.Bands[0].Columns.Add(ViewGlobals.TBVColumnNameLMCustomLine20, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine20]);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine20].DataType = typeof(String);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine20].Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmCustomLine20], this.Grid.Font);
        this.Grid.DisplayLayout.Bands[0].Columns[ViewGlobals.TBVColumnNameLMCustomLine20].CellActivation = Activation.NoEdit;
        #endregion

        // The grid's band columns are defined before the DataSet is bound, so their settings apply
        // to the bound columns with the same keys.
        this.Grid.DataSource = this.Data;

        // ----- Create Data Source ----- //
        this.Grid.DataBind();

        // The name must equal ProjectGobals.DataPDFTableName, because the cursor methods look the
        // table up by that name.
        DataTable dT = new DataTable(ProjectGobals.DataPDFTableName);
        //Define Columns
        dT.Locale = System.Globalization.CultureInfo.InvariantCulture;

        // The DataColumn names must equal the grid column keys defined above. Otherwise the grid
        // settings do not attach to the data.
        DataColumn columnColor = new DataColumn(ViewGlobals.TBVColumnNameColor, typeof(System.Drawing.Color));

        // Each DataColumn is created with the same key as its grid column, and with a matching
        // type where the grid column declared one.
        DataColumn columnYAxisLeftRight = new DataColumn(ViewGlobals.TBVColumnNameLeftRightAxis, typeof(string));

        // Int32 and UInt32 fix the boxed types that every (int) and (uint) unboxing cast on these
        // two cells in this class expects.
        DataColumn columnUniqueID = new DataColumn(ViewGlobals.TBVColumnNameUniqueID, typeof(System.Int32));
        DataColumn columnSensorID = new DataColumn(ViewGlobals.TBVColumnNameSensorID, typeof(System.UInt32));
        DataColumn columnFileName = new DataColumn(ViewGlobals.TBVColumnNameFileName, typeof(System.String));
        DataColumn columnReportTitle = new DataColumn(ViewGlobals.TBVColumnNameReportTitle, typeof(System.String));
        DataColumn columnUnit = new DataColumn(ViewGlobals.TBVColumnNameUnit, typeof(System.String));
        // DateTime columns, so the grid applies DateAndTimeFormat to the real start and end times.
        DataColumn columnStartTime = new DataColumn(ViewGlobals.TBVColumnNameMoveStartTimeReal, typeof(System.DateTime));
        DataColumn columnEndTime = new DataColumn(ViewGlobals.TBVColumnNameMoveEndTimeReal, typeof(System.DateTime));
        DataColumn columnManVal = new DataColumn(ViewGlobals.TBVColumnNameManualValue, typeof(System.String));
        DataColumn columnManCom = new DataColumn(ViewGlobals.TBVColumnNameCommentButton, typeof(System.String));
        // The four cursor columns are strings. SetCursorDataToRow and SetCursorDataNullToRow write
        // text or null into them.
        DataColumn columnLeftCursorValue = new DataColumn(ViewGlobals.TBVColumnNameLeftCursorValue, typeof(System.String));
        DataColumn columnLeftTransit = new DataColumn(ViewGlobals.TBVColumnNameLeftCursorTransit, typeof(System.String));
        DataColumn columnRightCursorValue = new DataColumn(ViewGlobals.TBVColumnNameRightCursorValue, typeof(System.String));
        DataColumn columnRightTransit = new DataColumn(ViewGlobals.TBVColumnNameRightCursorTransit, typeof(System.String));
        DataColumn columnReportFileName = new DataColumn(ViewGlobals.TBVColumnNameReportTitleFromReport, typeof(System.String));
        DataColumn columnReportNo = new DataColumn(ViewGlobals.TBVColumnNameLine1OrgRepNo, typeof(System.String));

        // The remaining DataColumns are all strings. Each mirrors one grid column defined above,
        // in the same order as the AddColumnsToTable parameters.
        DataColumn columnLoggerID = new DataColumn(ViewGlobals.TBVColumnNameLoggerID, typeof(System.String));
        DataColumn columnInfoLine1 = new DataColumn(ViewGlobals.TBVColumnNameLine1, typeof(System.String));
        DataColumn columnInfoLine2 = new DataColumn(ViewGlobals.TBVColumnNameLine2, typeof(System.String));
        DataColumn columnInfoLine3 = new DataColumn(ViewGlobals.TBVColumnNameLine3, typeof(System.String));
        DataColumn columnInfoLine4 = new DataColumn(ViewGlobals.TBVColumnNameLine4, typeof(System.String));
        DataColumn columnInfoLine5 = new DataColumn(ViewGlobals.TBVColumnNameLine5, typeof(System.String));
        DataColumn columnInfoLine6 = new DataColumn(ViewGlobals.TBVColumnNameLine6, typeof(System.String));
        DataColumn columnInfoLine7 = new DataColumn(ViewGlobals.TBVColumnNameLine7, typeof(System.String));
        DataColumn columnInfoLine8 = new DataColumn(ViewGlobals.TBVColumnNameLine8, typeof(System.String));

        DataColumn columnInfoField1 = new DataColumn(ViewGlobals.TBVColumnNameField1, typeof(System.String));
        DataColumn columnInfoField2 = new DataColumn(ViewGlobals.TBVColumnNameField2, typeof(System.String));
        DataColumn columnInfoField3 = new DataColumn(ViewGlobals.TBVColumnNameField3, typeof(System.String));
        DataColumn columnInfoField4 = new DataColumn(ViewGlobals.TBVColumnNameField4, typeof(System.String));
        DataColumn columnInfoField5 = new DataColumn(ViewGlobals.TBVColumnNameField5, typeof(System.String));
        DataColumn columnInfoField6 = new DataColumn(ViewGlobals.TBVColumnNameField6, typeof(System.String));
        DataColumn columnInfoField7 = new DataColumn(ViewGlobals.TBVColumnNameField7, typeof(System.String));
        DataColumn columnInfoField8 = new DataColumn(ViewGlobals.TBVColumnNameField8, typeof(System.String));

        DataColumn columnHiddenInfoLine1 = new DataColumn(ViewGlobals.TBVColumnNameHiddenField1, typeof(System.String));
        DataColumn columnHiddenInfoLine2 = new DataColumn(ViewGlobals.TBVColumnNameHiddenField2, typeof(System.String));

        DataColumn columnLmReportTitle = new DataColumn(ViewGlobals.TBVColumnNameLine1LMReportTitle, typeof(System.String));

        DataColumn columnLmReportFileName = new DataColumn(ViewGlobals.TBVColumnNameLine2LMReportFileName, typeof(System.String));

        DataColumn columnLmInfoLine1 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine1, typeof(System.String));
        DataColumn columnLmInfoLine2 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine2, typeof(System.String));
        DataColumn columnLmInfoLine3 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine3, typeof(System.String));
        DataColumn columnLmInfoLine4 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine4, typeof(System.String));
        DataColumn columnLmInfoLine5 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine5, typeof(System.String));
        DataColumn columnLmInfoLine6 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine6, typeof(System.String));
        DataColumn columnLmInfoLine7 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine7, typeof(System.String));
        DataColumn columnLmInfoLine8 = new DataColumn(ViewGlobals.TBVColumnNameLine1LMLine8, typeof(System.String));

        DataColumn columnLmInfoField1 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField1, typeof(System.String));
        DataColumn columnLmInfoField2 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField2, typeof(System.String));
        DataColumn columnLmInfoField3 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField3, typeof(System.String));
        DataColumn columnLmInfoField4 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField4, typeof(System.String));
        DataColumn columnLmInfoField5 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField5, typeof(System.String));
        DataColumn columnLmInfoField6 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField6, typeof(System.String));
        DataColumn columnLmInfoField7 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField7, typeof(System.String));
        DataColumn columnLmInfoField8 = new DataColumn(ViewGlobals.TBVColumnNameField1LMField8, typeof(System.String));

        DataColumn columnLmHiddenInfoLine1 = new DataColumn(ViewGlobals.TBVColumnNameHiddenField1LMHiddenField1, typeof(System.String));
        DataColumn columnLmHiddenInfoLine2 = new DataColumn(ViewGlobals.TBVColumnNameHiddenField2LMHiddenField2, typeof(System.String));

        // Twenty custom-line columns, passed to the subclass in order as the last twenty
        // arguments.
        DataColumn columnLmCustomLine1 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine1, typeof(System.String));
        DataColumn columnLmCustomLine2 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine2, typeof(System.String));
        DataColumn columnLmCustomLine3 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine3, typeof(System.String));
        DataColumn columnLmCustomLine4 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine4, typeof(System.String));
        DataColumn columnLmCustomLine5 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine5, typeof(System.String));
        DataColumn columnLmCustomLine6 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine6, typeof(System.String));
        DataColumn columnLmCustomLine7 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine7, typeof(System.String));
        DataColumn columnLmCustomLine8 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine8, typeof(System.String));
        DataColumn columnLmCustomLine9 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine9, typeof(System.String));
        DataColumn columnLmCustomLine10 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine10, typeof(System.String));
        DataColumn columnLmCustomLine11 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine11, typeof(System.String));
        DataColumn columnLmCustomLine12 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine12, typeof(System.String));
        DataColumn columnLmCustomLine13 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine13, typeof(System.String));
        DataColumn columnLmCustomLine14 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine14, typeof(System.String));
        DataColumn columnLmCustomLine15 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine15, typeof(System.String));
        DataColumn columnLmCustomLine16 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine16, typeof(System.String));
        DataColumn columnLmCustomLine17 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine17, typeof(System.String));
        DataColumn columnLmCustomLine18 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine18, typeof(System.String));
        DataColumn columnLmCustomLine19 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine19, typeof(System.String));
        DataColumn columnLmCustomLine20 = new DataColumn(ViewGlobals.TBVColumnNameLMCustomLine20, typeof(System.String));
        // defnition end

        AddColumnsToTable(dT, columnColor, columnYAxisLeftRight, columnUniqueID, columnSensorID, columnFileName, columnReportTitle, columnUnit, columnStartTime, columnEndTime, columnManVal, columnManCom, columnLeftCursorValue, columnLeftTransit, columnRightCursorValue, columnRightTransit, columnReportFileName, columnReportNo, columnLoggerID, columnInfoLine1, columnInfoLine2, columnInfoLine3, columnInfoLine4, columnInfoLine5, columnInfoLine6, columnInfoLine7, columnInfoLine8, columnInfoField1, columnInfoField2, columnInfoField3, columnInfoField4, columnInfoField5, columnInfoField6, columnInfoField7, columnInfoField8, columnHiddenInfoLine1, columnHiddenInfoLine2, columnLmReportTitle, columnLmReportFileName, columnLmInfoLine1, columnLmInfoLine2, columnLmInfoLine3, columnLmInfoLine4, columnLmInfoLine5, columnLmInfoLine6, columnLmInfoLine7, columnLmInfoLine8, columnLmInfoField1, columnLmInfoField2, columnLmInfoField3, columnLmInfoField4, columnLmInfoField5, columnLmInfoField6, columnLmInfoField7, columnLmInfoField8, columnLmHiddenInfoLine1, columnLmHiddenInfoLine2, columnLmCustomLine1, columnLmCustomLine2, columnLmCustomLine3, columnLmCustomLine4, columnLmCustomLine5, columnLmCustomLine6, columnLmCustomLine7, columnLmCustomLine8, columnLmCustomLine9, columnLmCustomLine10, columnLmCustomLine11, columnLmCustomLine12, columnLmCustomLine13, columnLmCustomLine14, columnLmCustomLine15, columnLmCustomLine16, columnLmCustomLine17, columnLmCustomLine18, columnLmCustomLine19, columnLmCustomLine20);

        // The table is added after the subclass has added its columns, so the bound band sees the
        // final schema.
        this.Data.Tables.Add(dT);

        // Click drives the highlight, move, join-time, manual-value and menu actions. MouseDown,
        // MouseUp and DoubleClick save column widths.
        this.Grid.Click += new EventHandler(this.DataTable_Click);
        this.Grid.MouseDown += new MouseEventHandler(this.DataTable_MouseDown);
        this.Grid.MouseUp += new MouseEventHandler(this.DataTable_MouseUp);
        this.Grid.DoubleClick += new EventHandler(this.DataTable_DoubleClick);
        // AfterCellUpdate forwards colour and time edits to the controller. AfterCellListCloseUp
        // commits a colour pick as soon as the list closes.
        this.Grid.AfterCellUpdate += new CellEventHandler(this.DataTable_AfterCellUpdate);
        this.Grid.AfterCellListCloseUp += new CellEventHandler(this.DataTable_AfterCellListCloseUp);

        // Visibility, order and widths are restored only after all columns exist. Settings for
        // columns that no longer exist are skipped.
        this.ApplySavedColumnVisibility();

        // Order is restored after visibility, and widths last. Each skips keys with no matching
        // column.
        this.UpdateColumnOrder();
        this.UpdateColumnWidth();
    }

    /// <summary>
    /// Set the Context menus for the grid.
    /// </summary>
    void SetContextMenus()
    {
        // The row menu has one item, which copies the selected rows through the grid's own Copy
        // action.
        this.TableRightClickMenu = new ContextMenu();
        MenuItem copyGridRow = new MenuItem();
        copyGridRow.Text = ResourceMenu.CopySelectedTableRows;
        copyGridRow.Click += new EventHandler(CopyGridRow_Clicked);
        this.TableRightClickMenu.MenuItems.Add(copyGridRow);
    }

    void AddRightClickMenus()
    {
        // The header menu has one item, which opens the column chooser dialog.
        this.ListRightClickMenu = new ContextMenu();
        MenuItem setupColumns = new MenuItem();
        setupColumns.Text = ResourceMenu.SetupColumns;
        setupColumns.Click += new EventHandler(SetupColumns_Clicked);
        this.ListRightClickMenu.MenuItems.Add(setupColumns);
    }
    #endregion

    private void SetupColumns_Clicked(object sender, EventArgs e)
    {
        // Columns are sorted into two caption lists by their current Hidden flag. The dialog edits
        // these lists, and they are read back on OK.
        List<string> showList = new List<string>();
        List<string> hideList = new List<string>();
        DialogChooseColumns dialogColumns = new DialogChooseColumns();
        // The dialog works with captions. Two columns with the same caption would resolve to the
        // first match in the loops below.
        ColumnsCollection columns = this.Grid.DisplayLayout.Bands[0].Columns;
        // Columns in _hiddenColumnsIfSingle are never offered. Columns in _hiddenColumnsIfMulti
        // are withheld only in Realtime and Overlay.
        foreach (UltraGridColumn col in columns)
        {
            if (this._hiddenColumnsIfSingle.Contains(col.Key))
                continue;
            if (this._hiddenColumnsIfMulti.Contains(col.Key) &&
                (this.Model.MultiGraphSetting == MultiGraphSettingEnum.Realtime || this.Model.MultiGraphSetting == MultiGraphSettingEnum.Overlay))
                continue;
            if (col.Hidden)
            {
                hideList.Add(col.Header.Caption);
            }
            else
            {
                showList.Add(col.Header.Caption);
            }
        }
        dialogColumns.ShowList = showList;
        dialogColumns.HideList = hideList;
        // Any result other than OK leaves both the settings and the grid unchanged.
        if (dialogColumns.ShowDialog(this) != DialogResult.OK)
            return;
        // The lists are read back from the dialog after OK, holding the captions the user chose to
        // show and to hide.
        showList = dialogColumns.ShowList;
        hideList = dialogColumns.HideList;

        // Only the hidden-columns dictionary is edited. Column order and widths are not touched by
        // the chooser.
        var hiddenColumns = ApplicationSettingsProfile.Instance.ViewLegendHiddenColumns;
        // Example: a key stored as true whose caption is now in the show list becomes false. A key
        // with no entry stays without one and is shown by default.
        foreach (string caption in showList)
        {
            foreach (UltraGridColumn col in columns)
            {
                if (col.Header.Caption == caption)
                {
                    // A column not yet in the settings is already shown by default, so showing it
                    // adds nothing.
                    if (hiddenColumns.ContainsKey(col.Key) && hiddenColumns[col.Key])
                    {
                        hiddenColumns[col.Key] = false;
                    }
                    break;
                }
            }
        }
        // A hidden caption either sets an existing key to true or adds the key as true. A caption
        // with no matching column is ignored, because the inner loop finds no match.
        foreach (string caption in hideList)
        {
            foreach (UltraGridColumn col in columns)
            {
                if (col.Header.Caption == caption)
                {
                    if (hiddenColumns.ContainsKey(col.Key))
                    {
                        if (!hiddenColumns[col.Key])
                        {
                            hiddenColumns[col.Key] = true;
                        }
                    }
                    else
                    {
                        hiddenColumns.Add(col.Key, true);
                    }
                    break;
                }
            }
        }
        // The new flags take effect through ApplySavedColumnVisibility, which still skips the
        // columns that the mode and cursor settings control.
        this.ApplySavedColumnVisibility();
    }

    private void CopyGridRow_Clicked(object sender, EventArgs e)
    {
        // Copies whatever the grid has selected, using the grid's own clipboard handling.
        this.Grid.PerformAction(UltraGridAction.Copy);
    }

    private void OnResetColorClicked(object sender, EventArgs e)
    {
        // The highlights are cleared and the listeners told only when there was something to
        // clear. The row selection is cleared in every case.
        if (this._highlightedSeriesDict.Count > 0)
        {
            this._highlightedSeriesDict.Clear();
            this.UpdateHighlighting();
            // LegendChanged with None is raised after the styles are refreshed, so listeners see
            // the highlight set already updated.
            this.ModeChanged(ChartWorkspace.InteractionState.None);
        }
        this.Grid.Selected.Rows.Clear();
    }

    private void ButtonHightlightSelectedFileLeft_ButtonClick(object sender, EventArgs e)
    {
        HighlightAllOnAxis(true);
    }

    private void ButtonHightlightSelectedFileRight_ButtonClick(object sender, EventArgs e)
    {
        HighlightAllOnAxis(false);
    }

    private void ButtonExpandUnexpandLegend_Click(object sender, EventArgs e)
    {
        // The mode is changed only through the controller. This handler does not touch the columns
        // or rows; it only switches between JoinEdit and JoinNow.
        if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.JoinEdit)
        {
            // Joining needs at least 2 files and at most ApplicationGlobals.MaxFilesForJoin.
            // Outside that range the mode does not change and a warning is shown.
            if (this.Model.MultiGraphJoinOrderList.Count < 2)
            {
                // Example: with one file in MultiGraphJoinOrderList, the warning is shown and the
                // mode stays JoinEdit.
                ErrorHandler.ShowWarningMessage(ResourceApplication.WarningJustOnePDFActive);
                return;
            }
            if (this.Model.MultiGraphJoinOrderList.Count > ApplicationGlobals.MaxFilesForJoin)
            {
                // The warning text is formatted with the maximum, so the user sees the limit that
                // was passed.
                ErrorHandler.ShowWarningMessage(string.Format(ResourceApplication.WarningMoreThanMaxPDFActive, ApplicationGlobals.MaxFilesForJoin));
                return;
            }
            this._controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);
            return;
        }
        if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
        {
            // Going from JoinNow back to JoinEdit has no file-count check.
            this._controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinEdit);
            return;
        }
        // Only EditLSetOnly and EditJoin have a toggle target. The button is hidden in other
        // modes, so reaching this line is logged as an internal error.
        ErrorHandler.LogInternalError(string.Format(DynamicProxyLoader.LookupString(30941), this.Model.MultiGraphSetting.ToString()));
    }

    private void HighlightAllOnAxis(bool isLeftAxis)
    {
        // Walks the grid rows, which are the rows bound from Data. Each row is set on or off, so
        // the old highlight set is replaced.
        foreach (UltraGridRow row in this.Grid.Rows)
        {
            // Both cells must hold an Int32 and a UInt32, or the unboxing throws
            // InvalidCastException.
            int uniqueID = (int)row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value;
            uint sensorID = (uint)row.Cells[ViewGlobals.TBVColumnNameSensorID].Value;

            bool highlight = false;
            if (this.Model.DataPDFDictionary.ContainsKey(uniqueID))
            {
                // A sensor whose Property is Humidity counts as a right-axis series and every
                // other sensor as a left-axis series. For the left button a humidity sensor gives
                // false != true, which is false, so it is not highlighted.
                bool isRightAxisSensor = this.Model.DataPDFDictionary[uniqueID].Configuration.GetSensorByID(sensorID).Property == PropertyEnum.Humidity;
                // Example for the left button, where isLeftAxis is true: a sensor that is not
                // Humidity gives false != true, which is true, so it is highlighted.
                highlight = isRightAxisSensor != isLeftAxis;
            }
            // Manual-entry rows are not in DataPDFDictionary. For those rows, sensor 1 belongs to
            // the left axis and sensor 2 to the right axis.
            if (!highlight && this.Model.DataManualEntryListJoin.ContainsKey(uniqueID))
            {
                // A row that stayed false above can still match here if its ID is also a key of
                // DataManualEntryListJoin.
                highlight = isLeftAxis ? sensorID == 1u : sensorID == 2u;
            }
            // Rows that do not match the axis are actively un-highlighted. Each button therefore
            // replaces the highlight set with exactly that axis; it does not add to it.
            this.SetHighlight(uniqueID, sensorID, highlight);
        }
        // After all rows are set, the styles are refreshed and LegendChanged is raised once with
        // None, not once per row.
        this.UpdateHighlighting();
        this.ModeChanged(ChartWorkspace.InteractionState.None);
    }

    /// <summary>
    /// Keeps _highlightedSeriesDict free of duplicate sensor IDs. An un-highlight removes the
    /// sensor but leaves the file key, even with an empty list. Lookups go through Contains, so an
    /// empty list reads as "nothing highlighted".
    /// </summary>
    private void SetHighlight(int uniqueID, uint sensorID, bool highlight)
    {
        // Highlighting adds the sensor once. A new file key starts with a one-element list.
        if (highlight)
        {
            if (!this._highlightedSeriesDict.ContainsKey(uniqueID))
            {
                this._highlightedSeriesDict.Add(uniqueID, new List<uint>() { sensorID });
            }
            else if (!this._highlightedSeriesDict[uniqueID].Contains(sensorID))
            {
                this._highlightedSeriesDict[uniqueID].Add(sensorID);
            }
        }
        else if (this._highlightedSeriesDict.ContainsKey(uniqueID) && this._highlightedSeriesDict[uniqueID].Contains(sensorID))
        {
            this._highlightedSeriesDict[uniqueID].Remove(sensorID);
        }
    }

    /// <summary>
    /// The handler is copied to a local first, so an unsubscribe between the null check and the
    /// call cannot cause a NullReferenceException.
    /// </summary>
    private void ModeChanged(ChartWorkspace.InteractionState state)
    {
        LegendChangedHandler handler = this.LegendChanged;
        if (handler != null)
        {
            handler(this, new LegendChangedEventArgs(state));
        }
    }

    /// <summary>
    /// The checks are in priority order. A Move, start or end selection in its own mode beats a
    /// normal highlight, and a normal highlight beats the row being edited in the manual-value
    /// dialog. Each branch ends with continue, so only one style is applied per row.
    /// </summary>
    internal void UpdateHighlighting()
    {
        // Every grid row is restyled from scratch. The method must run after any change to the
        // highlight dictionary, the move or join targets or the manual-dialog row, or the grid
        // shows stale colours.
        foreach (UltraGridRow row in this.Grid.Rows)
        {
            // The file and sensor IDs come from the row's cells, so the cell types must match the
            // DataColumn types exactly.
            int tableUniqueID = (int)row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value;
            UInt32 tableSensorID = (UInt32)row.Cells[ViewGlobals.TBVColumnNameSensorID].Value;

            // A row is green as the Move target only in Preview mode. If _overlayMoveID is
            // still set in another mode, the row falls through to the later checks.
            if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.Overlay && this._overlayMoveID != null && this._overlayMoveID == tableUniqueID)
            {
                // A target row shows the off image even when its series is also in the highlight
                // dictionary, because this branch ends with continue before the dictionary check.
                row.Cells[ViewGlobals.TBVColumnNameHighlight].ButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOff;
                row.Cells[ViewGlobals.TBVColumnNameMove].ButtonAppearance.BackColor = Color.LimeGreen;
                row.Appearance.BackColor = Color.LimeGreen;
                continue;
            }
            // For the start-time target the start button is white and the end button green. The
            // end-time target below uses the opposite colours.
            if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.JoinEdit && this._joinStartID != null && this._joinStartID == tableUniqueID)
            {
                // Start target: the start button turns white and the end button green. The row
                // itself is green.
                row.Cells[ViewGlobals.TBVColumnNameHighlight].ButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOff;
                row.Cells[ViewGlobals.TBVColumnNameMoveStartTimeGraph].ButtonAppearance.BackColor = Color.White;
                row.Cells[ViewGlobals.TBVColumnNameMoveEndTimeGraph].ButtonAppearance.BackColor = Color.LimeGreen;
                row.Appearance.BackColor = Color.LimeGreen;
                continue;
            }
            if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.JoinEdit && this._joinEndID != null && this._joinEndID == tableUniqueID)
            {
                // End target: the end button turns white and the start button green. The row
                // itself is green.
                row.Cells[ViewGlobals.TBVColumnNameHighlight].ButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOff;
                row.Cells[ViewGlobals.TBVColumnNameMoveEndTimeGraph].ButtonAppearance.BackColor = Color.White;
                row.Cells[ViewGlobals.TBVColumnNameMoveStartTimeGraph].ButtonAppearance.BackColor = Color.LimeGreen;
                row.Appearance.BackColor = Color.LimeGreen;
                continue;
            }
            // Example: with {5:[2]}, only the row with file 5 and sensor 2 gets the highlight
            // colour. The row for file 5 and sensor 1 falls through to the later checks.
            if (this._highlightedSeriesDict.ContainsKey(tableUniqueID) && this._highlightedSeriesDict[tableUniqueID].Contains(tableSensorID))
            {
                row.Cells[ViewGlobals.TBVColumnNameHighlight].ButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOn;
                // In Overlay the Move button is reset to white, and in JoinEdit both time buttons.
                // This clears any green left from an earlier target.
                if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.Overlay)
                {
                    row.Cells[ViewGlobals.TBVColumnNameMove].ButtonAppearance.BackColor = Color.White;
                }
                else if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.JoinEdit)
                {
                    row.Cells[ViewGlobals.TBVColumnNameMoveStartTimeGraph].ButtonAppearance.BackColor = Color.White;
                    row.Cells[ViewGlobals.TBVColumnNameMoveEndTimeGraph].ButtonAppearance.BackColor = Color.White;
                }
                // The highlight back colour comes from ViewGlobals.SensorHighlightingBackColor,
                // unlike the green used for targets.
                row.Appearance.BackColor = ViewGlobals.SensorHighlightingBackColor;
                continue;
            }
            // The row being edited in the manual value dialog is marked green only when the mode
            // is JoinNow and both of its IDs are set.
            if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow &&
                this._manualJoinedPointsUniqueID != null && this._manualJoinedPointsSensorID != null &&
                this._manualJoinedPointsUniqueID == tableUniqueID && this._manualJoinedPointsSensorID == tableSensorID)
            {
                row.Cells[ViewGlobals.TBVColumnNameHighlight].ButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOff;
                row.Appearance.BackColor = Color.LimeGreen;
                continue;
            }

            // Default style for every other row: off image and white background. The mode's button
            // columns are reset to white below.
            row.Cells[ViewGlobals.TBVColumnNameHighlight].ButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_HighlightOff;
            row.Appearance.BackColor = Color.White;
            if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.Overlay)
            {
                row.Cells[ViewGlobals.TBVColumnNameMove].ButtonAppearance.BackColor = Color.White;
            }
            else if (this.Model.MultiGraphSetting == MultiGraphSettingEnum.JoinEdit)
            {
                row.Cells[ViewGlobals.TBVColumnNameMoveStartTimeGraph].ButtonAppearance.BackColor = Color.White;
                row.Cells[ViewGlobals.TBVColumnNameMoveEndTimeGraph].ButtonAppearance.BackColor = Color.White;
            }
        }
        // The controller is handed the live dictionary after every refresh of the styles, so the
        // chart and the table use the same highlight set.
        this._controller.SetHighlightedSeriesDict(this._highlightedSeriesDict);
    }

    private void DataTable_AfterCellUpdate(object sender, CellEventArgs e)
    {
        // A colour edit is sent to the controller with the row's file and sensor IDs. The cell
        // value is unboxed as a Color.
        if (e.Cell.Column.Key == ViewGlobals.TBVColumnNameColor)
        {
            this._controller.SetChartColor((int)e.Cell.Row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value, (uint)e.Cell.Row.Cells[ViewGlobals.TBVColumnNameSensorID].Value, (System.Drawing.Color)e.Cell.Value);
        }
        else if (e.Cell.Column.Key == ViewGlobals.TBVColumnNameMoveStartTimeReal)
        {
            // The file ID identifies the file whose start time is being changed.
            int fileUniqueID = (int)e.Cell.Row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value;
            // The text of the cell value is parsed back into a DateTime before it is passed to the
            // controller.
            DateTime startTime = DateTime.Parse(e.Cell.Value.ToString());

            this._controller.SetJoinStartTime(fileUniqueID, startTime);
        }
        else if (e.Cell.Column.Key == ViewGlobals.TBVColumnNameMoveEndTimeReal)
        {
            // DateTime.Parse reads the text with the current culture. A DBNull cell gives an empty
            // string, which DateTime.Parse rejects with FormatException.
            int fileUniqueID = (int)e.Cell.Row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value;
            DateTime endTime = DateTime.Parse(e.Cell.Value.ToString());

            // Only the end time is sent. Any check on the times is left to the controller.
            this._controller.SetJoinEndTime(fileUniqueID, endTime);
        }
    }

    private void DataTable_AfterCellListCloseUp(object sender, CellEventArgs e)
    {
        // Only the colour column is committed on close-up. Other drop-downs keep the grid's normal
        // edit handling.
        if (e.Cell.Column.Key == ViewGlobals.TBVColumnNameColor)
        {
            // The color edit is committed as soon as the drop-down closes, so AfterCellUpdate can
            // pass the new color to the chart at once.
            e.Cell.Column.Editor.ExitEditMode(true, true);
        }
    }

    //双击
    private void DataTable_DoubleClick(object sender, EventArgs e)
    {
        // Double-clicking a header border can auto-fit the column, so the widths are saved on
        // every double-click.
        SaveColumnWidth();
    }

    private void DataTable_MouseDown(object sender, EventArgs e)
    {
        // Clearing the pressed X first makes sure a press outside a header, or with a button other
        // than the left one, never carries over a value from an earlier press.
        _mouseX = null;
        // The EventArgs is cast to MouseEventArgs, which the grid supplies for MouseDown.
        int X = ((MouseEventArgs)e).X;
        int Y = ((MouseEventArgs)e).Y;
        Point pt = new Point(X, Y);

        // ElementFromPoint returns the innermost UI element at the press point, in grid client
        // coordinates, or null over nothing.
        UIElement mouseOverElement = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(pt);

        // Only a left press can start a column resize.
        if (mouseOverElement == null || ((MouseEventArgs)e).Button != MouseButtons.Left)
            return;

        // The as cast gives null for any element that is not a header, such as a cell or a caption
        // inside a header.
        HeaderUIElement hdrElem = mouseOverElement as HeaderUIElement;

        //if the mouse is not directly over an HeaderUIElement
        //check to see if it is a descendant of a HeaderUIElement
        if (hdrElem == null)
            hdrElem = mouseOverElement.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;

        if (hdrElem == null)
            return;
        // The X is stored only for a left press on a header or inside one. MouseUp treats a
        // non-null value as a possible column resize.
        _mouseX = pt.X;
    }

    private void DataTable_MouseUp(object sender, EventArgs e)
    {
        // The release point is compared by X only. A vertical drag with the same X does not save
        // widths.
        int X = ((MouseEventArgs)e).X;
        int Y = ((MouseEventArgs)e).Y;
        Point pt = new Point(X, Y);

        // Column widths are saved only when the mouse was pressed on a header and released at a
        // different X. A press and release at the same X is a plain header click and must not
        // overwrite the saved widths.
        if (_mouseX != null && _mouseX != pt.X)
        {
            // Example: a press at X=200 on a header and a release at X=230 saves all widths. A
            // release at X=200 does not. A press off a header leaves _mouseX null, so nothing is
            // saved.
            SaveColumnWidth();
        }
        // Reset on every release, so the next MouseUp needs a fresh header press.
        _mouseX = null;
    }

    private void DataTable_Click(object sender, EventArgs e)
    {
        // Every exception from the click handling is logged through ErrorHandler and not rethrown,
        // so one failed click does not stop the grid.
        try
        {
            // Click is declared with EventArgs. A non-mouse argument would throw
            // InvalidCastException here, which the catch below logs.
            int X = ((MouseEventArgs)e).X;
            int Y = ((MouseEventArgs)e).Y;
            Point pt = new Point(X, Y);

            UIElement mouseOverElement = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(pt);
            // A click over nothing in the grid does nothing.
            if (mouseOverElement == null)
                return;
            // LEFT  ---------- selection
            if (((MouseEventArgs)e).Button == MouseButtons.Left)
            {
                // A click on the row-selector header selects every row.
                RowSelectorHeaderUIElement rowSelectorHeader = mouseOverElement.GetAncestor(typeof(RowSelectorHeaderUIElement)) as RowSelectorHeaderUIElement;
                if (rowSelectorHeader != null)
                {
                    // All rows are added to the current selection, which is not cleared first.
                    Grid.Selected.Rows.AddRange((UltraGridRow[])Grid.Rows.All);
                }
                else
                {
                    // A click on a row selector does nothing here and leaves the grid's own row
                    // selection in place.
                    RowSelectorUIElement rowSelector = mouseOverElement.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                    if (rowSelector == null)
                    {
                        // GetContext returns the cell that the clicked element belongs to. Clicks
                        // on headers or empty space give null.
                        UltraGridCell aCell = mouseOverElement.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                        if (aCell != null)
                        {
                            OnCellClicked(aCell);
                            // The selection is cleared after OnCellClicked, because the highlight
                            // toggle needs the selection as it was when the cell was clicked.
                            Grid.Selected.Rows.Clear();
                        }
                        else
                        {
                            // A left click outside any cell or row selector clears the row
                            // selection.
                            Grid.Selected.Rows.Clear();
                        }
                    }
                }
            }
            // RIGHT --------- context menu
            else if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                HeaderUIElement hdrElem = mouseOverElement as HeaderUIElement;
                //if the mouse is not directly over an HeaderUIElement
                //check to see if it is a descendant of a HeaderUIElement
                if (hdrElem == null)
                    hdrElem = mouseOverElement.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;

                // if column
                if (hdrElem != null)
                {
                    // A header right-click opens the column chooser menu at the click point,
                    // whether or not rows are selected.
                    ListRightClickMenu.Show(this.Grid, pt);
                }
                // if cell
                else if (Grid.Selected.Rows.Count > 0)
                {
                    // A right-click in the cell area shows the copy menu only while rows are
                    // selected. Otherwise nothing opens.
                    this.TableRightClickMenu.Show(this.Grid, pt);
                }
            }
        }
        catch (Exception ex)
        {
            ErrorHandler.LogInternalError(ResourceApplication.LogErrorTable, ex);
        }
    }

    private void OnCellClicked(UltraGridCell aCell)
    {
        // The clicked row's IDs. Every case below except Up and Down uses them.
        int cellFileID = (int)aCell.Row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value;
        uint cellSensorID = (uint)aCell.Row.Cells[ViewGlobals.TBVColumnNameSensorID].Value;
        // C# case labels must be constants, so the ViewGlobals column names used here are
        // compile-time constant strings.
        switch (aCell.Column.Key)
        {
            case ViewGlobals.TBVColumnNameHighlight:
                // The new state is the opposite of the clicked row's state and is applied to every
                // selected row. With mixed states, all selected rows end up the same and do not
                // each flip.
                bool isHighlighted = this._highlightedSeriesDict.ContainsKey(cellFileID) && this._highlightedSeriesDict[cellFileID].Contains(cellSensorID);
                // The selection is used only when the clicked row is part of it. A click on the
                // button of an unselected row affects only that row.
                if (this.Grid.Selected.Rows.Count > 0 && this.Grid.Selected.Rows.Contains(aCell.Row))
                {
                    // Example: rows A (highlighted) and B (not) are selected and A's button is
                    // clicked. isHighlighted is true, so both rows are set to not highlighted.
                    foreach (UltraGridRow row in this.Grid.Selected.Rows)
                    {
                        this.SetHighlight((int)row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value, (uint)row.Cells[ViewGlobals.TBVColumnNameSensorID].Value, !isHighlighted);
                    }
                }
                else
                {
                    this.SetHighlight(cellFileID, cellSensorID, !isHighlighted);
                }
                // After the toggle, the styles are refreshed and LegendChanged is raised with
                // None, as for the axis buttons.
                this.UpdateHighlighting();
                this.ModeChanged(ChartWorkspace.InteractionState.None);
                break;
            case ViewGlobals.TBVColumnNameUp:
                // Up and Down pass the row's file unique ID and a direction to the controller.
                // This method does not rebuild the table.
                this._controller.MovePDFInMultigraphJoinOrderList((int)aCell.Row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value, true);
                break;
            case ViewGlobals.TBVColumnNameDown:
                this._controller.MovePDFInMultigraphJoinOrderList((int)aCell.Row.Cells[ViewGlobals.TBVColumnNameUniqueID].Value, false);
                break;
            case ViewGlobals.TBVColumnNameMove:
                // Picking a first Move target drops all normal highlights, so the target is shown
                // clearly. Clicking the same row again ends the move, and clicking another row
                // moves the target without clearing highlights again.
                if (this._overlayMoveID == null)
                {
                    this._highlightedSeriesDict.Clear();
                    this._overlayMoveID = cellFileID;
                    // Listeners receive JoinMoveStart each time a Move target is set, both for the
                    // first pick and for a change of target.
                    this.ModeChanged(ChartWorkspace.InteractionState.JoinMoveStart);
                }
                else if ((int)this._overlayMoveID == cellFileID)
                {
                    this._overlayMoveID = null;
                    this.ModeChanged(ChartWorkspace.InteractionState.None);
                }
                else
                {
                    this._overlayMoveID = cellFileID;
                    this.ModeChanged(ChartWorkspace.InteractionState.JoinMoveStart);
                }
                // Restyling runs after every Move click, so the old target row loses its green and
                // the new one gains it.
                this.UpdateHighlighting();
                break;
            case ViewGlobals.TBVColumnNameMoveStartTimeGraph:
                // Start and end targets exclude each other. Choosing a first start target clears
                // any end target, so only one time can be set on the chart at a time.
                if (this._joinStartID == null)
                {
                    this._highlightedSeriesDict.Clear();
                    this._joinStartID = cellFileID;

                    this._joinEndID = null;
                    // Listeners receive JoinStart for a first pick and for a change of start
                    // target. Dropping the target sends None.
                    this.ModeChanged(ChartWorkspace.InteractionState.JoinStart);
                }
                else if ((int)this._joinStartID == cellFileID)
                {
                    this._joinStartID = null;
                    this.ModeChanged(ChartWorkspace.InteractionState.None);
                }
                else
                {
                    this._joinStartID = cellFileID;
                    this.ModeChanged(ChartWorkspace.InteractionState.JoinStart);
                }
                this.UpdateHighlighting();
                break;
            case ViewGlobals.TBVColumnNameMoveEndTimeGraph:
                // This mirrors the start-time case: a first end target clears the highlights and
                // any start target.
                if (this._joinEndID == null)
                {
                    this._highlightedSeriesDict.Clear();
                    this._joinEndID = cellFileID;

                    this._joinStartID = null;
                    // Listeners receive JoinEnd for a first pick and for a change of end target.
                    // Dropping the target sends None.
                    this.ModeChanged(ChartWorkspace.InteractionState.JoinEnd);
                }
                else if ((int)this._joinEndID == cellFileID)
                {
                    this._joinEndID = null;
                    this.ModeChanged(ChartWorkspace.InteractionState.None);
                }
                else
                {
                    this._joinEndID = cellFileID;
                    this.ModeChanged(ChartWorkspace.InteractionState.JoinEnd);
                }
                this.UpdateHighlighting();
                break;
            case ViewGlobals.TBVColumnNameManualValue:
                // Manual values apply only to rows whose ID is at least
                // ApplicationGlobals.ManualIDOffset. Clicks on rows of ordinary files are ignored.
                if (cellFileID < ApplicationGlobals.ManualIDOffset)
                    break;
                // The cell values are boxed to object before ToString. A DBNull cell then gives
                // its own text and does not throw.
                DialogAddManualValue dialogManual = new DialogAddManualValue(_controller, cellFileID, cellSensorID, ((object)aCell.Row.Cells[ViewGlobals.TBVColumnNameManualValue].Value).ToString(), ((object)aCell.Row.Cells[ViewGlobals.TBVColumnNameCommentButton].Value).ToString());

                // While the modal dialog is open, the edited row is marked through the EditJoin
                // branch of UpdateHighlighting. The mark is removed afterwards, whatever the
                // dialog result.
                this._manualJoinedPointsUniqueID = cellFileID;
                this._manualJoinedPointsSensorID = cellSensorID;
                this.UpdateHighlighting();
                // The value and the comment are both sent only on OK. Any other result sends
                // neither.
                if (dialogManual.ShowDialog(this) == DialogResult.OK)
                {
                    _controller.SetJoinValue(cellFileID, cellSensorID, dialogManual.ConstValue);
                    _controller.SetJoinComment(cellFileID, cellSensorID, dialogManual.Statement);
                }
                // The IDs are cleared after the dialog closes, then the row is restyled back to
                // its normal look.
                this._manualJoinedPointsUniqueID = null;
                this._manualJoinedPointsSensorID = null;
                this.UpdateHighlighting();
                break;
            default:
                break;
        }
    }

    private void UpdateEditJoinButtons()
    {
        // Only JoinEdit and JoinNow set the image and text. In other modes the button keeps what
        // it had, and UpdateColumnVisibility hides it.
        switch (this.Model.MultiGraphSetting)
        {
            case MultiGraphSettingEnum.JoinEdit:
                // In JoinEdit the button uses the preview image and text, and in JoinNow the
                // editing image and text.
                ButtonExpandUnexpandLegend.Image = ResourceApplication.elproviewer_table_joinPreview;
                ButtonExpandUnexpandLegend.Text = ResourceApplication.ViewChartLegendTogglePreview;
                break;
            case MultiGraphSettingEnum.JoinNow:
                ButtonExpandUnexpandLegend.Image = ResourceApplication.elproviewer_table_joinEditing;
                ButtonExpandUnexpandLegend.Text = ResourceApplication.ViewChartLegendToggleEditing;
                break;
        }
    }

    private void UpdateColumnVisibility()
    {
        // Every branch sets all nine mode-dependent columns. The result therefore depends only on
        // the current mode and, in JoinNow, the missing-period setting, and never on the previous
        // mode.
        var cols = Grid.DisplayLayout.Bands[0].Columns;
        switch (this.Model.MultiGraphSetting)
        {
            // JoinNow shows the real start and end time columns and hides the time-pick buttons
            // and Move.
            case MultiGraphSettingEnum.JoinNow:
                cols[ViewGlobals.TBVColumnNameMove].Hidden = true;
                cols[ViewGlobals.TBVColumnNameUp].Hidden = true;
                cols[ViewGlobals.TBVColumnNameDown].Hidden = true;
                // With the DoNotConsider setting for missing periods, the manual value and comment
                // columns are hidden in EditJoin mode.
                if (ApplicationSettingsProfile.Instance.CaseMissingPeriods == CaseMissingPeriods.DoNotConsider)
                {
                    cols[ViewGlobals.TBVColumnNameManualValue].Hidden = true;
                    cols[ViewGlobals.TBVColumnNameCommentButton].Hidden = true;
                }
                else
                {
                    cols[ViewGlobals.TBVColumnNameManualValue].Hidden = false;
                    cols[ViewGlobals.TBVColumnNameCommentButton].Hidden = false;
                }
                cols[ViewGlobals.TBVColumnNameMoveStartTimeGraph].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeGraph].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveStartTimeReal].Hidden = false;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeReal].Hidden = false;

                // The toggle button's text and image are refreshed before it is made visible.
                UpdateEditJoinButtons();
                ButtonExpandUnexpandLegend.Visible = true;

                break;
            // JoinEdit shows the time-pick buttons and both real time columns, and hides the
            // manual value and comment columns.
            case MultiGraphSettingEnum.JoinEdit:
                cols[ViewGlobals.TBVColumnNameMove].Hidden = true;
                cols[ViewGlobals.TBVColumnNameUp].Hidden = true;
                cols[ViewGlobals.TBVColumnNameDown].Hidden = true;
                cols[ViewGlobals.TBVColumnNameManualValue].Hidden = true;
                cols[ViewGlobals.TBVColumnNameCommentButton].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveStartTimeGraph].Hidden = false;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeGraph].Hidden = false;
                cols[ViewGlobals.TBVColumnNameMoveStartTimeReal].Hidden = false;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeReal].Hidden = false;

                UpdateEditJoinButtons();
                ButtonExpandUnexpandLegend.Visible = true;

                break;
            // Overlay shows only the Move button column among the mode columns, and hides the
            // toggle button.
            case MultiGraphSettingEnum.Overlay:
                cols[ViewGlobals.TBVColumnNameMove].Hidden = false;
                cols[ViewGlobals.TBVColumnNameUp].Hidden = true;
                cols[ViewGlobals.TBVColumnNameDown].Hidden = true;
                cols[ViewGlobals.TBVColumnNameManualValue].Hidden = true;
                cols[ViewGlobals.TBVColumnNameCommentButton].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveStartTimeGraph].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeGraph].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveStartTimeReal].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeReal].Hidden = true;

                ButtonExpandUnexpandLegend.Visible = false;

                break;
            // Every other mode, Realtime among them, hides all nine mode columns and the toggle
            // button.
            default:
                cols[ViewGlobals.TBVColumnNameMove].Hidden = true;
                cols[ViewGlobals.TBVColumnNameUp].Hidden = true;
                cols[ViewGlobals.TBVColumnNameDown].Hidden = true;
                cols[ViewGlobals.TBVColumnNameManualValue].Hidden = true;
                cols[ViewGlobals.TBVColumnNameCommentButton].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveStartTimeGraph].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeGraph].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveStartTimeReal].Hidden = true;
                cols[ViewGlobals.TBVColumnNameMoveEndTimeReal].Hidden = true;

                ButtonExpandUnexpandLegend.Visible = false;

                break;
        }
    }

    private void ChangeGridEditMode()
    {
        // Called from MakeDataTableVisible after the default behaviour is set, and from
        // ResetLayoutAndTable before the rows are rebuilt.
        switch (this.Model.MultiGraphSetting)
        {
            case MultiGraphSettingEnum.JoinNow:
                // In EditJoin mode a header click selects and does not sort, so the rows stay in
                // the order set by the join.
                Grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
                break;
            default:
                // Every mode other than JoinNow lets a header click sort, including by several
                // columns.
                Grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                break;
        }
    }
}
