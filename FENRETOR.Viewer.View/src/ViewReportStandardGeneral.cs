/*
 * Edits the general part of the standard report settings: the data range type, which views go into
 * the report and in what order, and the table, statistics and configuration print flags.
 * UpdateView fills the controls from the model's ReportSettingsStandardReadonly values. It runs
 * once at construction and again whenever the controller raises one of the relevant change types.
 * A DataSet-bound grid lists every zoom view with a check image and up/down buttons for
 * reordering. SaveDataToModel reads the controls back and hands the values to the controller.
 * Callers bracket saving with BeginSaveAllViewReportData and EndSaveAllViewReportData so that
 * change events raised during the save do not rebuild the controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    public class ViewReportStandardGeneral : UserControl
    {
        private System.ComponentModel.IContainer components;

        //MVC components
        private IController controller;
        private IModel model;

        /// <summary>
        /// While true, UpdateViewReportGeneral ignores every controller event. It is set by
        /// BeginSaveAllViewReportData and cleared by EndSaveAllViewReportData.
        /// </summary>
        private bool updateViewsSafetyBelt;

        /// <summary>
        /// Holds the single table "SelectedViewTable" that the selection grid is bound to; its row
        /// order is the report order of the views.
        /// </summary>
        private DataSet dataSet;

        /// <summary>
        /// Pictures of an unchecked and a checked check box, drawn in LoadImageCheckboxes. They are
        /// used as the cell background of the "colSelected" column: imageLigthBlueBG for false and
        /// imageWhiteBG for true.
        /// </summary>
        private Bitmap imageLigthBlueBG;
        private Bitmap imageWhiteBG;

        private Label label5;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private ComboBox comboBoxReportDataRangeType;
        private Label label6;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton radioButtonNoView;
        private RadioButton radioButtonSelectedViews;
        private RadioButton radioButtonCurrentView;
        private UltraGrid ultraGridSelectedView;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label1;
        private CheckBox checkBoxShowTable;
        private Label label3;
        private CheckBox checkBoxPrintLiberoConfigurations;
        private Label label4;
        private TableLayoutPanel tableLayoutPanel4;
        private Label labelDummyForScrollBar;
        private CheckBox checkBoxShowStatistics;

        /// <summary>
        /// The controls must exist before InitializeControlData fills them, so InitializeComponent
        /// runs first. The first fill reads the model directly, and the controller subscription is
        /// added only afterwards.
        /// </summary>
        public ViewReportStandardGeneral(IModel model, IController controller)
        {
            this.model = model;
            this.controller = controller;

            updateViewsSafetyBelt = false;

            InitializeComponent();
            labelDummyForScrollBar.Text = "";

            InitializeControlData();

            this.controller.UpdateView += new System.EventHandler<DataProjectEventArgs>(UpdateViewReportGeneral);
        }

        /// <summary>
        /// Controller events may arrive on another thread, so the handler re-invokes itself
        /// synchronously on the control's thread. Only project creation or loading and changes to
        /// the data range, zoom names, common view, standard settings or zoom dictionary trigger a
        /// rebuild; other change types are ignored.
        /// </summary>
        private void UpdateViewReportGeneral(object sender, DataProjectEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.EventHandler<DataProjectEventArgs>(UpdateViewReportGeneral),
                    new object[] { sender, e });
                return;
            }

            // Suppresses rebuilding while a save is in progress. Otherwise UpdateView could clear
            // the grid from the model before all control values have been written back.
            if (updateViewsSafetyBelt == true) return;

            switch (e.ChangeType)
            {
                case DataProjectEventArgs.DataProjectChangeType.CREATE_PROJECT_FILE:
                case DataProjectEventArgs.DataProjectChangeType.LOAD_PROJECT_FILE:
                case DataProjectEventArgs.DataProjectChangeType.CurrentReportDataRange_CHANGED:
                case DataProjectEventArgs.DataProjectChangeType.CurrentZoomNameList_CHANGED:
                case DataProjectEventArgs.DataProjectChangeType.CurrentViewCommon_CHANGED:
                case DataProjectEventArgs.DataProjectChangeType.ReportSettingsStandard_CHANGED:
                case DataProjectEventArgs.DataProjectChangeType.ZoomDictionary_CHANGED:
                    {
                        UpdateView();
                        break;
                    }
                default:
                    {
                        return;
                    }
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Init

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewReportStandardGeneral));
            this.label5 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label2 = new Label();
            this.comboBoxReportDataRangeType = new ComboBox();
            this.label6 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.radioButtonNoView = new RadioButton();
            this.radioButtonSelectedViews = new RadioButton();
            this.radioButtonCurrentView = new RadioButton();
            this.ultraGridSelectedView = new UltraGrid();
            this.label7 = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label1 = new Label();
            this.checkBoxShowTable = new CheckBox();
            this.label3 = new Label();
            this.checkBoxPrintLiberoConfigurations = new CheckBox();
            this.label4 = new Label();
			this.checkBoxShowStatistics = new CheckBox();
			this.tableLayoutPanel4 = new TableLayoutPanel();
            this.labelDummyForScrollBar = new Label();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSelectedView)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label5.Name = "label5";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxReportDataRangeType, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxReportDataRangeType
            // 
            this.comboBoxReportDataRangeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxReportDataRangeType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxReportDataRangeType, "comboBoxReportDataRangeType");
            this.comboBoxReportDataRangeType.Name = "comboBoxReportDataRangeType";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label6.Name = "label6";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.radioButtonNoView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonSelectedViews, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonCurrentView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraGridSelectedView, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // radioButtonNoView
            // 
            resources.ApplyResources(this.radioButtonNoView, "radioButtonNoView");
            this.radioButtonNoView.Name = "radioButtonNoView";
            this.radioButtonNoView.TabStop = true;
            this.radioButtonNoView.UseVisualStyleBackColor = true;
            this.radioButtonNoView.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonSelectedViews
            // 
            resources.ApplyResources(this.radioButtonSelectedViews, "radioButtonSelectedViews");
            this.radioButtonSelectedViews.Name = "radioButtonSelectedViews";
            this.radioButtonSelectedViews.TabStop = true;
            this.radioButtonSelectedViews.UseVisualStyleBackColor = true;
            this.radioButtonSelectedViews.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonCurrentView
            // 
            resources.ApplyResources(this.radioButtonCurrentView, "radioButtonCurrentView");
            this.radioButtonCurrentView.Name = "radioButtonCurrentView";
            this.radioButtonCurrentView.TabStop = true;
            this.radioButtonCurrentView.UseVisualStyleBackColor = true;
            this.radioButtonCurrentView.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // ultraGridSelectedView
            // 
            this.ultraGridSelectedView.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ultraGridSelectedView.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            this.ultraGridSelectedView.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            this.ultraGridSelectedView.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            this.ultraGridSelectedView.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            resources.ApplyResources(this.ultraGridSelectedView, "ultraGridSelectedView");
            this.ultraGridSelectedView.Name = "ultraGridSelectedView";
            this.ultraGridSelectedView.Click += new System.EventHandler(this.UltraGridSelectViewClick);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label7.Name = "label7";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxShowTable, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxPrintLiberoConfigurations, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxShowStatistics, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxShowTable
            // 
            resources.ApplyResources(this.checkBoxShowTable, "checkBoxShowTable");
            this.checkBoxShowTable.Name = "checkBoxShowTable";
            this.checkBoxShowTable.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // checkBoxPrintLiberoConfigurations
            // 
            resources.ApplyResources(this.checkBoxPrintLiberoConfigurations, "checkBoxPrintLiberoConfigurations");
            this.checkBoxPrintLiberoConfigurations.Name = "checkBoxPrintLiberoConfigurations";
            this.checkBoxPrintLiberoConfigurations.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // checkBoxShowStatistics
            // 
            resources.ApplyResources(this.checkBoxShowStatistics, "checkBoxShowStatistics");
            this.checkBoxShowStatistics.Name = "checkBoxShowStatistics";
            this.checkBoxShowStatistics.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel3, 0, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelDummyForScrollBar
            // 
            resources.ApplyResources(this.labelDummyForScrollBar, "labelDummyForScrollBar");
            this.labelDummyForScrollBar.Name = "labelDummyForScrollBar";
            // 
            // ViewReportStandardGeneral
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.labelDummyForScrollBar);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "ViewReportStandardGeneral";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSelectedView)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The grid columns and the bitmaps must exist before UpdateView adds rows, because
        /// AddRowToUltraGrid repaints the check images.
        /// </summary>
        private void InitializeControlData()
        {
            LoadImageCheckboxes();
            InitUltraGridSelectView();
            UpdateView();
        }

        /// <summary>
        /// Renders a throw-away 16x16 CheckBox off-screen twice: first unchecked into
        /// imageLigthBlueBG, then, after checking it, into imageWhiteBG. The order of the two
        /// DrawToBitmap calls decides which bitmap shows the tick.
        /// </summary>
        private void LoadImageCheckboxes()
        {
            CheckBox aCheckBox = new CheckBox();
            aCheckBox.Width = 16;
            aCheckBox.Height = 16;

            aCheckBox.BackColor = Color.White;
            imageLigthBlueBG = new Bitmap(aCheckBox.Width, aCheckBox.Height);
            aCheckBox.DrawToBitmap(imageLigthBlueBG, aCheckBox.Bounds);

            imageWhiteBG = new Bitmap(aCheckBox.Width, aCheckBox.Height);
            aCheckBox.Checked = true;
            aCheckBox.DrawToBitmap(imageWhiteBG, aCheckBox.Bounds);
        }

        /// <summary>
        /// Adds two unbound button columns ("colUp", "colDown") followed by the bound columns
        /// "colSelected" and "colViewName". The bound column keys match the DataTable column names,
        /// which is how the grid maps the table onto them.
        /// </summary>
        private void InitUltraGridSelectView()
        {
			ViewGlobals.SetDefaultTableLayout(ultraGridSelectedView);
            ViewGlobals.SetDefaultTableBehavior(ultraGridSelectedView);

            ultraGridSelectedView.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridSelectedView.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            ultraGridSelectedView.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;

            Infragistics.Win.UltraWinGrid.ColumnsCollection columns = ultraGridSelectedView.Rows.Band.Columns;

            UltraGridColumn colUp = columns.Add("colUp", ResourceApplication.ReportStandardSelectedViewTableUp);
            colUp.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.ReportStandardSelectedViewTableUp, ultraGridSelectedView.Font);
            colUp.Style = ColumnStyle.Button;
            colUp.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            colUp.CellButtonAppearance.Image = ResourceApplication.Arrow2UpBlue16;
            colUp.CellButtonAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            colUp.CellButtonAppearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            // Disabled activation keeps the buttons from entering edit mode. Clicks on them are
            // instead resolved by hit-testing in UltraGridSelectViewClick.
            colUp.CellActivation = Activation.Disabled;

            UltraGridColumn colDown = columns.Add("colDown", ResourceApplication.ReportStandardSelectedViewTableDown);
            colDown.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.ReportStandardSelectedViewTableDown, ultraGridSelectedView.Font);
            colDown.Style = ColumnStyle.Button;
            colDown.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            colDown.CellButtonAppearance.Image = ResourceApplication.Arrow2DownBlue16;
            colDown.CellButtonAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            colDown.CellButtonAppearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            colDown.CellActivation = Activation.Disabled;

            UltraGridColumn colSelected = columns.Add("colSelected", ResourceApplication.ReportStandardSelectedViewTableSelected);
            colSelected.Width = ViewGlobals.CalcWithFromGivenWithAndString(20, ResourceApplication.ReportStandardSelectedViewTableSelected, ultraGridSelectedView.Font);
            colSelected.DataType = typeof(bool);
            // The bool is not shown as a check box. Its look comes only from the ImageBackground
            // set in UpdateUltraGridImageBackgrounds.
            colSelected.Style = ColumnStyle.Image;
            colSelected.CellActivation = Activation.NoEdit;

            UltraGridColumn colViewName = columns.Add("colViewName", ResourceApplication.ReportStandardSelectedViewTableViewName);
            colViewName.Width = ViewGlobals.CalcWithFromGivenWithAndString(200, ResourceApplication.ReportStandardSelectedViewTableViewName, ultraGridSelectedView.Font);
            colViewName.DataType = typeof(string);
            colViewName.CellActivation = Activation.NoEdit;

            // The invariant culture makes the DataSet's comparisons and formatting independent of
            // the user's locale.
            dataSet = new DataSet();
            dataSet.Locale = CultureInfo.InvariantCulture;

            ultraGridSelectedView.DataSource = dataSet;
            ultraGridSelectedView.DataBind();

            DataTable selectedViewTable = new DataTable("SelectedViewTable");
            selectedViewTable.Locale = CultureInfo.InvariantCulture;

            selectedViewTable.Columns.AddRange(
                new DataColumn[]{ 
                    new DataColumn("colViewName", System.Type.GetType("System.String")),
					new DataColumn("colSelected", System.Type.GetType("System.Boolean"))}
                );

            // The table is added after the DataSet is bound, so the grid picks up the band when
            // the table appears.
            dataSet.Tables.Add(selectedViewTable);
        }

        /// <summary>
        /// Finds the UI element under the mouse position and, for a left click, acts on the cell
        /// there. A left click outside any cell clears the selected rows. The loop body always ends
        /// in break, so it runs at most once. Any exception, including a failed cast of the
        /// arguments to MouseEventArgs, is logged and swallowed.
        /// </summary>
        private void UltraGridSelectViewClick(object sender, EventArgs e)
        {
            try
            {
                int locX = ((MouseEventArgs)e).X;
                int locY = ((MouseEventArgs)e).Y;

                Point p = new Point(locX, locY);

                UIElement elementClicked =
                    ((UIElement)((UltraGrid)sender).DisplayLayout.UIElement).ElementFromPoint(p);

                while (elementClicked != null)
                {
                    if (((MouseEventArgs)e).Button == MouseButtons.Left)
                    {
                        UltraGridCell clickedCell = elementClicked.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                        if (clickedCell != null)
                        {
                            HandleClickedCell(clickedCell);
                        }
                        else
                        {
                            ultraGridSelectedView.Selected.Rows.Clear();
                        }
                    }

                    break;
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError("Error in ultraGridSelectView_Click", ex);
            }
        }

        /// <summary>
        /// Dispatches on the clicked column's key. "colSelected" toggles the stored bool and
        /// repaints the images. "colUp" and "colDown" move the row one place. A click in
        /// "colViewName" does nothing.
        /// </summary>
        private void HandleClickedCell(UltraGridCell cell)
        {
            String cellKey = ((KeyedSubObjectBase)cell.Column).Key;

            switch (cellKey)
            {
                case "colSelected":
                    {
                        cell.Value = !((bool)cell.Value);
                        UpdateUltraGridImageBackgrounds();
                        break;
                    }
                case "colUp":
                    {
                        // The grid row index is used directly as the DataTable row index.
                        MoveUp(cell.Row.Index);
                        break;
                    }
                case "colDown":
                    {
                        MoveDown(cell.Row.Index);
                        break;
                    }
            }
        }

        /// <summary>
        /// Swaps the name and the selected flag of this row with the row below, rather than moving
        /// DataRow objects. Example: with 3 rows, rowIndex 1 swaps rows 1 and 2, while rowIndex 2
        /// gives newRow 3, which is not below nrows 3, so nothing happens.
        /// </summary>
        private void MoveDown(int rowIndex)
        {
            int nrows = dataSet.Tables["SelectedViewTable"].Rows.Count;
            int newRow = rowIndex + 1;
            if (nrows > newRow)
            {

                DataRow oldRow = dataSet.Tables["SelectedViewTable"].Rows[rowIndex];
                string oldViewName = (string)oldRow["colViewName"];
                bool oldSelected = (bool)oldRow["colSelected"];

                DataRow newDataRow = dataSet.Tables["SelectedViewTable"].Rows[rowIndex + 1];
                string newViewName = (string)newDataRow["colViewName"];
                bool newSelected = (bool)newDataRow["colSelected"];

                newDataRow["colViewName"] = oldViewName;
                newDataRow["colSelected"] = oldSelected;

                oldRow["colViewName"] = newViewName;
                oldRow["colSelected"] = newSelected;

                UpdateUltraGridImageBackgrounds();
            }
        }

        /// <summary>
        /// Mirror of MoveDown: swaps the contents with the row above. Row 0 is left unchanged.
        /// </summary>
        private void MoveUp(int rowIndex)
        {
            int rowInd = rowIndex;
            if (rowInd > 0)
            {
                DataRow oldRow = dataSet.Tables["SelectedViewTable"].Rows[rowIndex];
                string oldViewName = (string)oldRow["colViewName"];
                bool oldSelected = (bool)oldRow["colSelected"];

                DataRow newDataRow = dataSet.Tables["SelectedViewTable"].Rows[rowIndex - 1];
                string newViewName = (string)newDataRow["colViewName"];
                bool newSelected = (bool)newDataRow["colSelected"];

                newDataRow["colViewName"] = oldViewName;
                newDataRow["colSelected"] = oldSelected;

                oldRow["colViewName"] = newViewName;
                oldRow["colSelected"] = newSelected;

                UpdateUltraGridImageBackgrounds();
            }
        }

        /// <summary>
        /// Rebuilds every control from the model. The grid is disabled and its rows are cleared
        /// before the radio buttons are set. That way RadioButtonCheckedChanged, which unchecks all
        /// rows when Selected views is not chosen, finds an empty table and cannot wipe the rows
        /// loaded below.
        /// </summary>
        private void UpdateView()
        {
            UpdateView_ComboDataRangeTypeSelection();

            //Show Table
            this.checkBoxShowTable.Checked = (bool)model.ReportSettingsStandardReadonly["ShowTable"];

            //Print Libero Configuration
            this.checkBoxPrintLiberoConfigurations.Checked = (bool)model.ReportSettingsStandardReadonly["PrintLiberoConfiguration"];

			//GUI
			ultraGridSelectedView.Enabled = false;
			//Table
			UpdateView_UltraGridSelectView();
			//Show Statistics
			try
			{
				// If the stored value is not a bool, the box falls back to checked and the problem
				// is logged.
				this.checkBoxShowStatistics.Checked = (bool)model.ReportSettingsStandardReadonly["ShowStatistic"];
			}
			catch (System.InvalidCastException ex)
			{
				this.checkBoxShowStatistics.Checked = true;
				ErrorHandler.LogInternalError("Could not cast Report Standard Setting SHOW STATISTIC, e.g. after " +
				"loading old fenretorVIEWER project", ex);
			}

			bool showCurrentChart = (bool)model.ReportSettingsStandardReadonly["ShowCurrentChart"];
            List<string> viewSelectedNames = (List<string>)model.ReportSettingsStandardReadonly["SelectedZoomNames"];

            // Current view takes precedence. Otherwise a non-empty name list means Selected views,
            // and an empty list means No view. This matches how SaveDataToModel writes
            // "ShowCurrentChart" and "SelectedZoomNames".
            if (showCurrentChart == true)
            {
                this.radioButtonCurrentView.Checked = true;
            }
            else if (viewSelectedNames.Count > 0)
            {
                this.radioButtonSelectedViews.Checked = true;
                this.ultraGridSelectedView.Enabled = true;
            }
            else
            {
                this.radioButtonNoView.Checked = true;
            }

            // Row order: saved names first, checked and in their saved order; then the all-data
            // entry if it was not saved; then the remaining dictionary keys, unchecked. Example:
            // saved ["B", internal name] with keys {A, B, C} gives B✓, all data✓, A, C. Saved
            // names missing from ZoomDictionary are dropped.
            foreach (string viewname in viewSelectedNames)
            {
                // The internal all-data name is stored in the settings, but the grid shows the
                // localized ResourceApplication.ZoomNameAllData text instead. SaveDataToModel maps
                // it back.
                if (viewname == "ALLDATAANDTHRESHOLDS_INTERNAL_NAME")
                {
                    AddRowToUltraGrid(ResourceApplication.ZoomNameAllData, true);
                }
                else if (model.ZoomDictionary.ContainsKey(viewname))
                {
                    AddRowToUltraGrid(viewname, true);
                }
            }

            if (viewSelectedNames.Contains("ALLDATAANDTHRESHOLDS_INTERNAL_NAME") == false) 
            {
                AddRowToUltraGrid(ResourceApplication.ZoomNameAllData, false);
            }

            foreach(string viewname in model.ZoomDictionary.Keys)
            {
                if (viewSelectedNames.Contains(viewname) == false)
                {
                    AddRowToUltraGrid(viewname, false);
                }
            }
        }

        /// <summary>
        /// Each added row triggers a full image repaint of the grid. A load of n rows therefore
        /// repaints n times.
        /// </summary>
        private void AddRowToUltraGrid(string viewname, bool ischecked)
        {
            this.dataSet.Tables["SelectedViewTable"].Rows.Add(new object[] { viewname, ischecked });
            UpdateUltraGridImageBackgrounds();
        }

        /// <summary>
        /// Sets each row's check image from its current bool so the column reflects the data. The
        /// final Refresh redraws the grid.
        /// </summary>
        private void UpdateUltraGridImageBackgrounds()
        {
            foreach(UltraGridRow row in ultraGridSelectedView.Rows)
            {
                UltraGridCell cell = row.Cells["colSelected"];

                if (cell != null)
                {
                    if ((bool)cell.Value == true)
                    {
                        cell.Appearance.ImageBackground = imageWhiteBG;
                    }
                    else
                    {
                        cell.Appearance.ImageBackground = imageLigthBlueBG;
                    }
                }
            }
            ultraGridSelectedView.Refresh();
        }

        /// <summary>
        /// Clearing the DataSet removes all rows but keeps the table and its columns, so the grid
        /// stays bound.
        /// </summary>
        private void UpdateView_UltraGridSelectView()
        {
            dataSet.Clear();
        }

		/// <summary>
		/// Refills the combo with the localized text of each range type from
		/// model.CurrentDataRangeTypeList. Only CURRENT_CHART and VISIBLE_AXIS produce an entry;
		/// other types are skipped.
		/// </summary>
		private void UpdateView_ComboDataRangeType()
		{
			comboBoxReportDataRangeType.Items.Clear();
			foreach (ReportDataRangeType type in model.CurrentDataRangeTypeList)
			{
				switch (type)
				{
					case ReportDataRangeType.CURRENT_CHART:
						{
							comboBoxReportDataRangeType.Items.Add(ResourceMenu.ComboBoxToolDataRangeCurrentChart);
							break;
						}
					case ReportDataRangeType.VISIBLE_AXIS:
						{
							comboBoxReportDataRangeType.Items.Add(ResourceMenu.ComboBoxToolDataRangeCursors);
							break;
						}
					default:
						{
							break;
						}
				}
			}

		}

		/// <summary>
		/// Selection is made by the same localized strings that SaveDataToModel compares against. A
		/// change to either string set must be made in both places.
		/// </summary>
		private void UpdateView_ComboDataRangeTypeSelection()
		{
			UpdateView_ComboDataRangeType();

			switch (model.CurrentReportDataRangeType)
			{
                case ReportDataRangeType.CURRENT_CHART:
					{
						comboBoxReportDataRangeType.SelectedItem = ResourceMenu.ComboBoxToolDataRangeCurrentChart;
						break;
					}
                case ReportDataRangeType.VISIBLE_AXIS:
					{
						comboBoxReportDataRangeType.SelectedItem = ResourceMenu.ComboBoxToolDataRangeCursors;
						break;
					}
			}
		}

        #endregion


		/// <summary>
		/// Shared by all three radio buttons, so it fires for both the newly checked and the
		/// unchecked button. Leaving Selected views unchecks every row and disables the grid. A
		/// later save then writes an empty "SelectedZoomNames" list.
		/// </summary>
		private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSelectedViews.Checked == true)
            {
                ultraGridSelectedView.Enabled = true;
            }
            else
            {
                foreach (UltraGridRow row in ultraGridSelectedView.Rows)
                {
                    row.Cells["colSelected"].Value = false;
                }
                UpdateUltraGridImageBackgrounds();
                ultraGridSelectedView.Enabled = false;
            }
        }


        #region Saving

        /// <summary>
        /// Must be called before SaveDataToModel and paired with EndSaveAllViewReportData.
        /// Otherwise later model changes never reach this view.
        /// </summary>
        public void BeginSaveAllViewReportData()
        {
            updateViewsSafetyBelt = true;
        }

        /// <summary>
        /// Rescanns all control inputs and updates the data model
        /// </summary>
        /// <returns>True if the savings have been successfuly</returns>
        public bool SaveDataToModel()
        {
            //Save data range type
            if (Convert.ToString(comboBoxReportDataRangeType.SelectedItem) == ResourceMenu.ComboBoxToolDataRangeCurrentChart)
			{
				// If neither string is selected, for example an empty combo, no data range type is
				// sent to the controller.
				controller.SetDataRangeType(ReportDataRangeType.CURRENT_CHART);
			}
			else if (Convert.ToString(comboBoxReportDataRangeType.SelectedItem) == ResourceMenu.ComboBoxToolDataRangeCursors)
			{
				controller.SetDataRangeType(ReportDataRangeType.VISIBLE_AXIS);
			}

            //Save standard settings
            Dictionary<string, object> reportSettings = new Dictionary<string, object>();
            
            //Show Table
            reportSettings.Add("ShowTable", this.checkBoxShowTable.Checked);

            // Show Current Chart
            reportSettings.Add("ShowCurrentChart", this.radioButtonCurrentView.Checked);

            //Selected Zoom Names
            List<string> zoomNames = new List<string>();
            // Only checked rows are collected, in grid order. That order is the one set by the up
            // and down buttons.
            foreach (UltraGridRow row in ultraGridSelectedView.Rows)
            {
                if ((bool)row.Cells["colSelected"].Value == true)
                {
                    string zoomName = (string)row.Cells["colViewName"].Value;
                    if (zoomName == ResourceApplication.ZoomNameAllData)
                    {
                        zoomNames.Add("ALLDATAANDTHRESHOLDS_INTERNAL_NAME");
                    }
                    else
                    {
                        zoomNames.Add(zoomName);
                    }
                }
            }
            reportSettings.Add("SelectedZoomNames", zoomNames);

            //Show Statistics
            reportSettings.Add("ShowStatistic", this.checkBoxShowStatistics.Checked);
            
            //Print Libero Configuration
            reportSettings.Add("PrintLiberoConfiguration", this.checkBoxPrintLiberoConfigurations.Checked);

			// The dictionary keys must match those read in UpdateView. The return value is
			// whatever the controller reports for the standard settings.
			return controller.SetReportSettingStandard(reportSettings);
        }

        /// <summary>
        /// Re-enables event-driven rebuilding. Events that arrived during the save are not
        /// replayed.
        /// </summary>
        public void EndSaveAllViewReportData()
        {
            updateViewsSafetyBelt = false;
        }		
		#endregion
        
    }
}
