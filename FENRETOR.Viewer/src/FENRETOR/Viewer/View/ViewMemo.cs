namespace FENRETOR.Viewer.View
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using FENRETOR.Viewer.Common;
    using Infragistics.Win.UltraWinGrid;

    /// <summary>
    /// Zeigt die View-Memos in einer Tabelle an.
    /// </summary>
    public class ViewMemo : UserControl
    {
        #region Felder
        /// <summary>
        /// Name einer Ansicht, zu der keine Memo-Einträge angezeigt werden.
        /// </summary>
        private const string ZoomNameWithoutMemos = "ZoomNameWithoutMemos";

        private TableLayoutPanel tableLayoutPanelRadioButtonsShowMemoType;
        private Label memoTypeLabel;
        private RadioButton radioButtonSpecificView;
        private RadioButton radioButtonAllViews;
        private SplitContainer splitContainerContent;
        private UltraGrid tableMemos;
        private ContextMenu contextMenu;
        private System.Data.DataSet dataSet;
        private IModel model;
        private IController controller;
        #endregion Felder

        #region Konstruktoren
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ViewMemo"/>-Klasse.
        /// </summary>
        /// <param name="model"> Model. </param>
        /// <param name="controller"> Controller. </param>
        public ViewMemo(IModel model, IController controller)
        {
            this.model = model;
            this.controller = controller;

            this.InitializeView();
            this.SetEventHandlers();
            this.InitializeTable();
            this.SetContextMenus();
            this.FillDataSet();

            // The handler is attached only after FillDataSet has run once, so the first fill is
            // never interrupted by an update event; any change after that refreshes the list
            // through OnUpdateView.
            controller.UpdateView += this.OnUpdateView;
        }
        #endregion Konstruktoren

        #region Event-Handling
        /// <summary>
        /// Setzt die Handler des View-Ereignisses.
        /// </summary>
        private void SetEventHandlers()
        {
            this.radioButtonAllViews.CheckedChanged += this.OnRadioButtonAllViewsCheckedChanged;
            // Both radio buttons share one handler. Switching the choice raises CheckedChanged on
            // both buttons, so the setting is written twice, but the second write always matches
            // the button that is now checked.
            this.radioButtonSpecificView.CheckedChanged += this.OnRadioButtonAllViewsCheckedChanged;
        }

        /// <summary>
        /// Handles Event RadioButton All Views and RadioButton Specific View Checked Changed.
        /// </summary>
        /// <param name="sender"> Parameter sender. </param>
        /// <param name="e"> Parameter e . </param>
        private void OnRadioButtonAllViewsCheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonAllViews.Checked)
            {
                // Switching the radio buttons only stores the choice in the settings profile; the
                // table is not refilled here, so the list keeps its rows until the next update
                // event calls FillDataSet.
                ApplicationSettingsProfile.Instance.ShowMemoType = ShowMemoType.ShowAllDataMemos;
            }
            else
            {
                ApplicationSettingsProfile.Instance.ShowMemoType = ShowMemoType.ShowSpecificViewMemos;
            }
        }

        /// <summary>
        /// Behandelt das Ereignis, dass die Anzeige aktualisiert werden soll.
        /// </summary>
        /// <param name="sender"> Die Ereignisquelle. </param>
        /// <param name="e"> Die Argumente des Ereignisses. </param>
        private void OnUpdateView(object sender, DataProjectEventArgs e)
        {
            // Controller events may arrive on a worker thread; the handler re-enters itself on the
            // UI thread through Invoke, because the bound DataSet and the grid may only be changed
            // there.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<DataProjectEventArgs>(this.OnUpdateView), sender, e);
                return;
            }

            // Only changes that can alter which memos are visible cause a refresh; all other
            // change types leave the table as it is.
            switch (e.ChangeType)
            {
                case DataProjectEventArgs.DataProjectChangeType.DataProjectOpened:
                case DataProjectEventArgs.DataProjectChangeType.DataProjectClosed:
                case DataProjectEventArgs.DataProjectChangeType.AllViewMemoEntriesChanged:
                case DataProjectEventArgs.DataProjectChangeType.ZoomDictionaryChanged:
                case DataProjectEventArgs.DataProjectChangeType.CurrentZoomNameChanged:
                    this.FillDataSet();
                    break;

                default:
                    break;
            }
        }
        #endregion Event-Handling

        #region Methoden
        /// <summary>
        /// Fügt die Zeilen der DataSet hinzu anhand der Einstellungen im ApplicationsettingsProfile
        /// </summary>
        private void FillDataSet()
        {
            // FillDataSet always rebuilds from scratch: Clear empties every row of every table but
            // keeps the columns, so a refresh never shows a memo twice and the grid stays bound to
            // the same DataSet.
            DataSet specificDataSet = this.dataSet;
            specificDataSet.Clear();

            switch (ApplicationSettingsProfile.Instance.ShowMemoType)
            {
                // Anzeigen, von allen Memo-Einträgen.
                case ShowMemoType.ShowAllDataMemos:
                    this.ShowAllDataMemos(specificDataSet);
                    break;

                // Anzeigen spezifische Memo-Einträge.
                case ShowMemoType.ShowSpecificViewMemos:
                // An unknown display type falls through to the view-specific branch here, whereas
                // DetermineCheckedShowMemoType throws for the same value during construction.
                default:
                    // The current zoom name picks one of three cases: the reserved name shows
                    // nothing, the all-data view shows only the general memos, and any other view
                    // shows only its own memos.
                    switch (this.model.CurrentZoomName)
                    {
                        // Für diese Ansicht werden keine Memo-Einträge angezeigt.
                        case ViewMemo.ZoomNameWithoutMemos:
                            break;

                        // Anzeigen Allgemeine Memo-Einträge.
                        case ViewGlobals.ZoomNameAllData:
                            this.ShowOnlyGeneralMemo(specificDataSet);
                            break;

                        // Anzeigen der Memo-Einträge der aktuellen Ansicht.
                        default:
                            this.ShowAllGeneralMemosAndViewMemos(specificDataSet);
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Alle Ansichts- und Allgemeinememo Einträge
        /// </summary>
        /// <param name="specificDataSet"> im Parameter wird der Referenz-Datensatz hinzugefügt. </param>
        private void ShowAllDataMemos(DataSet specificDataSet)
        {
            // General memos carry the all-data zoom name as their view name; that internal name is
            // replaced by the localized resource text, and every other entry keeps its own view
            // name.
            foreach (IMemoEntry entry in this.model.AllViewMemoEntries)
            {
                if (entry.ViewName == ViewGlobals.ZoomNameAllData)
                {
                    specificDataSet.Tables[DisplayLayouts.TableMemos].Rows.Add(
                        entry.ID,
                        ResourceApplication.ZoomNameAllData,
                        entry.TimeStamp,
                        entry.User,
                        entry.Text);
                }
                else
                {
                    specificDataSet.Tables[DisplayLayouts.TableMemos].Rows.Add(
                        entry.ID,
                        entry.ViewName,
                        entry.TimeStamp,
                        entry.User,
                        entry.Text);
                }
            }
        }

        /// <summary>
        /// Nur Allgemeinememo Einträge
        /// </summary>
        /// <param name="specificDataSet"> im Parameter wird der Referenz-Datensatz hinzugefügt. </param>
        private void ShowOnlyGeneralMemo(DataSet specificDataSet)
        {
            // Only entries stored under the all-data zoom name are listed, again with the
            // localized view name.
            foreach (IMemoEntry entry in this.model.AllViewMemoEntries)
            {
                if (entry.ViewName == ViewGlobals.ZoomNameAllData)
                {
                    specificDataSet.Tables[DisplayLayouts.TableMemos].Rows.Add(
                        entry.ID,
                        ResourceApplication.ZoomNameAllData,
                        entry.TimeStamp,
                        entry.User,
                        entry.Text);
                }
            }
        }

        /// <summary>
        /// Memo-Einträge zu der aktuell angezeigten Ansicht.
        /// </summary>
        /// <param name="specificDataSet"> im Parameter wird der Referenz-Datensatz hinzugefügt. </param>
        private void ShowAllGeneralMemosAndViewMemos(DataSet specificDataSet)
        {
            // A view that is not in the zoom dictionary shows an empty list even if memos still
            // point at it, so memos of a removed view disappear from this mode.
            if (this.model.ZoomDictionary.ContainsKey(this.model.CurrentZoomName))
            {
                foreach (IMemoEntry entry in this.model.AllViewMemoEntries)
                {
                    // Despite the method name, only entries of the current view are added here;
                    // general memos are not included.
                    if (entry.ViewName == this.model.CurrentZoomName)
                    {
                        specificDataSet.Tables[DisplayLayouts.TableMemos].Rows.Add(
                            entry.ID,
                            entry.ViewName,
                            entry.TimeStamp,
                            entry.User,
                            entry.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Initialisiert die Ansicht.
        /// </summary>
        private void InitializeView()
        {
            // The grid is created first because CreateSplitContainerContent places it into the
            // lower panel; creating it later would add a null control.
            this.tableMemos = new UltraGrid();
            this.tableMemos.Dock = DockStyle.Fill;

            this.CreateLabelMemoType();
            this.CreateRadioButtonAllViews();
            this.CreateRadioButtonSpecificView();
            // The radio buttons are checked before SetEventHandlers attaches the handlers, so
            // setting the initial state never writes back to the settings profile.
            this.DetermineCheckedShowMemoType();
            this.CreateTableLayoutPanelRadioButtonsShowMemoType();
            this.CreateSplitContainerContent();

            this.Controls.Add(this.splitContainerContent);
        }

        /// <summary>
        /// Initialisiert die Tabelle der Memo-Einträge.
        /// </summary>
        private void InitializeTable()
        {
            // The grid columns are laid out before the DataSet exists and is bound; the keys used
            // here must match the DataTable column names from CreateColumnsForDataTable for the
            // cells to show data.
            this.SetTableLayouts();
            this.CreateDataSet();

            // The handler is attached to Click, whose EventArgs are cast to MouseEventArgs inside
            // the handler; if the cast fails, the catch block logs the error.
            this.tableMemos.Click += this.OnTableMemosClick;
        }

        /// <summary>
        /// Erstellt Label Memo Type.
        /// </summary>
        private void CreateLabelMemoType()
        {
            this.memoTypeLabel = new Label();
            this.memoTypeLabel.Text = ResourceMenu.TabViewMemoShowMemoTypeLabel + ": ";
            this.memoTypeLabel.Anchor = AnchorStyles.Left;
            this.memoTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.memoTypeLabel.AutoSize = true;
        }

        /// <summary>
        /// Erstellt Radio Button All Views.
        /// </summary>
        private void CreateRadioButtonAllViews()
        {
            this.radioButtonAllViews = new RadioButton();
            this.radioButtonAllViews.Text = ResourceMenu.RadioButtonBottomTabMemoAllView;
            this.radioButtonAllViews.Anchor = AnchorStyles.Left;
            this.radioButtonAllViews.AutoSize = true;
            this.radioButtonAllViews.Padding = new Padding(10, 0, 0, 0);
        }

        /// <summary>
        /// Erstellt Radio Button Specific View.
        /// </summary>
        private void CreateRadioButtonSpecificView()
        {
            this.radioButtonSpecificView = new RadioButton();
            this.radioButtonSpecificView.Text = ResourceMenu.RadioButtonBottomTabMemoCurrentView;
            this.radioButtonSpecificView.Anchor = AnchorStyles.Left;
            this.radioButtonSpecificView.AutoSize = true;
            this.radioButtonSpecificView.Padding = new Padding(10, 0, 0, 0);
        }

        /// <summary>
        /// Bestimmt den ausgewählten Anzeigettyp
        /// </summary>
        private void DetermineCheckedShowMemoType()
        {
            switch (ApplicationSettingsProfile.Instance.ShowMemoType)
            {
                case ShowMemoType.ShowAllDataMemos:
                    this.radioButtonAllViews.Checked = true;
                    break;

                case ShowMemoType.ShowSpecificViewMemos:
                    this.radioButtonSpecificView.Checked = true;
                    break;

                default:
                    throw new InvalidOperationException("The memo display type is not supported.");
            }
        }

        /// <summary>
        /// Erstellt TableLayoutPanel RadioButtons Show MemoType.
        /// </summary>
        private void CreateTableLayoutPanelRadioButtonsShowMemoType()
        {
            this.tableLayoutPanelRadioButtonsShowMemoType = new TableLayoutPanel();
            this.tableLayoutPanelRadioButtonsShowMemoType.AutoSize = true;
            this.tableLayoutPanelRadioButtonsShowMemoType.Margin = new Padding(0);
            this.tableLayoutPanelRadioButtonsShowMemoType.Dock = DockStyle.Fill;
            // 5 pixels left and right, 0 top and bottom.
            this.tableLayoutPanelRadioButtonsShowMemoType.Padding = new Padding(5, 0, 5, 0); //// 0 oben und unten, sowie 5 rechts und links
            this.tableLayoutPanelRadioButtonsShowMemoType.ColumnCount = 3;

            // Spaltenbreite wird durch den Inhalt gesetzt
            this.tableLayoutPanelRadioButtonsShowMemoType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRadioButtonsShowMemoType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRadioButtonsShowMemoType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());

            // Zelle wird angelegt und die entsprechende Überschrift ausgegeben
            this.tableLayoutPanelRadioButtonsShowMemoType.Controls.Add(this.memoTypeLabel, 0, 0);

            this.tableLayoutPanelRadioButtonsShowMemoType.Controls.Add(this.radioButtonAllViews, 1, 0);

            this.tableLayoutPanelRadioButtonsShowMemoType.Controls.Add(this.radioButtonSpecificView, 2, 0);
        }

        /// <summary>
        /// Erstellt SplitContainer Content.
        /// </summary>
        private void CreateSplitContainerContent()
        {
            this.splitContainerContent = new SplitContainer();
            this.AddButtonsToSplitContainerPanel1();
            this.SetPointOfSplit();
        }

        /// <summary>
        /// Richtet den SplitContainer ein und fügt die Auswahl des Memo-Typs im oberen Panel hinzu.
        /// </summary>
        private void AddButtonsToSplitContainerPanel1()
        {
            this.splitContainerContent.Orientation = Orientation.Horizontal;
            this.splitContainerContent.FixedPanel = FixedPanel.Panel1;
            // The upper panel is fixed at 42 pixels and cannot be dragged, so resizing the control
            // only changes the grid's height.
            this.splitContainerContent.SplitterDistance = 42;
            this.splitContainerContent.IsSplitterFixed = true;
            this.splitContainerContent.SplitterWidth = 1;
            this.splitContainerContent.Dock = DockStyle.Fill;

            // Die Auswahl des Memo-Typs wird im oberen Splitcontainerpanel angelegt
            this.splitContainerContent.Panel1.Controls.Add(this.tableLayoutPanelRadioButtonsShowMemoType);
        }

        /// <summary>
        /// Fügt die Tabelle im unteren Panel hinzu.
        /// </summary>
        private void SetPointOfSplit()
        {
            this.splitContainerContent.Panel2.Padding = new Padding(8, 0, 8, 8);
            this.splitContainerContent.Panel2.Controls.Add(this.tableMemos);
        }

        /// <summary>
        /// Erstellt das Data Set.
        /// </summary>
        private void CreateDataSet()
        {
            this.SetGridSettings();
            this.CreateColumnsForDataTable();
        }

        /// <summary>
        /// Einstellungen für das Grid durchführen.
        /// </summary>
        private void SetGridSettings()
        {
            this.dataSet = new System.Data.DataSet();
            // An invariant culture keeps the DataSet behaving the same on every system locale.
            this.dataSet.Locale = System.Globalization.CultureInfo.InvariantCulture;
            this.tableMemos.DataSource = this.dataSet;
            this.tableMemos.DataBind();
        }

        /// <summary>
        /// Erstellt für jeden Wert eine Spalte
        /// </summary>
        private void CreateColumnsForDataTable()
        {
            // The table name must equal DisplayLayouts.TableMemos, since every fill method looks
            // the table up by that key.
            DataTable table = new System.Data.DataTable(DisplayLayouts.TableMemos);
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;

            // fügt alle Spalten zu der Tabelle hinzu, die für die Memo-Einträge angezeigt werden sollen.
            DataColumn columnId = new System.Data.DataColumn(DisplayLayouts.ColumnMemoPrimaryKeyId, typeof(uint));
            DataColumn columnViewName = new System.Data.DataColumn(DisplayLayouts.ColumnMemoViewName, typeof(string));
            // The time stamp is stored as a string, so sorting by this column orders the text, not
            // the time.
            DataColumn columnDate = new System.Data.DataColumn(DisplayLayouts.ColumnMemoDate, typeof(string));
            DataColumn columnUser = new System.Data.DataColumn(DisplayLayouts.ColumnMemoUser, typeof(string));
            DataColumn columnText = new System.Data.DataColumn(DisplayLayouts.ColumnMemoText, typeof(string));
            table.Columns.AddRange(new DataColumn[] { columnId, columnViewName, columnDate, columnUser, columnText });
            this.dataSet.Tables.Add(table);
        }

        /// <summary>
        /// Ordnet jeder Spalte in der Tabelle eine Eigenschaft hinzu, wie z.B. Spaltenbreite.
        /// </summary>
        private void SetTableLayouts()
        {
            ViewGlobals.SetDefaultTableLayout(this.tableMemos);
            ViewGlobals.SetDefaultTableBehavior(this.tableMemos);

            ColumnsCollection columnsCollectionTableMemos = this.tableMemos.Rows.Band.Columns;

            // wird verwendet, um das Entfernen eines Memo-Eintrags korrekt vornehmen zu können. Man braucht den Primärschlüssel.
            UltraGridColumn idDummy = columnsCollectionTableMemos.Add(DisplayLayouts.ColumnMemoPrimaryKeyId, string.Empty);
            idDummy.Hidden = true; // ID wird ausgeblendet

            // Spalte Löschen
            UltraGridColumn columnDelete = columnsCollectionTableMemos.Add(DisplayLayouts.ColumnDelete, ResourceApplication.MemoColumnAddDelete);
            columnDelete.Width = ViewGlobals.CalcWithFromGivenWithAndString(40, ResourceApplication.MemoColumnAddDelete, this.tableMemos.Font);
            columnDelete.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            columnDelete.ButtonDisplayStyle = ButtonDisplayStyle.Always;
            columnDelete.CellButtonAppearance.Image = ResourceApplication.fenretorVIEWER_Table_DeleteMemo;
            columnDelete.CellButtonAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            columnDelete.CellButtonAppearance.ImageVAlign = Infragistics.Win.VAlign.Middle;

            // Spalte Ansicht
            UltraGridColumn columnView = columnsCollectionTableMemos.Add(DisplayLayouts.ColumnMemoViewName, ResourceApplication.MemoColumnViewName);
            columnView.DataType = typeof(string);
            columnView.Width = ViewGlobals.CalcWithFromGivenWithAndString(80, ResourceApplication.MemoColumnViewName, this.tableMemos.Font);
            columnView.CellActivation = Activation.NoEdit;

            // Spalte Datum und Uhrzeit
            UltraGridColumn columnDate = columnsCollectionTableMemos.Add(DisplayLayouts.ColumnMemoDate, ResourceApplication.MemoColumnDateTime);
            columnDate.DataType = typeof(string);
            columnDate.Width = ViewGlobals.CalcWithFromGivenWithAndString(200, ResourceApplication.MemoColumnDateTime, this.tableMemos.Font);
            columnDate.CellActivation = Activation.NoEdit;

            // Spalte Nutzer
            UltraGridColumn columnUser = columnsCollectionTableMemos.Add(DisplayLayouts.ColumnMemoUser, ResourceApplication.MemoColumnUser);
            columnUser.DataType = typeof(string);
            columnUser.Width = ViewGlobals.CalcWithFromGivenWithAndString(120, ResourceApplication.MemoColumnUser, this.tableMemos.Font);
            columnUser.CellActivation = Activation.NoEdit;

            // Spalte Text
            UltraGridColumn columnText = columnsCollectionTableMemos.Add(DisplayLayouts.ColumnMemoText, ResourceApplication.MemoColumnText);
            columnText.DataType = typeof(string);
            columnText.Width = ViewGlobals.CalcWithFromGivenWithAndString(500, ResourceApplication.MemoColumnText, this.tableMemos.Font);
            columnText.CellActivation = Activation.NoEdit;
            columnText.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            columnText.VertScrollBar = true;
        }

        /// <summary>
        /// Erstellt ContextMenus
        /// </summary>
        private void SetContextMenus()
        {
            this.contextMenu = new ContextMenu();

            // Einträge für das Kontext-Menü, um den Inhalt der Ansicht zu kopieren
            MenuItem menuItem = new MenuItem();
            menuItem.Text = ResourceMenu.CopySelectedTableRows;
            menuItem.Click += this.OnContextMenuCopyTableSelected;
            this.contextMenu.MenuItems.Add(menuItem);
        }

        /// <summary>
        /// Methode, um den Inhalt der Tabelle in die Zwischenablage zu kopieren
        /// </summary>
        /// <param name="sender"> Parameter sender. </param>
        /// <param name="e"> Parameter e. </param>
        private void OnContextMenuCopyTableSelected(object sender, System.EventArgs e)
        {
            this.tableMemos.PerformAction(UltraGridAction.CopyWithHeaders);
        }

        /// <summary>
        /// Ermöglicht die Standardselektion (Zeilen-Selektion) der markierten Zeilen,
        /// indem ein selektiertes Grid-Cell auf Zeilen-Selektion gelegt wird.
        /// </summary>
        /// <param name="sender"> Die angeklickte Tabelle. </param>
        /// <param name="e"> Die Mausargumente des Klicks. </param>
        private void OnTableMemosClick(object sender, EventArgs e)
        {
            try
            {
                MouseEventArgs mouseEventArgs = (MouseEventArgs)e;
                int mouseX = mouseEventArgs.X;
                int mouseY = mouseEventArgs.Y;

                System.Drawing.Point point = new System.Drawing.Point(mouseX, mouseY);

                Infragistics.Win.UIElement element = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(point);

                if (element == null)
                {
                    return;
                }

                switch (mouseEventArgs.Button)
                {
                    case MouseButtons.Left:
                        // A click on the row selector header selects every row; a click on a
                        // single row selector is left to the grid's own selection.
                        if (element.GetAncestor(typeof(RowSelectorHeaderUIElement)) is RowSelectorHeaderUIElement)
                        {
                            this.tableMemos.Selected.Rows.AddRange((UltraGridRow[])this.tableMemos.Rows.All);
                        }
                        else if (element.GetAncestor(typeof(RowSelectorUIElement)) is RowSelectorUIElement)
                        {
                        }
                        else if (element.GetContext(typeof(UltraGridCell)) is UltraGridCell cell)
                        {
                            // A cell click first handles a possible delete button and only then
                            // clears the selection; OnUltraGridCellClick reads the current
                            // selection, so swapping these steps would delete only the clicked
                            // row.
                            this.OnUltraGridCellClick(cell);
                            this.tableMemos.Selected.Rows.Clear();
                        }
                        else
                        {
                            this.tableMemos.Selected.Rows.Clear();
                        }

                        break;

                    case MouseButtons.Right:
                        HeaderUIElement headerElement = element as HeaderUIElement;
                        if (headerElement == null)
                        {
                            headerElement = element.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                        }

                        // Click on header or no selected rows => no context menu
                        if (headerElement != null || this.tableMemos.Selected.Rows.Count <= 0)
                        {
                            break;
                        }

                        // Show ContextMenu
                        this.contextMenu.Show(this.tableMemos, point);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.LogInternalError("mouse handling failed", exception);
            }
        }

        /// <summary>
        /// Löschen von ViewMemo mit der Spalte löschen.
        /// </summary>
        /// <param name="cell"> Parameter gibt die selektierten Zellen nach links weiter. </param>
        private void OnUltraGridCellClick(UltraGridCell cell)
        {
            string columnKey = cell.Column.Key;
            switch (columnKey)
            {
                case DisplayLayouts.ColumnDelete:
                    List<UltraGridRow> rows = new List<UltraGridRow>();

                    // testen ob der Datensatz, zu dem der Löschbutton gehört, mit den bereits selektierten übereinstimmt
                    int count = this.tableMemos.Selected.Rows.Count;
                    // If the clicked row belongs to the selection, the whole selection is deleted;
                    // otherwise only the clicked row is, and the selection is ignored. Example:
                    // rows 2 and 5 selected, delete clicked in row 5 deletes both; clicked in row
                    // 3 deletes only row 3.
                    if (count > 0 && this.tableMemos.Selected.Rows.Contains(cell.Row))
                    { // in diesem Fall sind die Datensätze mit einander identisch
                      // bereits selektierte Zeilen
                        foreach (UltraGridRow row in this.tableMemos.Selected.Rows)
                        {
                            rows.Add(row);
                        }
                    }
                    else
                    { // in diesem Fall sind die Datensätze NICHT mit einander identisch, da wird nur der folgende Datensatz verwendet, der durch die Lösch-Spalte angeklickt wurde
                        rows.Add(cell.Row);
                    }

                    this.OnWantToDeleteMemosInTable(rows);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Löschen von selektierten Zeilen führt die Abfrage über Sicherheitsabfrage und die Löschung über den Controller vollkommen aus.
        /// </summary>
        /// <param name="gridRows">gibt die markierten Zeilen zum Loeschen nach links weiter.</param>
        private void OnWantToDeleteMemosInTable(List<UltraGridRow> gridRows)
        {
            // The selection is rebuilt from the rows that will really be deleted, so the user sees
            // exactly those rows highlighted while the question is shown.
            this.tableMemos.Selected.Rows.Clear();

            List<uint> listId = new List<uint>();

            // gehe jede Zeile durch und trage die PrimaryKey.Id in die Liste ein, um Zeilen korrekt zu selektieren.
            foreach (UltraGridRow gridRow in gridRows)
            {
                // Rows with an empty date cell are skipped and neither deleted nor selected.
                if (gridRow.Cells[DisplayLayouts.ColumnMemoDate].Value != System.DBNull.Value)
                {
                    listId.Add((uint)gridRow.Cells[DisplayLayouts.ColumnMemoPrimaryKeyId].Value);
                    this.tableMemos.Selected.Rows.Add(gridRow);
                }
            }

            string text = string.Empty;
            // The plural question is used only for more than one ID; for zero or one ID the
            // single-entry text is shown. With zero IDs, confirming deletes nothing.
            if (listId.Count > 1)
            {
                text = ResourceApplication.QuestionWantDeleteAllMarkedMemoEntry;
            }
            else
            {
                text = ResourceApplication.QuestionWantDeleteMemoEntry;
            }

            if (MessageBox.Show(text, ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, false) != DialogResult.OK)
            {
                return;
            }

            // Deletion goes through the controller one ID at a time; the table itself is not
            // changed here and is refilled only when the resulting update event arrives.
            foreach (uint id in listId)
            {
                this.controller.RemoveMemoEntry(id);
            }
        }
        #endregion
    }
}
