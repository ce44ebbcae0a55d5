/*
 * Shows the model's data markers as rows in a grid and lets the user delete markers or edit their
 * comments by clicking cells. The constructor builds the layout, grid columns and context menu,
 * fills the table once and then subscribes to the controller's UpdateView event, which rebuilds
 * the table for marker and PDF changes. UpdatePDFTable always rebuilds the bound DataTable from
 * model.GetDataMarkerList rather than patching rows. Clicks are hit-tested in UltraGrid_Click and
 * passed to UltraGrid_CellChange, which sends edits to the controller instead of writing into the
 * table.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using System.Collections.Generic;
using System.Data;

using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;
using System.Drawing;


class MarkerView : UserControl
{
    /// <summary>
    /// Read for the marker list and the PDF dictionary; never changed by this control.
    /// </summary>
    private readonly IModel model;
    /// <summary>
    /// Receives marker removals and comment edits, and raises UpdateView when data changes.
    /// </summary>
    private readonly IController controller;

    private ContextMenu contextMenu;
    private SplitContainer splitContainer;

    private UltraGrid dataGrid;
    /// <summary>
    /// Holds the single table "PDFTable", whose column names match the grid column keys so binding
    /// fills those columns. DeletionColumn has no data column and stays a grid-only button column.
    /// </summary>
    private DataSet dataSet;

    #region constructor

    public MarkerView(IModel model, IController controller)
    {
        this.model = model;
        this.controller = controller;

        // The order matters: InitializeDataGrid uses the dataGrid created in InitializeLayout, and
        // UpdatePDFTable needs the dataSet that InitializeDataGrid creates.
        InitializeLayout();
        InitializeDataGrid();
        InitializeContextMenu();

        UpdatePDFTable();
        // The handler is attached after the first fill, so the table starts with the current
        // markers even before any change is reported.
        controller.UpdateView += new EventHandler<DataProjectEventArgs>(mController_UpdateView);
    }

    #endregion constructor

    #region FENRETOR.Viewer.Common.IController.UpdateView Methods

    /// <summary>
    /// The event may be raised on another thread. In that case the handler calls itself again
    /// through Invoke on the UI thread and returns, so the body only ever runs on the thread that
    /// owns the grid.
    /// </summary>
    private void mController_UpdateView(object sender_, DataProjectEventArgs args_)
    {
        if (this.InvokeRequired == true)
        {
            EventHandler<DataProjectEventArgs> eventHandler = new EventHandler<DataProjectEventArgs>(mController_UpdateView);
            this.Invoke(eventHandler, new object[] { sender_, args_ });
            return;
        }

        // Only the listed change types rebuild the table; any other change type is ignored.
        switch (args_.ChangeType)
        {
            case DataProjectEventArgs.DataProjectChangeType.PdfAdded:
            case DataProjectEventArgs.DataProjectChangeType.PdfRemoved:
            case DataProjectEventArgs.DataProjectChangeType.Dataset:
            case DataProjectEventArgs.DataProjectChangeType.PdfList:
            case DataProjectEventArgs.DataProjectChangeType.MarkerRemoved:
                {
                    UpdatePDFTable();
                    break;
                }
            default:
                {
                    break;
                }
        }
    }

    #endregion FENRETOR.Viewer.Common.IController.UpdateView Methods

    #region Layout

    private void InitializeLayout()
    {
        dataGrid = new UltraGrid();
        dataGrid.Dock = DockStyle.Fill;
        {
            // The top panel is fixed at 42 pixels and cannot be resized; the grid fills the padded
            // bottom panel.
            splitContainer = new SplitContainer() { Orientation = Orientation.Horizontal, };
            {
                splitContainer.FixedPanel = FixedPanel.Panel1;
                splitContainer.SplitterDistance = 42;
                splitContainer.IsSplitterFixed = true;
                splitContainer.SplitterWidth = 1;
                splitContainer.Dock = DockStyle.Fill;

                splitContainer.Panel2.Padding = new Padding(8, 0, 8, 8);
                splitContainer.Panel2.Controls.Add(dataGrid);
            }

            this.Controls.Add(splitContainer);
        }
    }

    private void InitializeDataGrid()
    {
        // Default table layout
        ViewGlobals.SetDefaultTableLayout(dataGrid);
        ViewGlobals.SetDefaultTableBehavior(dataGrid);

        // Datagrid events
        dataGrid.Click += new EventHandler(UltraGrid_Click);

        // Datagrid columns
        {
            ColumnsCollection cols = dataGrid.Rows.Band.Columns;

            // An unbound button column that shows a delete image in every row.
            // UltraGrid_CellChange recognises a click on it by the key "DeletionColumn".
            UltraGridColumn delw = cols.Add("DeletionColumn", ResourceApplication.ViewMarkerDelete);
            {
                delw.Width = ViewGlobals.CalcWithFromGivenWithAndString(60,
                                                                        ResourceApplication.ViewMarkerDelete,
                                                                        dataGrid.Font);
                delw.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                delw.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                delw.CellButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_DeleteMarker;
                delw.CellButtonAppearance.ImageHAlign = HAlign.Center;
                delw.CellButtonAppearance.ImageVAlign = VAlign.Middle;
            }

            UltraGridColumn labc = cols.Add("LabelColumn", ResourceApplication.ViewMarkerLabel);
            {
                // The char type matches LabelColumn in the DataTable. The label is the key passed
                // to RemoveMarker and SetMarkerComment.
                labc.DataType = typeof(char);
                labc.CellAppearance.TextHAlign = HAlign.Center;
                labc.Width = ViewGlobals.CalcWithFromGivenWithAndString(40,
                                                                        ResourceApplication.ViewMarkerLabel,
                                                                        dataGrid.Font);
                labc.CellActivation = Activation.NoEdit;
            }

            // The header is a resource format string filled with the product name; the same string
            // is formatted again below as input for the width calculation.
            UltraGridColumn filc = cols.Add("FileIndexColumn", string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName));
            {
                filc.DataType = typeof(int);
                // The "f0" format shows the file index with no decimal places.
                filc.Format = "f0";
                filc.Width = ViewGlobals.CalcWithFromGivenWithAndString(50,
                                                                        string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName),
                                                                        dataGrid.Font);
                filc.CellActivation = Activation.NoEdit;
            }

            UltraGridColumn seic = cols.Add("SensorIdColumn", ResourceApplication.FenretorViewerSensorID);
            {
                seic.DataType = typeof(UInt32);
                seic.Width = ViewGlobals.CalcWithFromGivenWithAndString(40,
                                                                        ResourceApplication.FenretorViewerSensorID,
                                                                        dataGrid.Font);
                seic.CellActivation = Activation.NoEdit;
            }

            UltraGridColumn filec = cols.Add("FilenameColumn", ResourceApplication.ViewMarkerFileName);
            {
                filec.DataType = typeof(string);
                filec.Width = ViewGlobals.CalcWithFromGivenWithAndString(200,
                                                                         ResourceApplication.ViewMarkerFileName,
                                                                         dataGrid.Font);
                filec.CellActivation = Activation.NoEdit;
            }

            UltraGridColumn datc = cols.Add("DateTimeColumn", ResourceApplication.ViewMarkerDateTime);
            {
                datc.DataType = typeof(string);
                datc.Width = ViewGlobals.CalcWithFromGivenWithAndString(200,
                                                                        ResourceApplication.ViewMarkerDateTime,
                                                                        dataGrid.Font);
                datc.CellActivation = Activation.NoEdit;
            }

            UltraGridColumn valc = cols.Add("ValueColumn", ResourceApplication.ViewMarkerValue);
            {
                valc.DataType = typeof(string);
                valc.Width = ViewGlobals.CalcWithFromGivenWithAndString(60,
                                                                        ResourceApplication.ViewMarkerValue,
                                                                        dataGrid.Font);
                valc.CellActivation = Activation.NoEdit;
            }

            // The cell is NoEdit even though comments can change: edits go through DialogEnterText
            // when the cell is clicked. Multi-line display with a scroll bar fits long comments.
            UltraGridColumn comc = cols.Add("CommentColumn", ResourceApplication.ViewMarkerComment);
            {
                comc.DataType = typeof(string);
                comc.Width = ViewGlobals.CalcWithFromGivenWithAndString(500,
                                                                        ResourceApplication.ViewMarkerComment,
                                                                        dataGrid.Font);
                comc.CellMultiLine = DefaultableBoolean.True;
                comc.CellActivation = Activation.NoEdit;
                comc.VertScrollBar = true;
            }
        }

        // Datagrid binding
        dataSet = new DataSet() { Locale = CultureInfo.InvariantCulture, };
        dataGrid.DataSource = dataSet;
        dataGrid.DataBind();

        // Table binding
        {
            // Rows.Add in UpdatePDFTable passes its values by position, so this column order must
            // match the argument order there.
            DataTable dt = new DataTable("PDFTable") { Locale = CultureInfo.InvariantCulture, };
            {
                DataColumn lab = new DataColumn("LabelColumn", typeof(char));
                DataColumn fil = new DataColumn("FileIndexColumn", typeof(int));
                DataColumn sei = new DataColumn("SensorIdColumn", typeof(uint));
                DataColumn nam = new DataColumn("FilenameColumn", typeof(string));
                DataColumn dat = new DataColumn("DateTimeColumn", typeof(string));
                DataColumn val = new DataColumn("ValueColumn", typeof(string));
                DataColumn com = new DataColumn("CommentColumn", typeof(string));

                dt.Columns.AddRange(new DataColumn[] { lab, fil, sei, nam, dat, val, com, });
            }

            dataSet.Tables.Add(dt);
        }

    }

    /// <summary>
    /// The menu has one item, which copies the selected rows. It is shown only by a right-click
    /// while rows are selected.
    /// </summary>
    private void InitializeContextMenu()
    {
        contextMenu = new ContextMenu();

        // First item
        {
            MenuItem menuItem = new MenuItem();
            {
                menuItem.Text = ResourceMenu.CopySelectedTableRows;
                menuItem.Click += new EventHandler(DataTableContextMenu_CopyRows);
            }
            contextMenu.MenuItems.Add(menuItem);
        }

    }

    #endregion Layout

    void DataTableContextMenu_CopyRows(object sender, EventArgs e)
    {
        dataGrid.PerformAction(UltraGridAction.Copy);

    }

    /// <summary>
    /// The handler hit-tests the current mouse position, converted to grid client coordinates, to
    /// find the element under the cursor. On a left-click, the row-selector header selects every
    /// row, a row selector leaves the grid's own selection alone, a cell goes to
    /// UltraGrid_CellChange, and anything else clears the selection. On a right-click, headers are
    /// ignored; otherwise the menu opens when rows are selected.
    /// </summary>
    private void UltraGrid_Click(object sender_, EventArgs e_)
    {
        UltraGridUIElement gridUIElement = dataGrid.DisplayLayout.UIElement;

        Point mousePositionClient = dataGrid.PointToClient(Control.MousePosition);

        UIElement currentUIElement = gridUIElement.ElementFromPoint(mousePositionClient);

        MouseEventArgs mousePointer = e_ as MouseEventArgs;
        if (mousePointer.Button == MouseButtons.Left)
        {
            if (currentUIElement != null)
            {
                RowSelectorHeaderUIElement selectorHeader = currentUIElement.GetAncestor(typeof(RowSelectorHeaderUIElement)) as RowSelectorHeaderUIElement;
                if (selectorHeader != null)
                {
                    // Rows.All returns an object array, which is cast to UltraGridRow[] so it can
                    // be added to the selection.
                    dataGrid.Selected.Rows.AddRange((UltraGridRow[])dataGrid.Rows.All);
                    return;
                }

                RowSelectorUIElement selector = currentUIElement.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                if (selector != null) return;

                UltraGridCell cell = currentUIElement.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                if (cell != null)
                {
                    UltraGrid_CellChange(cell);
                    return;
                }

                dataGrid.Selected.Rows.Clear();
            }
        }
        else if (mousePointer.Button == MouseButtons.Right)
        {

            // The click may land on the header element itself or on a child inside it, so both are
            // checked.
            HeaderUIElement headerUIE = currentUIElement as HeaderUIElement;
            if (headerUIE == null)
            {
                headerUIE = currentUIElement.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
            }

            if (headerUIE != null) return;

            if (dataGrid.Selected.Rows.Count > 0)
            {
                this.contextMenu.Show(dataGrid, mousePositionClient);
            }
        }

    }

    /// <summary>
    /// The action depends on the clicked column's key: delete, edit comment, or, for any other
    /// column, just clear the selection.
    /// </summary>
    private void UltraGrid_CellChange(UltraGridCell cell_)
    {
        if (cell_.Column.Key == "DeletionColumn")
        {
            List<char> labelList = new List<char>() { };

            int numOfSelectedRows = dataGrid.Selected.Rows.Count;
            // If the clicked row is part of the current selection, every selected row's marker is
            // deleted; otherwise the selection is reset to the clicked row alone. Example: with
            // rows labelled A and B selected, a delete click on B collects A and B, while a delete
            // click on an unselected row C selects only C.
            if (numOfSelectedRows > 0 && dataGrid.Selected.Rows.Contains(cell_.Row) == true)
            {
                foreach (UltraGridRow row_ in dataGrid.Selected.Rows)
                {
                    UltraGridRow currentRow = row_;
                    {
                        labelList.Add((char)currentRow.Cells["LabelColumn"].Value);
                        dataGrid.Selected.Rows.Add(currentRow);
                    }
                }
            }
            else
            {
                dataGrid.Selected.Rows.Clear();
                dataGrid.Selected.Rows.Add(cell_.Row);

                labelList.Add((char)cell_.Row.Cells["LabelColumn"].Value);
            }

            // The prompt is built from the label list. For one label it reads question + "\"A\".";
            // for several it reads question + ":" followed by "\"A\", \"B\"".
            string mText = ResourceApplication.QuestionWantDeleteMarker;
            if (labelList.Count == 1)
            {
                mText = mText + "\"" + labelList[0] + "\"" + @".";
            }
            else
            {
                mText += ":";
                bool isFirst = true;
                foreach (char label_ in labelList)
                {
                    if (isFirst == true)
                    {
                        isFirst = false;
                    }
                    else
                    {
                        mText += ", ";
                    }
                    mText = mText + "\"" + label_ + "\"";
                }
            }
            if (MessageBox.Show(mText,
                                string.Empty,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // Nothing is removed from the table here; it is rebuilt when UpdateView reports
                // MarkerRemoved.
                foreach (char label in labelList)
                {
                    controller.RemoveMarker(label);
                }

            }

        }

        else if (cell_.Column.Key == "CommentColumn")
        {
            dataGrid.Selected.Rows.Clear();

            string mText = string.Empty;

            // The dialog is pre-filled with the existing comment, and its length limit comes from
            // the settings profile.
            if (cell_.Value.ToString() != string.Empty)
            {
                mText = cell_.Value.ToString();
            }

            DialogEnterText inputString = new DialogEnterText(ApplicationSettingsProfile.Instance.MaxCharInMarkerComment, mText);

            if (inputString.ShowDialog(this) == DialogResult.OK)
            {
                char selectedChar = (char)cell_.Row.Cells["LabelColumn"].Value;

                // The comment is set only if a marker with this label is still in the model; the
                // loop stops at the first match.
                foreach (var marker in model.GetDataMarkerList())
                {
                    if (marker.Label == selectedChar)
                    {
                        controller.SetMarkerComment(selectedChar, inputString.TextBoxText);
                        break;
                    }
                }
            }

        }

        else
        {
            dataGrid.Selected.Rows.Clear();
        }
    }

    /// <summary>
    /// Rows are added only for non-empty markers, in one of three forms. If the PdfId is found in
    /// DataPDFDictionary, the row shows that file's name. If the PdfId is missing from the
    /// dictionary, a "not in list" text takes the file name's place. If the PdfId is null, the
    /// marker is time-based: file index and sensor id are null, the name is the time-based text,
    /// and the value is "-". Dates are shown in the current time zone using the application's
    /// format.
    /// </summary>
    private void UpdatePDFTable()
    {
        DataTable pdfTable = dataSet.Tables["PDFTable"];

        var rowList = model.GetDataMarkerList();
        // Clear removes every row but keeps the columns, so the rows added below fit the existing
        // schema.
        pdfTable.Clear();

        foreach (var row in rowList)
        {
            if (row.Empty == false)
            {
                if (row.PdfId != null)
                {
                    if (model.DataPDFDictionary.ContainsKey((int)row.PdfId))
                    {
                        IDataPDF dataPdf = model.DataPDFDictionary[(int)row.PdfId];

                        pdfTable.Rows.Add(row.Label,
                                          row.PdfId,
                                          row.SensorId,
                                          dataPdf.FileName,
                                          row.GetPdfDateTimeCurrentTimeZone(model).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                                          row.GetValueEvaluated(model),
                                          row.Comment
                                          );
                    }
                    else
                    {
                        pdfTable.Rows.Add(row.Label,
                                          row.PdfId,
                                          row.SensorId,
                                          ResourceApplication.ViewerPdfIDNotInList,
                                          row.GetPdfDateTimeCurrentTimeZone(model).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                                          row.GetValueEvaluated(model),
                                          row.Comment
                                          );
                    }
                }
                else
                {
                    pdfTable.Rows.Add(row.Label,
                                      null,
                                      null,
                                      ResourceApplication.TimeBasedMarker,
                                      row.GetPdfDateTimeCurrentTimeZone(model).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                                      "-",
                                      row.Comment
                                      );
                }

            }
        }

        // Repaints the control so the rebuilt rows are shown at once.
        Refresh();

    }

}
