/*
 * Shows the project's loaded report files and their sensors in an Infragistics UltraGrid, one data
 * row per sensor, with checkbox columns for file selection, sensor selection and removal. The
 * constructor builds the grid's columns and binds them to a DataSet whose single table is cleared
 * and refilled from the model's DataPDFDictionary whenever the controller raises UpdateView with
 * one of the change types OnControllerUpdateView handles. Checkbox clicks do not edit the model:
 * they become controller calls (SetSelected, SetSelectedSensors, RemovePDF), and the rows show the
 * model's state again at the next rebuild. Column visibility and column order are stored in
 * ApplicationSettingsProfile and reapplied at construction and after the column chooser closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENRETOR.Viewer.Common; 
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Globalization;
namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Holds all of the view's state itself: the grid, its bound data set, the two context menus,
    /// the list of fixed columns and three checkbox bitmaps. The rows are derived data only. Every
    /// rebuild clears the table and refills it from dataProject, so a value a click handler writes
    /// into a grid cell lasts only until the next rebuild.
    /// </summary>
    public class ViewFiles : UserControl
    {
        /// <summary>
        /// Header menu holding the single column-chooser item. ViewGridMouseUpForShowContextMenu
        /// shows it only when the right mouse button is released over a column header.
        /// </summary>
        private ContextMenu popupWindow;
        /// <summary>
        /// Row menu holding the single copy item. ViewGridClickEvent shows it on a right click away
        /// from the headers, and only while at least one grid row is selected.
        /// </summary>
        private ContextMenu popupTable;
        /// <summary>
        /// Keys of columns that always stay visible. SetViewGridVisibleColumns never changes their
        /// Hidden flag, and MenuItemPopupWindowClick leaves them out of the chooser lists, so a
        /// hidden entry for one of these keys in the settings has no effect. Remove is among them,
        /// so its visibility is set only by ActualiseViewGrid.
        /// </summary>
        private List<string> sensibleColumnNames;
        /// <summary>
        /// Model read for the rows (DataPDFDictionary), for the per-zoom selection queries, for
        /// MultiGraphSetting and for CurrentZoomName. This control only reads it; every change the
        /// user makes is passed to controller instead.
        /// </summary>
        private readonly IModel dataProject;
        /// <summary>
        /// Source of the UpdateView events and target of every write call. The subscription made in
        /// the constructor is removed in Dispose, and that removal needs the same controller
        /// instance, which the readonly field keeps.
        /// </summary>
        private readonly IController controller;
        private SplitContainer splitContainer1;
        private UltraGrid viewGrid;
        /// <summary>
        /// Drawn once by CreateCheckboxImagesForGrid. ActualiseViewGrid sets this image and the
        /// checked one below as cell ImageBackground on the two selection columns, by cell value.
        /// </summary>
        private Bitmap unselectedCheckboxImage;
        private Bitmap selectedCheckboxImage;
        /// <summary>
        /// Checked-and-disabled image. While MultiGraphSetting is JoinNow, ActualiseViewGrid puts
        /// it on both selection cells of every row, whatever their values are.
        /// </summary>
        private Bitmap selectedCheckBoxImageMultiGraph;
        /// <summary>
        /// Grid data source. It holds one table, named Grid, whose columns are fixed once in
        /// CreateDataSet and whose rows CreateViewGridData clears and refills.
        /// </summary>
        private System.Data.DataSet dataSetForViewGrid;

        /// <summary>
        /// The handler is subscribed before the grid exists. OnControllerUpdateView ends in
        /// CreateViewGridData, which uses dataSetForViewGrid, and that field is assigned only
        /// inside CreateViewGrid, so the controller must not raise UpdateView for this control
        /// before the constructor returns. Nothing here adds rows: the grid stays empty until the
        /// first handled UpdateView arrives.
        /// </summary>
        public ViewFiles(IModel dataProject, IController controller)
        {
            this.controller = controller;
            this.controller.UpdateView += new EventHandler<DataProjectEventArgs>(this.OnControllerUpdateView);            
            this.dataProject = dataProject;

            // Order matters: the grid and splitter must exist before CreateViewGrid configures
            // columns, and before the checkbox images are used when rows are styled.
            this.CreateViewGridLayout();
            // After this call the columns, the data set binding, both context menus and the saved
            // visibility and order are in place; only the rows are still missing.
            this.CreateViewGrid();
            // The images are drawn last. They are first used in ActualiseViewGrid, which runs only
            // after a rebuild, never during construction.
            this.CreateCheckboxImagesForGrid();
        }

        protected override void Dispose(bool disposing)
        {
            // The handler is unsubscribed so the controller no longer calls into a disposed
            // control. A new delegate for the same method and target compares equal, so the
            // removal works.
            base.Dispose(disposing);
            this.controller.UpdateView -= new EventHandler<DataProjectEventArgs>(this.OnControllerUpdateView);         
        }

        /// <summary>
        /// Builds the container controls: a horizontal SplitContainer that fills this control, with
        /// the grid docked into its lower panel. Nothing is put into the upper panel here. The
        /// InitializeLayout handler is attached before CreateDataSet assigns DataSource and calls
        /// DataBind, so it runs for the first bound layout and can set up merging on the bound
        /// columns.
        /// </summary>
        private void CreateViewGridLayout()
        {
            this.viewGrid = new UltraGrid();
            this.viewGrid.InitializeLayout += new InitializeLayoutEventHandler(this.CreateViewGridInitializeLayout);
            // One Click handler serves both buttons: left clicks drive the checkbox columns and
            // the selection, and right clicks may open the row copy menu. The header menu comes
            // from a separate MouseUp handler wired in CreateGridContextMenu.
            this.viewGrid.Click += new EventHandler(this.ViewGridClickEvent);
            this.splitContainer1 = new SplitContainer();
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // FixedPanel keeps the top panel's height when the control is resized, so only the
            // grid's panel grows or shrinks.
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            // A fixed 42-pixel top panel that cannot be resized. The grid fills the lower panel.
            this.splitContainer1.SplitterDistance = 42;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.Dock = DockStyle.Fill;
            // Left, right and bottom padding of 8 pixels, and none at the top, where the one-pixel
            // splitter already separates the grid from the upper panel.
            this.splitContainer1.Panel2.Padding = new Padding(8, 0, 8, 8);
            this.splitContainer1.Panel2.Controls.Add(this.viewGrid);
            this.viewGrid.Dock = DockStyle.Fill;            
            // The split container is this control's only child, so docking it to fill sizes the
            // grid along with the control.
            this.Controls.Add(this.splitContainer1);
        }

        /// <summary>
        /// Sets up the grid in a fixed order. sensibleColumnNames is built first because
        /// SetViewGridVisibleColumns reads it. CreateGridContextMenu attaches MouseUp to viewGrid,
        /// which CreateViewGridLayout must already have created. Keys, captions, widths and styles
        /// are all set before the data set is bound; SetViewGridVisibleColumns and
        /// SetCustomColumnPositions then only read the settings and adjust Hidden and
        /// VisiblePosition.
        /// </summary>
        private void CreateViewGrid()
        {
            // Seven keys: the three checkbox columns, the sensor ID and unit, the file ID and the
            // file name. They identify a row, so the column chooser never offers them for hiding.
            this.sensibleColumnNames = new List<string>()
            {
                ArrayIndexFileColumns.Remove,
                ArrayIndexFileColumns.IsSelected,
                ArrayIndexFileColumns.IsSelectedSensor,
                ArrayIndexFileColumns.SensorID,
                ArrayIndexFileColumns.SensorUnit,
                ArrayIndexFileColumns.FileID,
                ArrayIndexFileColumns.PDFFileName
            };

            this.CreateGridContextMenu();

            // Default layout and behavior are applied before the columns are added, so the column
            // settings below take precedence.
            ViewGlobals.SetDefaultTableLayout(this.viewGrid);
            ViewGlobals.SetDefaultTableBehavior(this.viewGrid);

            this.CreateViewGridHeader();
            this.CreateViewGridColumn();
            // The data set is bound before the visibility and position settings are applied, so
            // these act on the bound band's columns.
            this.CreateDataSet();
            this.SetViewGridVisibleColumns();
            // Saved positions are applied last, after all columns exist. Keys that do not exist
            // are skipped.
            this.SetCustomColumnPositions();
        }

        /// <summary>
        /// Runs when the grid builds its layout for the bound data. Only file-level columns are set
        /// to merge. IsSelectedSensor, SensorID and SensorUnit are not, so each sensor row keeps
        /// its own cells. Example: file 7 with sensors 1, 2 and 3 shows one FileID cell spanning
        /// three rows beside three separate SensorID cells. Merging needs the rows to be adjacent.
        /// CreateViewGridData adds each file's rows in one run, but a multi-column sort by a sensor
        /// column can separate them again.
        /// </summary>
        private void CreateViewGridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Merged cells join vertically adjacent rows that hold equal values. File-level
            // columns therefore show one cell across all sensor rows of the same file.
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Remove].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Remove].MergedCellAppearance.TextVAlign = VAlign.Middle;
            // The two blocks of this handler name the same 67 columns in the same order. The first
            // sets the merge style and vertical centring, the second sets the evaluator, so a
            // column added to one block needs its matching lines in the other to be set up the
            // same way.
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.IsSelected].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.IsSelected].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FileID].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FileID].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileName].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileName].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFilePath].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFilePath].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.AlarmState].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.AlarmState].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.ComputerName].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.ComputerName].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileOriginalReportNumber].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileOriginalReportNumber].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileOriginalReportTitle].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileOriginalReportTitle].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCOffsetHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCOffsetHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCAlarmHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCAlarmHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.StartHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.StartHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.StopHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.StopHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LiberoManagerHeader].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LiberoManagerHeader].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCStart].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCStart].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCStop].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCStop].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZStart].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZStart].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZStop].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZStop].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTStart].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTStart].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTStop].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTStop].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerPDFFilename].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerPDFFilename].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerPDFFilepath].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerPDFFilepath].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportNumber].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportNumber].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerAlarmState].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerAlarmState].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportTitle].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportTitle].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportLayoutTitle].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportLayoutTitle].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerCreatedBy].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerCreatedBy].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerCreatedOn].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerCreatedOn].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerScheduledOn].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerScheduledOn].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerWithAuthority].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerWithAuthority].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerWithSignature].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerWithSignature].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerUTCOffset].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerUTCOffset].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerDST].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerDST].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerUTCAlarm].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerUTCAlarm].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerTZ].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerTZ].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerDSTAlarm].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerDSTAlarm].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo1].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo1].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo2].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo2].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo3].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo3].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo4].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo4].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo5].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo5].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo6].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo6].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo7].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo7].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo8].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo8].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info1].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info1].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info2].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info2].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info3].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info3].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info4].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info4].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info5].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info5].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info6].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info6].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info7].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info7].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info8].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info8].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReportTitle].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReportTitle].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMFileName].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMFileName].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMLoggerID].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMLoggerID].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMRecords].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMRecords].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMAlarmState].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMAlarmState].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMStart1].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMStart1].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMInterval1].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMInterval1].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReps1].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReps1].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMStart2].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMStart2].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMInterval2].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMInterval2].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReps2].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReps2].MergedCellAppearance.TextVAlign = VAlign.Middle;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMCHLParam].MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMCHLParam].MergedCellAppearance.TextVAlign = VAlign.Middle;
            
            // set layout
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Remove].MergedCellEvaluator = new CustomMergedCellEvaluator();
            // Every merged column uses CustomMergedCellEvaluator to decide which adjacent cells
            // merge.
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.IsSelected].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FileID].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileName].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFilePath].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.AlarmState].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.ComputerName].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileOriginalReportNumber].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.PDFFileOriginalReportTitle].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCOffsetHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCAlarmHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.StartHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.StopHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LiberoManagerHeader].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCStart].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.UTCStop].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZStart].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.TZStop].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTStart].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.DSTStop].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerPDFFilename].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerPDFFilepath].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportNumber].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerAlarmState].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportTitle].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerReportLayoutTitle].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerCreatedBy].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerCreatedOn].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerScheduledOn].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerWithAuthority].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerWithSignature].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerUTCOffset].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerDST].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerUTCAlarm].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerTZ].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerDSTAlarm].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo1].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo2].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo3].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo4].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo5].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo6].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo7].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.FENRETORViewerInfo8].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info1].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info2].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info3].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info4].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info5].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info6].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info7].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.Info8].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReportTitle].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMFileName].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMLoggerID].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMRecords].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMAlarmState].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMStart1].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMInterval1].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReps1].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMStart2].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMInterval2].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMReps2].MergedCellEvaluator = new CustomMergedCellEvaluator();
            e.Layout.Bands[0].Columns[ArrayIndexFileColumns.LMCHLParam].MergedCellEvaluator = new CustomMergedCellEvaluator();
        }

        /// <summary>
        /// Acts on where the click landed. Left button, in this order: the row-selector header
        /// selects all rows; a row selector is left to the grid; a cell goes to
        /// ColumnCellClickCheckbox and the selection is then cleared; anything else clears the
        /// selection. Because every cell click clears it, a selection built with row selectors is
        /// lost when the user clicks any cell, checkbox or not. Exceptions are logged and not
        /// rethrown, so a failing click leaves the grid as it was at that point.
        /// </summary>
        private void ViewGridClickEvent(object sender, EventArgs e)
        {
            try
            {
                // The Click args are cast to MouseEventArgs. If they are not mouse args the cast
                // throws, and the catch below logs it.
                int mouseX = ((MouseEventArgs)e).X;
                int mouseY = ((MouseEventArgs)e).Y;
                Point mousePosition = new Point(mouseX, mouseY);
                // The mouse coordinates are relative to the grid, since this handler is attached
                // to the grid, and ElementFromPoint resolves them against the grid's main UI
                // element. A point over no element gives null, and the click is then ignored for
                // both buttons.
                UIElement el = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(mousePosition);
                if (el == null)
                {
                    return;
                }

                // Every path in the left-button branch ends in a return, so the right-button code
                // below never runs for a left click.
                if (((MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Left)
                {
                    RowSelectorHeaderUIElement rowSelectorHeaderUIElement = el.GetAncestor(typeof(RowSelectorHeaderUIElement)) as RowSelectorHeaderUIElement;
                    if (rowSelectorHeaderUIElement != null)
                    {
                        // A click on the row-selector header selects every row, including rows of
                        // other files.
                        this.viewGrid.Selected.Rows.AddRange((UltraGridRow[])this.viewGrid.Rows.All);
                        return;
                    }

                    // A click on a row selector leaves the selection to the grid and is not
                    // handled here.
                    RowSelectorUIElement rowSelectorUIElement = el.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                    if (rowSelectorUIElement != null)
                    {
                        return;
                    }

                    // GetContext finds the cell that owns the clicked element, such as the
                    // checkbox drawn inside it. Outside any cell, for example on a column header
                    // or the empty area below the last row, it gives null and the code falls
                    // through to clearing the selection.
                    UltraGridCell ultraGridCell = el.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                    if (ultraGridCell != null)
                    {
                        // A checkbox click acts on the selection first; the selection is cleared
                        // only afterwards, because the handlers read it.
                        this.ColumnCellClickCheckbox(ultraGridCell);
                        this.viewGrid.Selected.Rows.Clear();
                        return;
                    }

                    // A left click outside any cell and outside both kinds of row selector drops
                    // the selection.
                    this.viewGrid.Selected.Rows.Clear();
                    return;
                }

                // Only the right button continues. The row copy menu opens only away from headers
                // and only when rows are selected. Header right-clicks are handled in
                // ViewGridMouseUpForShowContextMenu.
                if (((MouseEventArgs)e).Button != System.Windows.Forms.MouseButtons.Right)
                {
                    return;
                }

                // The header test checks the element itself first and then its ancestors, because
                // a click usually lands on a child element such as the caption text.
                HeaderUIElement headerUIElement = el as HeaderUIElement;
                if (headerUIElement == null)
                {
                    headerUIElement = el.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                }

                // Left clicks on cells clear the selection, while clicks on a row selector or on
                // the select-all header keep it. Those are the paths in this handler that leave
                // rows selected for the copy menu.
                if (headerUIElement == null && this.viewGrid.Selected.Rows.Count > 0)
                {
                    // The menu opens at the click point, in grid coordinates.
                    this.popupTable.Show(this.viewGrid, mousePosition);
                }
            }
            catch (Exception gridex)
            {
                // Failed casts, hit-test problems and exceptions thrown by the checkbox handlers,
                // including the removal and controller calls they make, all end here and are only
                // logged.
                ErrorHandler.LogInternalError(ErrorSnippetInternalClass.UltraGridClick, gridex);
            }
        }

        /// <summary>
        /// Shows the column-chooser menu when the right button is released over a column header. If
        /// the grid's Click event also fires for that right click, ViewGridClickEvent finds the
        /// header and shows nothing, so the two menus never open together.
        /// </summary>
        private void ViewGridMouseUpForShowContextMenu(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    Point mousePosition = new Point(e.X, e.Y);
                    UIElement el = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(mousePosition);
                    // ElementFromPoint can return null here, and there is no null check. Any
                    // exception that follows is caught and logged below.
                    HeaderUIElement headerUIElement = el as HeaderUIElement;
                    if (headerUIElement == null)
                    {
                        headerUIElement = el.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                    }

                    if (headerUIElement != null)
                    {
                        // popupWindow opens at the release point over the header.
                        this.popupWindow.Show(this.viewGrid, mousePosition);
                    }
                }
            }
            catch (Exception mouseUpEx)
            {
                ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30633), mouseUpEx);
            }
        }

        /// <summary>
        /// Routes a cell click by column key. Only the three checkbox columns do anything; all
        /// other keys fall to the default branch. Removal is not followed by a selection
        /// notification, while both selection paths tell the controller about the zoom after the
        /// state has been sent.
        /// </summary>
        private void ColumnCellClickCheckbox(UltraGridCell cell)
        {
            string cellColumnKey = cell.Column.Key;

            switch (cellColumnKey)
            {
                case ArrayIndexFileColumns.Remove:
                    // In multi-graph mode none of the three checkbox columns react to clicks.
                    if (this.dataProject.MultiGraphSetting != MultiGraphSettingEnum.JoinNow)
                    {
                        this.ColumnCellClickRemove(cell);
                    }

                    break;

                case ArrayIndexFileColumns.IsSelected:
                    if (this.dataProject.MultiGraphSetting != MultiGraphSettingEnum.JoinNow)
                    {
                        this.ColumnCellClickSelected(cell);
                        // The notification comes after ColumnCellClickSelected, so the controller
                        // has already received the new file selection through SetSelected when it
                        // is told about the change.
                        this.NotificateViewSelectedChange();
                    }

                    break;

                case ArrayIndexFileColumns.IsSelectedSensor:
                    if (this.dataProject.MultiGraphSetting != MultiGraphSettingEnum.JoinNow)
                    {
                        this.ColumnCellClickSensorSelected(cell);
                        this.NotificateViewSelectedChange();
                    }

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Adds one column per key and sets its data type, caption, width and ActivateOnly
        /// activation. The keys are the same ArrayIndexFileColumns constants that CreateDataSet
        /// uses as DataColumn names. Captions come either from ResourceApplication or from
        /// ApplicationSettingsProfile.Instance.FieldNames and are read only here, so a later change
        /// to those names shows only after the control is built again.
        /// </summary>
        private void CreateViewGridColumn()
        {
            //Virtual Column
            UltraGridColumn columnRemove = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Remove, ResourceApplication.LiberoFileColumnRemove);
            // Width comes from a base value and the header text in the grid font. The base values
            // (40, 60, 50, 300) differ per column.
            columnRemove.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnRemove, this.viewGrid.Font);
            // Remove has no DataColumn behind it, so its cells carry no data; what the user sees
            // is the light gray background and the image. ColumnCellClickRemove handles clicks on
            // it.
            columnRemove.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            columnRemove.CellAppearance.BackColor = Color.LightGray;
            columnRemove.CellAppearance.ImageBackground = ResourceApplication.fenretorVIEWER_Table_RemoveFile;
            // ActivateOnly prevents editing. Checkbox values change only through the click
            // handlers.
            columnRemove.CellActivation = Activation.ActivateOnly;

            // IsSelected holds the file-level selection. ColumnCellClickSelected reads the clicked
            // value but writes nothing back; the displayed value changes when the rows are
            // rebuilt.
            UltraGridColumn columnSelected = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.IsSelected, ResourceApplication.LiberoFileColumnSelected);
            columnSelected.DataType = typeof(bool);
            columnSelected.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            columnSelected.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnSelected, this.viewGrid.Font);
            columnSelected.CellActivation = Activation.ActivateOnly;
            
            // IsSelectedSensor holds one sensor's selection. Unlike IsSelected,
            // ColumnCellClickSensorSelected writes new values straight into these cells before it
            // sends them to the controller.
            UltraGridColumn columnSensorSelected = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.IsSelectedSensor, ResourceApplication.LiberoFileColumnSelectedSensor);
            columnSensorSelected.DataType = typeof(bool);
            columnSensorSelected.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            columnSensorSelected.Width = ViewGlobals.CalcWithFromGivenWithAndString(60, ResourceApplication.LiberoFileColumnSelectedSensor, this.viewGrid.Font);
            columnSensorSelected.CellActivation = Activation.ActivateOnly;
            
            // SensorID is typed uint here and in its DataColumn. ActualiseViewGrid and
            // CheckAndActualiseSensorSelected unbox the cell value with a (uint) cast, which
            // throws for a boxed value of any other type, so both types must stay uint.
            UltraGridColumn columnSensorID = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.SensorID, ResourceApplication.LiberoFileColumnSensorID);
            columnSensorID.DataType = typeof(uint);
            columnSensorID.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnSensorID, this.viewGrid.Font);
            columnSensorID.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnSensorUnit = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.SensorUnit, ResourceApplication.LiberoFileColumnSensorUnit);
            columnSensorUnit.DataType = typeof(string);
            columnSensorUnit.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.LiberoFileColumnSensorUnit, this.viewGrid.Font);
            columnSensorUnit.CellActivation = Activation.ActivateOnly;
            
            // FileID links each row back to the model. Several handlers unbox it with an (int)
            // cast and use it as the DataPDFDictionary key or as the ID passed to the controller.
            // Its caption is formatted with the application's product name.
            UltraGridColumn columnFileID = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FileID, string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName));
            columnFileID.DataType = typeof(int);
            // FileID is shown with 8 digits, the same format the removal error messages use.
            columnFileID.Format = "D8";
            columnFileID.Width = ViewGlobals.CalcWithFromGivenWithAndString(50, string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName), this.viewGrid.Font);
            columnFileID.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnPDFFileName = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.PDFFileName, ResourceApplication.LiberoFileColumnFileName);
            columnPDFFileName.DataType = typeof(string);
            columnPDFFileName.Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ResourceApplication.LiberoFileColumnFileName, this.viewGrid.Font);
            columnPDFFileName.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnPDFFilePath = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.PDFFilePath, ResourceApplication.LiberoFileColumnPath);
            columnPDFFilePath.DataType = typeof(string);
            columnPDFFilePath.Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ResourceApplication.LiberoFileColumnPath, this.viewGrid.Font);
            columnPDFFilePath.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnPDFFileOriginalReportNumber = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.PDFFileOriginalReportNumber, ResourceApplication.LiberoFileColumnOriginalRepNo);
            columnPDFFileOriginalReportNumber.DataType = typeof(string);
            columnPDFFileOriginalReportNumber.Width = ViewGlobals.CalcWithFromGivenWithAndString(150, ResourceApplication.LiberoFileColumnOriginalRepNo, this.viewGrid.Font);
            columnPDFFileOriginalReportNumber.CellActivation = Activation.ActivateOnly;
            
            // This caption, and the captions of the columns that follow, come from the settings
            // profile's field names rather than from fixed resources.
            UltraGridColumn columnPDFFileOriginalReportTitle = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.PDFFileOriginalReportTitle, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnReportTitle]);
            columnPDFFileOriginalReportTitle.DataType = typeof(string);
            columnPDFFileOriginalReportTitle.Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnReportTitle], this.viewGrid.Font);
            columnPDFFileOriginalReportTitle.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnPDFFileOriginalLoggerID = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.PDFFileOriginalLoggerID, ResourceApplication.LiberoFileColumnLoggerID);
            columnPDFFileOriginalLoggerID.DataType = typeof(string);
            columnPDFFileOriginalLoggerID.Width = ViewGlobals.CalcWithFromGivenWithAndString(150, ResourceApplication.LiberoFileColumnLoggerID, this.viewGrid.Font);
            columnPDFFileOriginalLoggerID.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnPDFAlarmState = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.AlarmState, ResourceApplication.LiberoFileColumnAlarmState);
            columnPDFAlarmState.DataType = typeof(string);
            columnPDFAlarmState.Width = ViewGlobals.CalcWithFromGivenWithAndString(60, ResourceApplication.LiberoFileColumnAlarmState, this.viewGrid.Font);
            columnPDFAlarmState.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnComputerName = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.ComputerName, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DataFromPC]);
            columnComputerName.DataType = typeof(string);
            columnComputerName.Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DataFromPC], this.viewGrid.Font);
            columnComputerName.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnUTCOffsetHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.UTCOffsetHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCOffsetHeader]);
            columnUTCOffsetHeader.DataType = typeof(string);
            columnUTCOffsetHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCOffsetHeader], this.viewGrid.Font);
            columnUTCOffsetHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnUTCAlarmHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.UTCAlarmHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCAlarmHeader]);
            columnUTCAlarmHeader.DataType = typeof(string);
            columnUTCAlarmHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCAlarmHeader], this.viewGrid.Font);
            columnUTCAlarmHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnTZHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.TZHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.TimeZoneHeader]);
            columnTZHeader.DataType = typeof(string);
            columnTZHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.TimeZoneHeader], this.viewGrid.Font);
            columnTZHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnDSTHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.DSTHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DSTHeader]);
            columnDSTHeader.DataType = typeof(string);
            columnDSTHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DSTHeader], this.viewGrid.Font);
            columnDSTHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnStartHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.StartHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.StartHeader]);
            columnStartHeader.DataType = typeof(string);
            columnStartHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.StartHeader], this.viewGrid.Font);
            columnStartHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnStopHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.StopHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.StopHeader]);
            columnStopHeader.DataType = typeof(string);
            columnStopHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.StopHeader], this.viewGrid.Font);
            columnStopHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnFENRETORViewerHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerHeader]);
            columnFENRETORViewerHeader.DataType = typeof(string);
            columnFENRETORViewerHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerHeader], this.viewGrid.Font);
            columnFENRETORViewerHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnLiberoManagerHeader = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LiberoManagerHeader, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoManagerHeader]);
            columnLiberoManagerHeader.DataType = typeof(string);
            columnLiberoManagerHeader.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoManagerHeader], this.viewGrid.Font);
            columnLiberoManagerHeader.CellActivation = Activation.ActivateOnly;

            UltraGridColumn columnUTCStart = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.UTCStart, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCStart]);
            columnUTCStart.DataType = typeof(string);
            columnUTCStart.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCStart], this.viewGrid.Font);
            columnUTCStart.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnUTCStop = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.UTCStop, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCStop]);
            columnUTCStop.DataType = typeof(string);
            columnUTCStop.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.UTCStop], this.viewGrid.Font);
            columnUTCStop.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnTZStart = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.TZStart, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.TZStart]);
            columnTZStart.DataType = typeof(string);
            columnTZStart.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.TZStart], this.viewGrid.Font);
            columnTZStart.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnTZStop = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.TZStop, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.TZStop]);
            columnTZStop.DataType = typeof(string);
            columnTZStop.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.TZStop], this.viewGrid.Font);
            columnTZStop.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnDSTStart = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.DSTStart, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DSTStart]);
            columnDSTStart.DataType = typeof(string);
            columnDSTStart.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DSTStart], this.viewGrid.Font);
            columnDSTStart.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnDSTStop = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.DSTStop, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DSTStop]);
            columnDSTStop.DataType = typeof(string);
            columnDSTStop.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.DSTStop], this.viewGrid.Font);
            columnDSTStop.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerPDFFilename = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerPDFFilename, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerPDFFilename]);
            columnFENRETORViewerPDFFilename.DataType = typeof(string);
            columnFENRETORViewerPDFFilename.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerPDFFilename], this.viewGrid.Font);
            columnFENRETORViewerPDFFilename.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerPDFFilepath = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerPDFFilepath, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerPDFFilepath]);
            columnFENRETORViewerPDFFilepath.DataType = typeof(string);
            columnFENRETORViewerPDFFilepath.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerPDFFilepath], this.viewGrid.Font);
            columnFENRETORViewerPDFFilepath.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerReportNumber = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerReportNumber, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerReportNumber]);
            columnFENRETORViewerReportNumber.DataType = typeof(string);
            columnFENRETORViewerReportNumber.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerReportNumber], this.viewGrid.Font);
            columnFENRETORViewerReportNumber.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerAlarmState = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerAlarmState, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerAlarmState]);
            columnFENRETORViewerAlarmState.DataType = typeof(string);
            columnFENRETORViewerAlarmState.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerAlarmState], this.viewGrid.Font);
            columnFENRETORViewerAlarmState.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerReportTitle = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerReportTitle, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerReportTitle]);
            columnFENRETORViewerReportTitle.DataType = typeof(string);
            columnFENRETORViewerReportTitle.Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerReportTitle], this.viewGrid.Font);
            columnFENRETORViewerReportTitle.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerReportLayoutTitle = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerReportLayoutTitle, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerReportLayoutTitle]);
            columnFENRETORViewerReportLayoutTitle.DataType = typeof(string);
            columnFENRETORViewerReportLayoutTitle.Width = ViewGlobals.CalcWithFromGivenWithAndString(300, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerReportLayoutTitle], this.viewGrid.Font);
            columnFENRETORViewerReportLayoutTitle.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerCreatedBy = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerCreatedBy, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerCreatedBy]);
            columnFENRETORViewerCreatedBy.DataType = typeof(string);
            columnFENRETORViewerCreatedBy.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerCreatedBy], this.viewGrid.Font);
            columnFENRETORViewerCreatedBy.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerCreatedOn = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerCreatedOn, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerCreatedOn]);
            columnFENRETORViewerCreatedOn.DataType = typeof(string);
            columnFENRETORViewerCreatedOn.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerCreatedOn], this.viewGrid.Font);
            columnFENRETORViewerCreatedOn.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerScheduledOn = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerScheduledOn, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerScheduledOn]);
            columnFENRETORViewerScheduledOn.DataType = typeof(string);
            columnFENRETORViewerScheduledOn.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerScheduledOn], this.viewGrid.Font);
            columnFENRETORViewerScheduledOn.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerWithAuthority = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerWithAuthority, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerWithAuthority]);
            columnFENRETORViewerWithAuthority.DataType = typeof(string);
            columnFENRETORViewerWithAuthority.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerWithAuthority], this.viewGrid.Font);
            columnFENRETORViewerWithAuthority.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerWithSignature = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerWithSignature, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerWithSignature]);
            columnFENRETORViewerWithSignature.DataType = typeof(string);
            columnFENRETORViewerWithSignature.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerWithSignature], this.viewGrid.Font);
            columnFENRETORViewerWithSignature.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerUTCOffset = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerUTCOffset, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerUTCOffset]);
            columnFENRETORViewerUTCOffset.DataType = typeof(string);
            columnFENRETORViewerUTCOffset.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerUTCOffset], this.viewGrid.Font);
            columnFENRETORViewerUTCOffset.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerDST = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerDST, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerDST]);
            columnFENRETORViewerDST.DataType = typeof(string);
            columnFENRETORViewerDST.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerDST], this.viewGrid.Font);
            columnFENRETORViewerDST.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerUTCAlarm = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerUTCAlarm, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerUTCAlarm]);
            columnFENRETORViewerUTCAlarm.DataType = typeof(string);
            columnFENRETORViewerUTCAlarm.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerUTCAlarm], this.viewGrid.Font);
            columnFENRETORViewerUTCAlarm.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerTZ = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerTZ, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerTZ]);
            columnFENRETORViewerTZ.DataType = typeof(string);
            columnFENRETORViewerTZ.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerTZ], this.viewGrid.Font);
            columnFENRETORViewerTZ.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerDSTAlarm = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerDSTAlarm, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerDSTAlarm]);
            columnFENRETORViewerDSTAlarm.DataType = typeof(string);
            columnFENRETORViewerDSTAlarm.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.FENRETORViewerDSTAlarm], this.viewGrid.Font);
            columnFENRETORViewerDSTAlarm.CellActivation = Activation.ActivateOnly;
            
            // The eight FENRETORViewerInfo columns take their captions from
            // LiberoFileColumnInfoField1 to LiberoFileColumnInfoField8, one index each.
            UltraGridColumn columnFENRETORViewerInfo1 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField1]);
            columnFENRETORViewerInfo1.DataType = typeof(string);
            columnFENRETORViewerInfo1.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField1], this.viewGrid.Font);
            columnFENRETORViewerInfo1.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerInfo2 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField2]);
            columnFENRETORViewerInfo2.DataType = typeof(string);
            columnFENRETORViewerInfo2.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField2], this.viewGrid.Font);
            columnFENRETORViewerInfo2.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerInfo3 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo3, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField3]);
            columnFENRETORViewerInfo3.DataType = typeof(string);
            columnFENRETORViewerInfo3.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField3], this.viewGrid.Font);
            columnFENRETORViewerInfo3.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerInfo4 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo4, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField4]);
            columnFENRETORViewerInfo4.DataType = typeof(string);
            columnFENRETORViewerInfo4.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField4], this.viewGrid.Font);
            columnFENRETORViewerInfo4.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerInfo5 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo5, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField5]);
            columnFENRETORViewerInfo5.DataType = typeof(string);
            columnFENRETORViewerInfo5.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField5], this.viewGrid.Font);
            columnFENRETORViewerInfo5.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerInfo6 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo6, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField6]);
            columnFENRETORViewerInfo6.DataType = typeof(string);
            columnFENRETORViewerInfo6.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField6], this.viewGrid.Font);
            columnFENRETORViewerInfo6.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerInfo7 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo7, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField7]);
            columnFENRETORViewerInfo7.DataType = typeof(string);
            columnFENRETORViewerInfo7.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField7], this.viewGrid.Font);
            columnFENRETORViewerInfo7.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnFENRETORViewerInfo8 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.FENRETORViewerInfo8, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField8]);
            columnFENRETORViewerInfo8.DataType = typeof(string);
            columnFENRETORViewerInfo8.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoField8], this.viewGrid.Font);
            columnFENRETORViewerInfo8.CellActivation = Activation.ActivateOnly;
            
            // Each InfoN column takes its caption from the field name at index N+1 (Info1 uses
            // Info2, and so on up to Info8 using Info9).
            UltraGridColumn columnInfo1 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine1]);
            columnInfo1.DataType = typeof(string);
            columnInfo1.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine1], this.viewGrid.Font);
            columnInfo1.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnInfo2 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine2]);
            columnInfo2.DataType = typeof(string);
            columnInfo2.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine2], this.viewGrid.Font);
            columnInfo2.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnInfo3 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info3, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine3]);
            columnInfo3.DataType = typeof(string);
            columnInfo3.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine3], this.viewGrid.Font);
            columnInfo3.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnInfo4 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info4, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine4]);
            columnInfo4.DataType = typeof(string);
            columnInfo4.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine4], this.viewGrid.Font);
            columnInfo4.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnInfo5 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info5, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine5]);
            columnInfo5.DataType = typeof(string);
            columnInfo5.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine5], this.viewGrid.Font);
            columnInfo5.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnInfo6 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info6, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine6]);
            columnInfo6.DataType = typeof(string);
            columnInfo6.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine6], this.viewGrid.Font);
            columnInfo6.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnInfo7 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info7, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine7]);
            columnInfo7.DataType = typeof(string);
            columnInfo7.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine7], this.viewGrid.Font);
            columnInfo7.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnInfo8 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.Info8, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine8]);
            columnInfo8.DataType = typeof(string);
            columnInfo8.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnInfoLine8], this.viewGrid.Font);
            columnInfo8.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMReportTitle = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMReportTitle, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmReportTitle]);
            columnLMReportTitle.DataType = typeof(string);
            columnLMReportTitle.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmReportTitle], this.viewGrid.Font);
            columnLMReportTitle.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMFileName = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMFileName, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmConfiguredFileName]);
            columnLMFileName.DataType = typeof(string);
            columnLMFileName.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LiberoFileColumnLmConfiguredFileName], this.viewGrid.Font);
            columnLMFileName.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMLoggerID = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMLoggerID, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMLoggerID]);
            columnLMLoggerID.DataType = typeof(string);
            columnLMLoggerID.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMLoggerID], this.viewGrid.Font);
            columnLMLoggerID.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMRecords = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMRecords, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMRecords]);
            columnLMRecords.DataType = typeof(string);
            columnLMRecords.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMRecords], this.viewGrid.Font);
            columnLMRecords.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMAlarmState = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMAlarmState, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMAlarmState]);
            columnLMAlarmState.DataType = typeof(string);
            columnLMAlarmState.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMAlarmState], this.viewGrid.Font);
            columnLMAlarmState.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMStart1 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMStart1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMStart1]);
            columnLMStart1.DataType = typeof(string);
            columnLMStart1.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMStart1], this.viewGrid.Font);
            columnLMStart1.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMInterval1 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMInterval1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMInterval1]);
            columnLMInterval1.DataType = typeof(string);
            columnLMInterval1.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMInterval1], this.viewGrid.Font);
            columnLMInterval1.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMReps1 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMReps1, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMReps1]);
            columnLMReps1.DataType = typeof(string);
            columnLMReps1.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMReps1], this.viewGrid.Font);
            columnLMReps1.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMStart2 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMStart2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMStart2]);
            columnLMStart2.DataType = typeof(string);
            columnLMStart2.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMStart2], this.viewGrid.Font);
            columnLMStart2.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMInterval2 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMInterval2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMInterval2]);
            columnLMInterval2.DataType = typeof(string);
            columnLMInterval2.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMInterval2], this.viewGrid.Font);
            columnLMInterval2.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMReps2 = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMReps2, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMReps2]);
            columnLMReps2.DataType = typeof(string);
            columnLMReps2.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMReps2], this.viewGrid.Font);
            columnLMReps2.CellActivation = Activation.ActivateOnly;
            
            UltraGridColumn columnLMCHLParam = this.viewGrid.Rows.Band.Columns.Add(ArrayIndexFileColumns.LMCHLParam, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMCHLParam]);
            columnLMCHLParam.DataType = typeof(string);
            columnLMCHLParam.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ApplicationSettingsProfile.Instance.FieldNames[FieldNamesIndex.LMCHLParam], this.viewGrid.Font);
            columnLMCHLParam.CellActivation = Activation.ActivateOnly;
        }

        /// <summary>
        /// Called once, from CreateViewGrid. It creates the data set, binds the grid to it and adds
        /// the single table whose column order sets the row layout that CreateViewGridData follows.
        /// </summary>
        private void CreateDataSet()
        {
            this.dataSetForViewGrid = new System.Data.DataSet();
            // Invariant culture makes data set comparisons and conversions independent of the
            // user's locale.
            this.dataSetForViewGrid.Locale = CultureInfo.InvariantCulture;

            // The grid is bound to the data set before the table is added. The grid band takes its
            // columns from the table once it is added.
            this.viewGrid.DataSource = this.dataSetForViewGrid;
            this.viewGrid.DataBind();

            DataTable dataTable = new DataTable("Grid");
            dataTable.Locale = CultureInfo.InvariantCulture;

            // The order of these DataColumns is the contract for the positional dataRows.Add calls
            // in CreateViewGridData. The Remove column has no DataColumn here: it stays an unbound
            // grid column, so it takes no slot in those calls.
            DataColumn dc0 = new System.Data.DataColumn(ArrayIndexFileColumns.IsSelected, typeof(bool));
            DataColumn dc1 = new System.Data.DataColumn(ArrayIndexFileColumns.IsSelectedSensor, typeof(bool));
            DataColumn dc2 = new System.Data.DataColumn(ArrayIndexFileColumns.SensorID, typeof(uint));
            DataColumn dc3 = new System.Data.DataColumn(ArrayIndexFileColumns.SensorUnit, typeof(string));
            DataColumn dc4 = new System.Data.DataColumn(ArrayIndexFileColumns.FileID, typeof(int));
            DataColumn dc5 = new System.Data.DataColumn(ArrayIndexFileColumns.PDFFileName, typeof(string));
            DataColumn dc6 = new System.Data.DataColumn(ArrayIndexFileColumns.PDFFilePath, typeof(string));
            DataColumn dc7 = new System.Data.DataColumn(ArrayIndexFileColumns.PDFFileOriginalReportTitle, typeof(string));
            DataColumn dc8 = new System.Data.DataColumn(ArrayIndexFileColumns.PDFFileOriginalReportNumber, typeof(string));
            DataColumn dc9 = new System.Data.DataColumn(ArrayIndexFileColumns.PDFFileOriginalLoggerID, typeof(string));
            DataColumn dc10 = new System.Data.DataColumn(ArrayIndexFileColumns.AlarmState, typeof(string));
            DataColumn dc11 = new System.Data.DataColumn(ArrayIndexFileColumns.ComputerName, typeof(string));
            DataColumn dc12 = new System.Data.DataColumn(ArrayIndexFileColumns.UTCOffsetHeader, typeof(string));
            DataColumn dc13 = new System.Data.DataColumn(ArrayIndexFileColumns.UTCAlarmHeader, typeof(string));
            DataColumn dc14 = new System.Data.DataColumn(ArrayIndexFileColumns.TZHeader, typeof(string));
            DataColumn dc15 = new System.Data.DataColumn(ArrayIndexFileColumns.DSTHeader, typeof(string));
            DataColumn dc16 = new System.Data.DataColumn(ArrayIndexFileColumns.StartHeader, typeof(string));
            DataColumn dc17 = new System.Data.DataColumn(ArrayIndexFileColumns.StopHeader, typeof(string));
            DataColumn dc18 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerHeader, typeof(string));
            DataColumn dc19 = new System.Data.DataColumn(ArrayIndexFileColumns.LiberoManagerHeader, typeof(string));
            DataColumn dc20 = new System.Data.DataColumn(ArrayIndexFileColumns.UTCStart, typeof(string));
            DataColumn dc21 = new System.Data.DataColumn(ArrayIndexFileColumns.UTCStop, typeof(string));
            DataColumn dc22 = new System.Data.DataColumn(ArrayIndexFileColumns.TZStart, typeof(string));
            DataColumn dc23 = new System.Data.DataColumn(ArrayIndexFileColumns.TZStop, typeof(string));
            DataColumn dc24 = new System.Data.DataColumn(ArrayIndexFileColumns.DSTStart, typeof(string));
            DataColumn dc25 = new System.Data.DataColumn(ArrayIndexFileColumns.DSTStop, typeof(string));
            DataColumn dc26 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerPDFFilename, typeof(string));
            DataColumn dc27 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerPDFFilepath, typeof(string));
            DataColumn dc28 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerReportNumber, typeof(string));
            DataColumn dc29 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerAlarmState, typeof(string));
            DataColumn dc30 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerReportTitle, typeof(string));
            DataColumn dc31 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerReportLayoutTitle, typeof(string));
            DataColumn dc32 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerCreatedBy, typeof(string));
            DataColumn dc33 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerCreatedOn, typeof(string));
            DataColumn dc34 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerScheduledOn, typeof(string));
            DataColumn dc35 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerWithAuthority, typeof(string));
            DataColumn dc36 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerWithSignature, typeof(string));
            DataColumn dc37 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerUTCOffset, typeof(string));
            DataColumn dc38 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerDST, typeof(string));
            DataColumn dc39 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerUTCAlarm, typeof(string));
            DataColumn dc40 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerTZ, typeof(string));
            DataColumn dc41 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerDSTAlarm, typeof(string));
            DataColumn dc42 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo1, typeof(string));
            DataColumn dc43 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo2, typeof(string));
            DataColumn dc44 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo3, typeof(string));
            DataColumn dc45 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo4, typeof(string));
            DataColumn dc46 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo5, typeof(string));
            DataColumn dc47 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo6, typeof(string));
            DataColumn dc48 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo7, typeof(string));
            DataColumn dc49 = new System.Data.DataColumn(ArrayIndexFileColumns.FENRETORViewerInfo8, typeof(string));
            DataColumn dc50 = new System.Data.DataColumn(ArrayIndexFileColumns.Info1, typeof(string));
            DataColumn dc51 = new System.Data.DataColumn(ArrayIndexFileColumns.Info2, typeof(string));
            DataColumn dc52 = new System.Data.DataColumn(ArrayIndexFileColumns.Info3, typeof(string));
            DataColumn dc53 = new System.Data.DataColumn(ArrayIndexFileColumns.Info4, typeof(string));
            DataColumn dc54 = new System.Data.DataColumn(ArrayIndexFileColumns.Info5, typeof(string));
            DataColumn dc55 = new System.Data.DataColumn(ArrayIndexFileColumns.Info6, typeof(string));
            DataColumn dc56 = new System.Data.DataColumn(ArrayIndexFileColumns.Info7, typeof(string));
            DataColumn dc57 = new System.Data.DataColumn(ArrayIndexFileColumns.Info8, typeof(string));
            DataColumn dc58 = new System.Data.DataColumn(ArrayIndexFileColumns.LMReportTitle, typeof(string));
            DataColumn dc59 = new System.Data.DataColumn(ArrayIndexFileColumns.LMFileName, typeof(string));
            DataColumn dc60 = new System.Data.DataColumn(ArrayIndexFileColumns.LMLoggerID, typeof(string));
            DataColumn dc61 = new System.Data.DataColumn(ArrayIndexFileColumns.LMRecords, typeof(string));
            DataColumn dc62 = new System.Data.DataColumn(ArrayIndexFileColumns.LMAlarmState, typeof(string));
            DataColumn dc63 = new System.Data.DataColumn(ArrayIndexFileColumns.LMStart1, typeof(string));
            DataColumn dc64 = new System.Data.DataColumn(ArrayIndexFileColumns.LMInterval1, typeof(string));
            DataColumn dc65 = new System.Data.DataColumn(ArrayIndexFileColumns.LMReps1, typeof(string));
            DataColumn dc66 = new System.Data.DataColumn(ArrayIndexFileColumns.LMStart2, typeof(string));
            DataColumn dc67 = new System.Data.DataColumn(ArrayIndexFileColumns.LMInterval2, typeof(string));
            DataColumn dc68 = new System.Data.DataColumn(ArrayIndexFileColumns.LMReps2, typeof(string));
            DataColumn dc69 = new System.Data.DataColumn(ArrayIndexFileColumns.LMCHLParam, typeof(string));

            // AddRange keeps the array order, so this array, not the dc numbering, fixes the
            // positions the row values must follow.
            dataTable.Columns.AddRange(new DataColumn[] { dc0, dc1, dc2, dc3, dc4, dc5, dc6, dc7, dc8, dc9, dc10, dc11, dc12, dc13, dc14, dc15, dc16, dc17, dc18, dc19, dc20, dc21, dc22, dc23, dc24, dc25, dc26, dc27, dc28, dc29, dc30, dc31, dc32, dc33, dc34, dc35, dc36, dc37, dc38, dc39, dc40, dc41, dc42, dc43, dc44, dc45, dc46, dc47, dc48, dc49, dc50, dc51, dc52, dc53, dc54, dc55, dc56, dc57, dc58, dc59, dc60, dc61, dc62, dc63, dc64, dc65, dc66, dc67, dc68, dc69 });
            this.dataSetForViewGrid.Tables.Add(dataTable);
        }

        /// <summary>
        /// Builds both menus once and wires each item's Click: the table menu copies rows, and the
        /// header menu opens the column chooser.
        /// </summary>
        private void CreateGridContextMenu()
        {
            this.popupTable = new ContextMenu();
            MenuItem menuItemPopupTableCopyRows = new MenuItem();
            menuItemPopupTableCopyRows.Text = ResourceMenu.CopySelectedTableRows;
            menuItemPopupTableCopyRows.Click += new EventHandler(this.MenuItemPopupTableCopyRowsClick);
            this.popupTable.MenuItems.Add(menuItemPopupTableCopyRows);

            this.popupWindow = new ContextMenu();
            MenuItem menuItemPopupWindow = new MenuItem();
            menuItemPopupWindow.Text = ResourceMenu.SetupColumns;
            menuItemPopupWindow.Click += new EventHandler(this.MenuItemPopupWindowClick);
            this.popupWindow.MenuItems.Add(menuItemPopupWindow);
            // The MouseUp handler is wired here, not with the other grid events, so the header
            // menu exists before it can open.
            this.viewGrid.MouseUp += new MouseEventHandler(this.ViewGridMouseUpForShowContextMenu);
        }

        private void MenuItemPopupTableCopyRowsClick(object sender, EventArgs e)
        {
            // Copies the selected rows through the grid's own clipboard action.
            this.viewGrid.PerformAction(UltraGridAction.Copy);
        }

        /// <summary>
        /// Opens the column chooser. The columns outside sensibleColumnNames are split into shown
        /// and hidden lists by their current Hidden flag and passed on as captions. On OK the
        /// returned lists are written into ViewFileHiddenColumns and applied; on Cancel neither the
        /// settings nor the grid change. Example: moving column X's caption to the hidden list
        /// stores X as true, and SetViewGridVisibleColumns then hides X.
        /// </summary>
        private void MenuItemPopupWindowClick(object sender, EventArgs e)
        {
            List<string> showList = new List<string>();
            List<string> hideList = new List<string>();
            DialogChooseColumns chooseColumnDialog = new DialogChooseColumns();

            // The same collection is read three times: to build the lists, then to map each
            // returned caption back to a column in the show and hide passes.
            ColumnsCollection cols = this.viewGrid.Rows.Band.Columns;

            foreach (UltraGridColumn c in cols)
            {
                // The chooser lists captions, not keys. Fixed columns are left out so they cannot
                // be hidden.
                if (!this.sensibleColumnNames.Contains(c.Key))
                {
                    if (c.Hidden)
                    {
                        hideList.Add(c.Header.Caption);
                    }
                    else
                    {
                        showList.Add(c.Header.Caption);
                    }
                }
            }

            chooseColumnDialog.ShowList = showList;
            chooseColumnDialog.HideList = hideList;

            // The dialog is shown modally with this control as owner. Its lists replace the local
            // ones only when it returns OK.
            if (chooseColumnDialog.ShowDialog(this) == DialogResult.OK)
            {
                showList = chooseColumnDialog.ShowList;
                hideList = chooseColumnDialog.HideList;

                // A returned caption that matches no column is ignored, because the inner loop
                // ends without a match.
                foreach (string s in showList)
                {
                    foreach (UltraGridColumn c in cols)
                    {
                        // Lists are matched back to columns by caption, and the first column with
                        // that caption wins. Two columns with the same caption would both map to
                        // the first one.
                        if (c.Header.Caption == s)
                        {
                            // Showing only clears entries that exist. A key with no entry is
                            // already treated as visible.
                            if (ApplicationSettingsProfile.Instance.ViewFileHiddenColumns.ContainsKey(c.Key))
                            {
                                if (ApplicationSettingsProfile.Instance.ViewFileHiddenColumns[c.Key])
                                {
                                    ApplicationSettingsProfile.Instance.ViewFileHiddenColumns[c.Key] = false;
                                }
                            }

                            break;
                        }
                    }
                }

                // Hidden captions are processed after shown ones, so a caption that appears in
                // both lists ends up hidden.
                foreach (string h in hideList)
                {
                    foreach (UltraGridColumn c in cols)
                    {
                        if (c.Header.Caption == h)
                        {
                            // Hiding adds an entry for a key not seen before, so the settings grow
                            // only as columns are hidden.
                            if (!ApplicationSettingsProfile.Instance.ViewFileHiddenColumns.ContainsKey(c.Key))
                            {
                                ApplicationSettingsProfile.Instance.ViewFileHiddenColumns.Add(c.Key, true);
                            }
                            else
                            {
                                if (!ApplicationSettingsProfile.Instance.ViewFileHiddenColumns[c.Key])
                                {
                                    ApplicationSettingsProfile.Instance.ViewFileHiddenColumns[c.Key] = true;
                                }
                            }

                            break;
                        }
                    }
                }
                // The settings are applied to the grid only after both lists are processed, and
                // only on OK.
                this.SetViewGridVisibleColumns();
            }
        }

        /// <summary>
        /// Allows column moving with the grid's default behaviour and subscribes to position
        /// changes. SaveColumnPositions then keeps each order the user sets by moving a column.
        /// </summary>
        private void CreateViewGridHeader()
        {
            this.viewGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.Default;
            this.viewGrid.AfterColPosChanged += new AfterColPosChangedEventHandler(this.ViewGridColumnPosChangedEvent);
            // Header clicks sort on several columns. This is separate from column moving, which
            // triggers the save above.
            this.viewGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        }

        private void ViewGridColumnPosChangedEvent(object sender, AfterColPosChangedEventArgs e)
        {
            // Only user moves are saved. Other position changes do not overwrite the saved order.
            if (e.PosChanged == PosChanged.Moved)
            {
                this.SaveColumnPositions();
            }
        }

        /// <summary>
        /// Records every column, hidden ones and the Remove column included, as position to key.
        /// Example: columns at positions 0, 1 and 2 keyed A, B and C give {0:A, 1:B, 2:C}.
        /// SetCustomColumnPositions reads this map back when the control is next built.
        /// </summary>
        private void SaveColumnPositions()
        {
            // VisiblePosition is the key, so two columns reporting the same position would make
            // Add throw.
            SerializableDictionary<int, string> viewFileColumnOrderTMP = new SerializableDictionary<int, string>();
            foreach (UltraGridColumn gridColumn in this.viewGrid.Rows.Band.Columns)
            {
                viewFileColumnOrderTMP.Add(gridColumn.Header.VisiblePosition, gridColumn.Key);
            }

            // The saved order is replaced as a whole, including hidden columns.
            ApplicationSettingsProfile.Instance.ViewFileColumnOrder = viewFileColumnOrderTMP;
        }

        /// <summary>
        /// The settings map is keyed by position, so it cannot hold two entries for one position.
        /// Columns with no saved entry are not set and end wherever the other assignments move
        /// them.
        /// </summary>
        private void SetCustomColumnPositions()
        {
            // Sorting applies positions in ascending order, so each assignment shifts only columns
            // to its right. Example: {2:A, 0:B} sets B to 0 first, then A to 2.
            SortedDictionary<int, string> viewFileColumnOrderTMP = new SortedDictionary<int, string>();
            foreach (KeyValuePair<int, string> kvPair in ApplicationSettingsProfile.Instance.ViewFileColumnOrder)
            {
                // Copying into a SortedDictionary orders the entries by position, whatever order
                // the settings map enumerates in.
                viewFileColumnOrderTMP.Add(kvPair.Key, kvPair.Value);
            }

            foreach (KeyValuePair<int, string> kvPair2 in viewFileColumnOrderTMP)
            {
                // Saved keys with no matching column are skipped, so stale entries in the settings
                // do no harm.
                if (this.viewGrid.Rows.Band.Columns.Exists(kvPair2.Value))
                {
                    this.viewGrid.Rows.Band.Columns[kvPair2.Value].Header.VisiblePosition = kvPair2.Key;
                }
            }
        }

        /// <summary>
        /// Runs at construction and after the chooser closes with OK. It sets Hidden on every
        /// column outside sensibleColumnNames, to true and back to false, so the grid follows the
        /// settings exactly.
        /// </summary>
        private void SetViewGridVisibleColumns()
        {
            ColumnsCollection columns = this.viewGrid.Rows.Band.Columns;

            foreach (UltraGridColumn column in columns)
            {
                // Columns in sensibleColumnNames are never hidden by settings and are left out of
                // the column chooser.
                if (!this.sensibleColumnNames.Contains(column.Key))
                {
                    // A column is hidden only when its key is present with the value true. An
                    // absent key means visible.
                    column.Hidden = ApplicationSettingsProfile.Instance.ViewFileHiddenColumns.ContainsKey(column.Key) && ApplicationSettingsProfile.Instance.ViewFileHiddenColumns[column.Key];
                }
            }
        }

        /// <summary>
        /// Draws the three images from a 16 by 16 CheckBox that is never shown on screen; it is
        /// only painted into bitmaps with DrawToBitmap.
        /// </summary>
        private void CreateCheckboxImagesForGrid()
        {
            CheckBox c = new System.Windows.Forms.CheckBox();
            c.Width = 16;
            c.Height = 16;
            c.BackColor = Color.White;
            // Three images from one CheckBox: unchecked, checked, then checked and disabled. Each
            // DrawToBitmap captures the state set just before it, so the order matters.
            this.unselectedCheckboxImage = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(this.unselectedCheckboxImage, c.Bounds);
            this.selectedCheckboxImage = new Bitmap(c.Width, c.Height);
            c.Checked = true;
            c.DrawToBitmap(this.selectedCheckboxImage, c.Bounds);
            this.selectedCheckBoxImageMultiGraph = new Bitmap(c.Width, c.Height);
            // Disabling is what sets the multi-graph image apart from the plain checked one.
            c.Checked = true;
            c.Enabled = false;
            c.DrawToBitmap(this.selectedCheckBoxImageMultiGraph, c.Bounds);
        }

        /// <summary>
        /// Rebuilds every row from the model. For each file it copies the fixed-length line arrays
        /// into locals, then adds one row per sensor, or one placeholder row when the file has
        /// none, and finally restyles all rows. Each file's rows are added one after another, so
        /// they are adjacent, as cell merging needs. OnControllerUpdateView is the only caller.
        /// </summary>
        private void CreateViewGridData()
        {
            // Clear removes rows only. The table and its column schema stay bound to the grid.
            this.dataSetForViewGrid.Clear();

            // Rows are added in the order DataPDFDictionary.Values enumerates. The grid may
            // re-sort them later through header clicks.
            foreach (IDataPDF pdf in this.dataProject.DataPDFDictionary.Values)
            {
                // Every local starts empty, so a line set that fails its length check gives empty
                // strings rather than nulls in its cells.
                string info1 = string.Empty;
                string info2 = string.Empty;
                string info3 = string.Empty;
                string info4 = string.Empty;
                string info5 = string.Empty;
                string info6 = string.Empty;
                string info7 = string.Empty;
                string info8 = string.Empty;
                string fieldInfo1 = string.Empty;
                string fieldInfo2 = string.Empty;
                string fieldInfo3 = string.Empty;
                string fieldInfo4 = string.Empty;
                string fieldInfo5 = string.Empty;
                string fieldInfo6 = string.Empty;
                string fieldInfo7 = string.Empty;
                string fieldInfo8 = string.Empty;
                string hiddenLine0 = string.Empty;
                string hiddenLine1 = string.Empty;
                string lmInfo0 = string.Empty;
                string lmInfo1 = string.Empty;
                string lmInfo2 = string.Empty;
                string lmInfo3 = string.Empty;
                string lmInfo4 = string.Empty;
                string lmInfo5 = string.Empty;
                string lmInfo6 = string.Empty;
                string lmInfo7 = string.Empty;
                string fieldLMInfo0 = string.Empty;
                string fieldLMInfo1 = string.Empty;
                string fieldLMInfo2 = string.Empty;
                string fieldLMInfo3 = string.Empty;
                string fieldLMInfo4 = string.Empty;
                string fieldLMInfo5 = string.Empty;
                string fieldLMInfo6 = string.Empty;
                string fieldLMInfo7 = string.Empty;
                string lmHiddenInfo0 = string.Empty;
                string lmHiddenInfo1 = string.Empty;
                string lmLine0 = string.Empty;
                string lmLine1 = string.Empty;
                string lmLine2 = string.Empty;
                string lmLine3 = string.Empty;
                string lmLine4 = string.Empty;
                string lmLine5 = string.Empty;
                string lmLine6 = string.Empty;
                string lmLine7 = string.Empty;
                string lmLine8 = string.Empty;
                string lmLine9 = string.Empty;
                string lmLine10 = string.Empty;
                string lmLine11 = string.Empty;
                string lmLine12 = string.Empty;
                string lmLine13 = string.Empty;
                string lmLine14 = string.Empty;
                string lmLine15 = string.Empty;
                string lmLine16 = string.Empty;
                string lmLine17 = string.Empty;
                string lmLine18 = string.Empty;
                string lmLine19 = string.Empty;

                // Info lines are copied only when there are exactly 8. Any other count leaves all
                // eight cells empty, not partly filled.
                if (pdf.Description.InfoLines.Length == 8)
                {
                    info1 = pdf.Description.InfoLines[0];
                    info2 = pdf.Description.InfoLines[1];
                    info3 = pdf.Description.InfoLines[2];
                    info4 = pdf.Description.InfoLines[3];
                    info5 = pdf.Description.InfoLines[4];
                    info6 = pdf.Description.InfoLines[5];
                    info7 = pdf.Description.InfoLines[6];
                    info8 = pdf.Description.InfoLines[7];
                }

                // The same all-or-nothing rule applies to the other line sets: 8 info fields, 2
                // hidden lines, 8 LM info lines, 8 LM fields, 2 LM hidden lines, and exactly 20 LM
                // lines.
                if (pdf.Description.InfoFields != null && pdf.Description.InfoFields.Length == 8)
                {
                    fieldInfo1 = pdf.Description.InfoFields[0];
                    fieldInfo2 = pdf.Description.InfoFields[1];
                    fieldInfo3 = pdf.Description.InfoFields[2];
                    fieldInfo4 = pdf.Description.InfoFields[3];
                    fieldInfo5 = pdf.Description.InfoFields[4];
                    fieldInfo6 = pdf.Description.InfoFields[5];
                    fieldInfo7 = pdf.Description.InfoFields[6];
                    fieldInfo8 = pdf.Description.InfoFields[7];
                }

                if (pdf.Description.HiddenLines != null && pdf.Description.HiddenLines.Length == 2)
                {
                    hiddenLine0 = pdf.Description.HiddenLines[0];
                    hiddenLine1 = pdf.Description.HiddenLines[1];
                }

                if (pdf.LiberoManagerData.LmInfoLines != null && pdf.LiberoManagerData.LmInfoLines.Length == 8)
                {
                    lmInfo0 = pdf.LiberoManagerData.LmInfoLines[0];
                    lmInfo1 = pdf.LiberoManagerData.LmInfoLines[1];
                    lmInfo2 = pdf.LiberoManagerData.LmInfoLines[2];
                    lmInfo3 = pdf.LiberoManagerData.LmInfoLines[3];
                    lmInfo4 = pdf.LiberoManagerData.LmInfoLines[4];
                    lmInfo5 = pdf.LiberoManagerData.LmInfoLines[5];
                    lmInfo6 = pdf.LiberoManagerData.LmInfoLines[6];
                    lmInfo7 = pdf.LiberoManagerData.LmInfoLines[7];
                }

                if (pdf.LiberoManagerData.LmInfoFields != null && pdf.LiberoManagerData.LmInfoFields.Length == 8)
                {
                    fieldLMInfo0 = pdf.LiberoManagerData.LmInfoFields[0];
                    fieldLMInfo1 = pdf.LiberoManagerData.LmInfoFields[1];
                    fieldLMInfo2 = pdf.LiberoManagerData.LmInfoFields[2];
                    fieldLMInfo3 = pdf.LiberoManagerData.LmInfoFields[3];
                    fieldLMInfo4 = pdf.LiberoManagerData.LmInfoFields[4];
                    fieldLMInfo5 = pdf.LiberoManagerData.LmInfoFields[5];
                    fieldLMInfo6 = pdf.LiberoManagerData.LmInfoFields[6];
                    fieldLMInfo7 = pdf.LiberoManagerData.LmInfoFields[7];
                }

                if (pdf.LiberoManagerData.LmHiddenInfo != null && pdf.LiberoManagerData.LmHiddenInfo.Length == 2)
                {
                    lmHiddenInfo0 = pdf.LiberoManagerData.LmHiddenInfo[0];
                    lmHiddenInfo1 = pdf.LiberoManagerData.LmHiddenInfo[1];
                }

                // LmLines fills the last 20 columns, from LMReportTitle through LMCHLParam, in
                // order.
                if (pdf.LiberoManagerData.LmLines != null && pdf.LiberoManagerData.LmLines.Length == 20)
                {
                    lmLine0 = pdf.LiberoManagerData.LmLines[0];
                    lmLine1 = pdf.LiberoManagerData.LmLines[1];
                    lmLine2 = pdf.LiberoManagerData.LmLines[2];
                    lmLine3 = pdf.LiberoManagerData.LmLines[3];
                    lmLine4 = pdf.LiberoManagerData.LmLines[4];
                    lmLine5 = pdf.LiberoManagerData.LmLines[5];
                    lmLine6 = pdf.LiberoManagerData.LmLines[6];
                    lmLine7 = pdf.LiberoManagerData.LmLines[7];
                    lmLine8 = pdf.LiberoManagerData.LmLines[8];
                    lmLine9 = pdf.LiberoManagerData.LmLines[9];
                    lmLine10 = pdf.LiberoManagerData.LmLines[10];
                    lmLine11 = pdf.LiberoManagerData.LmLines[11];
                    lmLine12 = pdf.LiberoManagerData.LmLines[12];
                    lmLine13 = pdf.LiberoManagerData.LmLines[13];
                    lmLine14 = pdf.LiberoManagerData.LmLines[14];
                    lmLine15 = pdf.LiberoManagerData.LmLines[15];
                    lmLine16 = pdf.LiberoManagerData.LmLines[16];
                    lmLine17 = pdf.LiberoManagerData.LmLines[17];
                    lmLine18 = pdf.LiberoManagerData.LmLines[18];
                    lmLine19 = pdf.LiberoManagerData.LmLines[19];
                }

                // A file with sensors gets one row per sensor. A file with none still gets a
                // single row, so it can be listed and removed.
                if (pdf.Configuration.ConfigurationSensorList.Count > 0)
                {
                    // Example: a file with sensors 1, 2 and 3 yields three rows that repeat every
                    // file-level value and differ only in sensor selection, SensorID and unit.
                    foreach (IConfigurationSensor cSensor in pdf.Configuration.ConfigurationSensorList)
                    {
                        // A row that fails is logged and skipped, so the remaining sensors and
                        // files still load.
                        try
                        {
                            // The "Grid" name must match the DataTable name given in
                            // CreateDataSet, or this lookup returns no table.
                            System.Data.DataRowCollection dataRows = this.dataSetForViewGrid.Tables["Grid"].Rows;
                            // Values are positional and must follow the order of the DataTable
                            // columns built in CreateDataSet (70 columns, IsSelected first).
                            // Inserting or reordering a column there shifts every value after it.
                            dataRows.Add(this.dataProject.GetIsSelectedForCurrentZoom(pdf.UniqueID),
                                this.dataProject.GetIsSelectedSensorForCurrentZoom(pdf.UniqueID, cSensor.ID),
                                cSensor.ID,
                                pdf.GetUnitString(cSensor),
                                pdf.UniqueID,
                                System.IO.Path.GetFileName(pdf.FileName),
                                System.IO.Path.GetDirectoryName(pdf.FileName),
                                pdf.Description.FileName,
                                pdf.Description.ReportNumber.ToString(),
                                pdf.Device.LoggerID.ToString(),
                                pdf.AlarmHandling.AlarmState,
                                pdf.Description.ReportTitle,
                                info1,
                                info2,
                                info3,
                                info4,
                                info5,
                                info6,
                                info7,
                                info8,
                                fieldInfo1,
                                fieldInfo2,
                                fieldInfo3,
                                fieldInfo4,
                                fieldInfo5,
                                fieldInfo6,
                                fieldInfo7,
                                fieldInfo8,
                                hiddenLine0,
                                hiddenLine1,
                                pdf.LiberoManagerData.LmReportTitle,
                                pdf.LiberoManagerData.LmFileName,
                                lmInfo0,
                                lmInfo1,
                                lmInfo2,
                                lmInfo3,
                                lmInfo4,
                                lmInfo5,
                                lmInfo6,
                                lmInfo7,
                                fieldLMInfo0,
                                fieldLMInfo1,
                                fieldLMInfo2,
                                fieldLMInfo3,
                                fieldLMInfo4,
                                fieldLMInfo5,
                                fieldLMInfo6,
                                fieldLMInfo7,
                                lmHiddenInfo0,
                                lmHiddenInfo1,
                                lmLine0,
                                lmLine1,
                                lmLine2,
                                lmLine3,
                                lmLine4,
                                lmLine5,
                                lmLine6,
                                lmLine7,
                                lmLine8,
                                lmLine9,
                                lmLine10,
                                lmLine11,
                                lmLine12,
                                lmLine13,
                                lmLine14,
                                lmLine15,
                                lmLine16,
                                lmLine17,
                                lmLine18,
                                lmLine19);
                        }
                        catch (Exception creategridex)
                        {
                            // The failing sensor gets no row. The file's other rows still appear,
                            // so its merged file cells span fewer rows.
                            ErrorHandler.LogInternalError(ErrorSnippetInternalClass.ViewFilesCreateGridData, creategridex);
                        }
                    }

                    // Skips the sensorless branch below, so a file never gets both sensor rows and
                    // a placeholder row.
                    continue;
                }
                else
                {
                    try
                    {
                        System.Data.DataRowCollection dataRows = this.dataSetForViewGrid.Tables["Grid"].Rows;
                        // Placeholder row for a file without sensors: sensor selection false,
                        // SensorID 0 and an empty unit. Other code reading SensorID from the grid
                        // sees 0 for these rows.
                        dataRows.Add(this.dataProject.GetIsSelectedForCurrentZoom(pdf.UniqueID),
                        false,
                        0,
                        string.Empty,
                        pdf.UniqueID,
                        System.IO.Path.GetFileName(pdf.FileName),
                        System.IO.Path.GetDirectoryName(pdf.FileName),
                        pdf.Description.FileName,
                        pdf.Description.ReportNumber.ToString(),
                        pdf.Device.LoggerID.ToString(),
                        pdf.AlarmHandling.AlarmState,
                        pdf.Description.ReportTitle,
                        info1,
                        info2,
                        info3,
                        info4,
                        info5,
                        info6,
                        info7,
                        info8,
                        fieldInfo1,
                        fieldInfo2,
                        fieldInfo3,
                        fieldInfo4,
                        fieldInfo5,
                        fieldInfo6,
                        fieldInfo7,
                        fieldInfo8,
                        hiddenLine0,
                        hiddenLine1,
                        pdf.LiberoManagerData.LmReportTitle,
                        pdf.LiberoManagerData.LmFileName,
                        lmInfo0,
                        lmInfo1,
                        lmInfo2,
                        lmInfo3,
                        lmInfo4,
                        lmInfo5,
                        lmInfo6,
                        lmInfo7,
                        fieldLMInfo0,
                        fieldLMInfo1,
                        fieldLMInfo2,
                        fieldLMInfo3,
                        fieldLMInfo4,
                        fieldLMInfo5,
                        fieldLMInfo6,
                        fieldLMInfo7,
                        lmHiddenInfo0,
                        lmHiddenInfo1,
                        lmLine0,
                        lmLine1,
                        lmLine2,
                        lmLine3,
                        lmLine4,
                        lmLine5,
                        lmLine6,
                        lmLine7,
                        lmLine8,
                        lmLine9,
                        lmLine10,
                        lmLine11,
                        lmLine12,
                        lmLine13,
                        lmLine14,
                        lmLine15,
                        lmLine16,
                        lmLine17,
                        lmLine18,
                        lmLine19);
                    }
                    catch (Exception createGridEx)
                    {
                        // A failure here leaves the file without sensors out of the grid entirely,
                        // so it cannot be removed or selected from this view.
                        ErrorHandler.LogInternalError(ErrorSnippetInternalClass.ViewFilesCreateGridData, createGridEx);
                    }
                }
            }

            // Row appearance depends on the new cell values, so it must be reapplied after every
            // rebuild.
            this.ActualiseViewGrid();
        }

        /// <summary>
        /// Styles the rows after each rebuild. For each row it picks the checkbox images and sets
        /// row-level bold and disabled colour; then, when the row's file is still in the model, it
        /// overrides these cell by cell from the per-zoom sensor selection. Cell appearance takes
        /// precedence over row appearance in the grid, so for those rows the cell pass decides the
        /// final look. Last, it shows or hides the Remove column and repaints.
        /// </summary>
        private void ActualiseViewGrid()
        {
            UltraGridColumn columnRemove;
            foreach (UltraGridRow row in this.viewGrid.Rows)
            {
                UltraGridCell cellVisible = row.Cells[ArrayIndexFileColumns.IsSelected];
                if (cellVisible != null && (bool)cellVisible.Value)
                {
                    cellVisible.Appearance.ImageBackground = this.selectedCheckboxImage;
                    row.Appearance.FontData.Bold = DefaultableBoolean.True;
                    row.Appearance.ForeColorDisabled = Color.Black; 
                }
                else
                {
                    cellVisible.Appearance.ImageBackground = this.unselectedCheckboxImage;
                    row.Appearance.FontData.Bold = DefaultableBoolean.False;
                    row.Appearance.ForeColorDisabled = Color.Gray;
                }

                // This second block overwrites the row-level bold and colour set by the file
                // checkbox, so the sensor state decides the row appearance before the per-cell
                // pass below.
                UltraGridCell cellSensorVisible = row.Cells[ArrayIndexFileColumns.IsSelectedSensor];
                if (cellSensorVisible != null && (bool)cellSensorVisible.Value)
                {
                    cellSensorVisible.Appearance.ImageBackground = this.selectedCheckboxImage;
                    row.Appearance.FontData.Bold = DefaultableBoolean.True;
                    row.Appearance.ForeColorDisabled = Color.Black;
                }
                else
                {
                    cellSensorVisible.Appearance.ImageBackground = this.unselectedCheckboxImage;
                    row.Appearance.FontData.Bold = DefaultableBoolean.False;
                    row.Appearance.ForeColorDisabled = Color.Gray;
                }

                // In multi-graph mode both checkbox cells show the disabled checked image,
                // whatever their values are, because the click handlers ignore these columns in
                // that mode.
                if (this.dataProject.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                {
                    if (cellVisible != null)
                    {
                        cellVisible.Appearance.ImageBackground = this.selectedCheckBoxImageMultiGraph;
                    }

                    if (cellSensorVisible != null)
                    {
                        cellSensorVisible.Appearance.ImageBackground = this.selectedCheckBoxImageMultiGraph;
                    }
                }

                bool pdfSelected = false;
                bool pdfSensorSelected = false;

                // FileID is the key into DataPDFDictionary. A row whose file is no longer in the
                // dictionary keeps the styling set above.
                int pdfDictionaryKey = (int)row.Cells[ArrayIndexFileColumns.FileID].Value;
                if (this.dataProject.DataPDFDictionary.ContainsKey(pdfDictionaryKey))
                {
                    var pdf = this.dataProject.DataPDFDictionary[pdfDictionaryKey];
                    // pdfSelected is true when this row's own sensor is selected.
                    // pdfSensorSelected is true when any sensor of the same file is selected.
                    // Example: a file has sensors 1 and 2 and only 2 is selected. Sensor 2's row
                    // is all bold. Sensor 1's row shows its sensor cells gray and its file cells
                    // bold.
                    if (this.dataProject.GetIsSelectedSensorForCurrentZoom(pdf.UniqueID, (uint)row.Cells[ArrayIndexFileColumns.SensorID].Value))
                    {
                        pdfSelected = true;
                    }

                    // For a file without sensors the list is empty, so pdfSensorSelected stays
                    // false, and pdfSelected comes from the query for SensorID 0, the value its
                    // placeholder row carries.
                    foreach (IConfigurationSensor cs in pdf.Configuration.ConfigurationSensorList)
                    {
                        if (this.dataProject.GetIsSelectedSensorForCurrentZoom(pdf.UniqueID, cs.ID))
                        {
                            pdfSensorSelected = true;
                            break;
                        }
                    }

                    // Three outcomes: when the row's own sensor is selected, every cell is bold
                    // and black; when only another sensor of the same file is selected, the three
                    // sensor cells turn gray; when no sensor of the file is selected, every cell
                    // is gray and not bold.
                    if (pdfSelected)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                    else
                    {
                        if (pdfSensorSelected)
                        {
                            foreach (UltraGridCell cell in row.Cells)
                            {
                                if (cell.Column.Key == ArrayIndexFileColumns.IsSelectedSensor
                                    || cell.Column.Key == ArrayIndexFileColumns.SensorID
                                    || cell.Column.Key == ArrayIndexFileColumns.SensorUnit)
                                {
                                    cell.Appearance.FontData.Bold = DefaultableBoolean.False;
                                    cell.Appearance.ForeColorDisabled = Color.Gray; 
                                }
                                else
                                {
                                    cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                    cell.Appearance.ForeColorDisabled = Color.Black; 
                                }
                            }
                        }
                        else
                        {
                            foreach (UltraGridCell cell in row.Cells)
                            {
                                cell.Appearance.FontData.Bold = DefaultableBoolean.False;
                                cell.Appearance.ForeColorDisabled = Color.Gray;
                            }
                        }
                    }
                }
            }

            // Remove is looked up after the row loop, so its visibility follows MultiGraphSetting
            // on every rebuild, not only at construction.
            columnRemove = this.viewGrid.Rows.Band.Columns[ArrayIndexFileColumns.Remove];
            if (columnRemove != null)
            {
                // The Remove column is hidden in multi-graph mode, matching
                // ColumnCellClickCheckbox, which does not remove files in that mode.
                if (this.dataProject.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                {
                    columnRemove.Hidden = true;
                }
                else
                {
                    columnRemove.Hidden = false;
                }
                
            }

            // Refresh repaints the grid so the new appearance shows at once.
            this.viewGrid.Refresh();
        }

        /// <summary>
        /// Collects the file IDs to remove. Example: rows of files 3 and 7 are selected and the
        /// user clicks Remove in a row of file 7, which gives [3, 7]; clicking Remove in an
        /// unselected row of file 5 replaces the selection with that row and gives [5]. The list
        /// then goes to RemoveGridRows, which asks before anything is removed.
        /// </summary>
        private void ColumnCellClickRemove(UltraGridCell cell)
        {
            List<int> fileIds = new List<int>();

            // If the clicked row is part of the current selection, the whole selection is removed.
            // Otherwise the selection becomes just the clicked row.
            int countSelectedRows = this.viewGrid.Selected.Rows.Count;
            // Contains tests the clicked row object against the current selection.
            if (countSelectedRows > 0 && this.viewGrid.Selected.Rows.Contains(cell.Row))
            {
                int actualRowPdfID;
                foreach (UltraGridRow gridRow in this.viewGrid.Selected.Rows)
                {
                    actualRowPdfID = (int)gridRow.Cells[ArrayIndexFileColumns.FileID].Value;
                    // Several sensor rows share one FileID, so IDs are de-duplicated. Example:
                    // selecting sensors 1 to 3 of file 7 yields the list [7].
                    if (!fileIds.Contains(actualRowPdfID))
                    {
                        fileIds.Add(actualRowPdfID);
                    }
                }
            }
            else
            {
                // The clicked row becomes the only selected row, so the selection matches the file
                // that is about to be removed.
                this.viewGrid.Selected.Rows.Clear();
                this.viewGrid.Selected.Rows.Add(cell.Row);
                fileIds.Add((int)cell.Row.Cells[ArrayIndexFileColumns.FileID].Value);
            }

            this.RemoveGridRows(fileIds);
        }

        /// <summary>
        /// Confirms, asks the controller to remove the files and reports failures. The grid rows
        /// are not touched here; they change only when CreateViewGridData runs again, which
        /// OnControllerUpdateView does for ListRemove and the other change types it handles.
        /// </summary>
        private void RemoveGridRows(List<int> fileIds)
        {
            int nrOfRemoves = fileIds.Count;
            // Example: one file gives the singular question; two or more distinct files give the
            // plural one.
            int cr = 1;
            // The plural question is used only when more than one distinct file is removed.
            string question = nrOfRemoves > cr ? ResourceApplication.QuestionWantRemoveAllMarkedPDFFiles : ResourceApplication.QuestionWantRemovePDFFiles;
            string errorRemove = string.Empty;

            // Nothing is removed unless the user confirms with OK.
            if (MessageBox.Show(question, ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, false) != DialogResult.OK)
            {
                // Cancel, or closing the box, returns before the controller is called, so no file
                // state changes.
                return;
            }

            // The result maps each requested file ID to its RemoveFileResult, and the loop reads
            // it in the order the collection enumerates.
            var results = this.controller.RemovePDF(fileIds);
            string idMemberSavedZoom = string.Empty;
            // Failures are collected first so the user sees one message per kind, not one per
            // file.
            foreach (KeyValuePair<int, RemoveFileResult> kv in results)
            {
                switch (kv.Value)
                {
                    case RemoveFileResult.Error:
                    case RemoveFileResult.Errornotinlist:
                        // Example: failures for files 42 and 7 build "00000042, 00000007" in
                        // enumeration order, shown together in one message.
                        if (errorRemove != string.Empty)
                        {
                            errorRemove += ", ";
                        }

                        // File IDs are shown zero-padded to 8 digits, matching the FileID column
                        // format. Example: 42 becomes "00000042".
                        errorRemove += kv.Key.ToString("D8", CultureInfo.CurrentCulture);
                        break;
                    // Files that belong to a saved zoom are reported in their own message, apart
                    // from the other failures.
                    case RemoveFileResult.Errorismemberofsavedzoom:
                        if (idMemberSavedZoom != string.Empty)
                        {
                            idMemberSavedZoom += ", ";
                        }

                        idMemberSavedZoom += kv.Key.ToString("D8", CultureInfo.CurrentCulture);
                        break;
                    // Any result value not listed here throws. A new RemoveFileResult member needs
                    // a case added here.
                    default:
                        // The exception passes through ColumnCellClickCheckbox to
                        // ViewGridClickEvent, where it is logged. The messages for results already
                        // collected are then never shown.
                        throw new InvalidOperationException("RemoveFileResult out of Range");
                    // These outcomes are silent: they produce no message to the user.
                    case RemoveFileResult.Ok:
                    case RemoveFileResult.Okmasterchanged:
                    case RemoveFileResult.Okmasterandtimezonechanged:
                        break;
                }
            }

            // At most two messages appear: the general failures first, then the saved-zoom
            // failures. When every result is one of the Ok variants, neither appears.
            if (errorRemove != string.Empty)
            {
                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorTryRemovePDF, errorRemove));
            }

            if (idMemberSavedZoom != string.Empty)
            {
                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorTryRemovePDFIDMemberOfSavedZoom, idMemberSavedZoom));
            }
        }

        /// <summary>
        /// Builds the full file-selection map from the grid and sends it to the controller.
        /// Example: the grid shows file 3 selected and file 7 not; clicking file 7 passes
        /// analysFiles {7: true}, and the controller receives {3: true, 7: true} together with {7:
        /// true}. A file in analysFiles that has no row in the grid is left out of the full map.
        /// </summary>
        private void ActualiseSelectedInView(Dictionary<int, bool> analysFiles)
        {
            // The wait cursor is not reset if SetSelected throws.
            Cursor.Current = Cursors.WaitCursor;

            Dictionary<int, bool> generateNewDictionary = new Dictionary<int, bool>();
            foreach (UltraGridRow viewGridRow in this.viewGrid.Rows)
            {
                int key = (int)viewGridRow.Cells[ArrayIndexFileColumns.FileID].Value;

                // Only the first row of each file counts, so a file with several sensor rows
                // yields one entry.
                if (generateNewDictionary.ContainsKey(key))
                {
                    continue;
                }

                // Changed files take the new value. All other files keep their current grid value,
                // so the controller gets the complete selection state.
                if (analysFiles.ContainsKey(key))
                {
                    generateNewDictionary.Add(key, analysFiles[key]);
                }
                else
                {
                    generateNewDictionary.Add(key, (bool)viewGridRow.Cells[ArrayIndexFileColumns.IsSelected].Value);
                }
            }

            // The full map and the changes alone are both passed to the controller.
            this.controller.SetSelected(generateNewDictionary, analysFiles);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the sensor selection of every row, read back from the grid cells that
        /// ColumnCellClickSensorSelected has just written. Example: file 7 with sensors 1 and 2,
        /// where only 1 is checked, gives {(7, 1): true, (7, 2): false}. A file without sensors
        /// contributes its placeholder row as (ID, 0) with false.
        /// </summary>
        private void CheckAndActualiseSensorSelected()
        {
            Cursor.Current = Cursors.WaitCursor;

            Dictionary<KeyValuePair<int, uint>, bool> allSensors = new Dictionary<KeyValuePair<int, uint>, bool>();
            foreach (UltraGridRow row in this.viewGrid.Rows)
            {
                // Key is (FileID, SensorID). Add throws on a duplicate pair, so every row must
                // have a distinct pair. Sensorless files use SensorID 0, one row each.
                allSensors.Add(new KeyValuePair<int, uint>((int)row.Cells[ArrayIndexFileColumns.FileID].Value,
                    (uint)row.Cells[ArrayIndexFileColumns.SensorID].Value),
                    (bool)row.Cells[ArrayIndexFileColumns.IsSelectedSensor].Value);
            }

            // The controller receives the complete map, not only the cells that changed.
            this.controller.SetSelectedSensors(allSensors);
            Cursor.Current = Cursors.Default;
        }

        private void ColumnCellClickSensorSelected(UltraGridCell cell)
        {
            // The new value comes from the clicked cell and is applied to every selected row.
            // Example: clicking a checked cell unchecks all selected rows, even ones that were
            // unchecked already.
            bool setValue = !(bool)cell.Value;

            int countSelectedRows = this.viewGrid.Selected.Rows.Count;
            // The toggle covers the whole selection only when the clicked row is part of it.
            // Otherwise only the clicked cell changes.
            if (countSelectedRows > 0 && this.viewGrid.Selected.Rows.Contains(cell.Row))
            {
                foreach (UltraGridRow gridRow in this.viewGrid.Selected.Rows)
                {
                    // The new value lives only in the grid's data until the next rebuild, which
                    // reads the sensor selection from the model again.
                    gridRow.Cells[ArrayIndexFileColumns.IsSelectedSensor].Value = setValue;
                }
            }
            else
            {
                cell.Value = setValue;
            }    

            // This call comes after the cells are written, because it reads the new values from
            // the grid rather than from the model.
            this.CheckAndActualiseSensorSelected();

            // This branches on the zoom name exactly as NotificateViewSelectedChange does. Both
            // compare CurrentZoomName against the unsaved-zoom setting name.
            if (this.dataProject.CurrentZoomName == ResourceApplication.CurrentZoomSettingName)
            {
                this.controller.NotificateViewSelectedChangeAtZoomUnsaved();
            }
            else
            {
                this.controller.NotificateViewSelectedChangeAtOtherZoomThenUnsaved();
            }
        }

        private void ColumnCellClickSelected(UltraGridCell cell)
        {
            // The file checkbox value is not written here. It goes to the controller through
            // ActualiseSelectedInView, and the grid is refreshed from the model when it rebuilds.
            bool setValue = !(bool)cell.Value;

            Dictionary<int, bool> setGridDictionary = new Dictionary<int, bool>();

            int countSelectedRows = this.viewGrid.Selected.Rows.Count;
            if (countSelectedRows > 0 && this.viewGrid.Selected.Rows.Contains(cell.Row))
            {
                int actualRowPdfID;
                foreach (UltraGridRow gridRow in this.viewGrid.Selected.Rows)
                {
                    actualRowPdfID = (int)gridRow.Cells[ArrayIndexFileColumns.FileID].Value;
                    // Sensor rows of the same file map to one entry, all set to the same value.
                    if (setGridDictionary.ContainsKey(actualRowPdfID))
                    {
                        setGridDictionary[actualRowPdfID] = setValue;
                    }
                    else
                    {
                        setGridDictionary.Add(actualRowPdfID, setValue);
                    }
                }
            }
            else
            {
                // Example: clicking an unchecked file cell outside the selection sends {fileID:
                // true} for that file only; other files keep their current values in
                // ActualiseSelectedInView.
                setGridDictionary.Add((int)cell.Row.Cells[ArrayIndexFileColumns.FileID].Value, setValue);
            }

            this.ActualiseSelectedInView(setGridDictionary);
        }

        /// <summary>
        /// Chooses which controller notification follows a selection change: one when
        /// CurrentZoomName equals the CurrentZoomSettingName resource, and the other for any other
        /// zoom name.
        /// </summary>
        private void NotificateViewSelectedChange()
        {
            if (this.dataProject.CurrentZoomName == ResourceApplication.CurrentZoomSettingName)
            {
                this.controller.NotificateViewSelectedChangeAtZoomUnsaved();
            }
            else
            {
                this.controller.NotificateViewSelectedChangeAtOtherZoomThenUnsaved();
            }
        }

        private void OnControllerUpdateView(object sender, DataProjectEventArgs e)
        {
            // Update events can come from other threads. Invoke runs the handler again on the UI
            // thread and waits for it to finish before returning.
            if (this.InvokeRequired)
            {
                EventHandler<DataProjectEventArgs> delUpdate = new EventHandler<DataProjectEventArgs>(this.OnControllerUpdateView);
                object[] args = new object[] { sender, e };
                this.Invoke(delUpdate, args);
            }
            else
            {
                // Only the list, directory, zoom-open and unknown change types rebuild the rows;
                // every other change type is ignored here.
                switch (e.ChangeType)
                {
                    case DataProjectEventArgs.DataProjectChangeType.ListAdd:
                    case DataProjectEventArgs.DataProjectChangeType.ListRemove:
                    case DataProjectEventArgs.DataProjectChangeType.DirectoryAdd:
                    case DataProjectEventArgs.DataProjectChangeType.DirectoryRemove:
                    case DataProjectEventArgs.DataProjectChangeType.OpenSaveZoom:
                    // Unknown change types also rebuild the list. Every other change type leaves
                    // the grid as it is.
                    case DataProjectEventArgs.DataProjectChangeType.Unknown:
                        // Rebuilds the rows and, through ActualiseViewGrid, restyles them, so
                        // after each such change the grid shows the selection state held by the
                        // model.
                        this.CreateViewGridData();
                        break;

                    default:
                        break;
                }
            }
        }
    }
}
