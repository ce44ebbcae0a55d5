/*
 * Lets the user keep a list of described passwords on an options dialog pane, held in a DataTable
 * and shown in an UltraGrid. ApplyProfileToForm fills the table from the profile's UserPasswordDic
 * and passes each stored value through the model's DeserializeString. SavePasswordList, which
 * ApplyProfileFromForm calls, rebuilds that dictionary from the table and passes each real
 * password through SerializeString. Every row holds a description, a fixed mask string that is
 * shown, and the real password in a hidden column, so the grid itself never displays a password.
 * Entries are added through DialogAddPassword, and the single selected row is removed after the
 * user confirms.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using Infragistics.Win.UltraWinGrid;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Der Dialogpane zum Bearbeiten der Password-Liste.
    /// </summary>
    public class DialogOptionsPasswordListPane : UserControl, IDialogOptionsPane
    {
        #region Private variables

        //Das Datamodel
        IModel _modelMain;
        //Das PasswordList-Grid
        private UltraGrid _PasswordListGrid;
        //Der Datatable für das PasswordList-Grid
        private DataTable _PasswordListTable;

        //Benötigt für den InitializeComponentsMethod.
        private IContainer components = null;

        //Der "Entfernen"-Button.
        private Button buttonRemove;
        //Die Hilfsüberschrift
        private BackgroundTextPanel helpHeader;
        //Das Layout-Panel
        private TableLayoutPanel tableLayoutPanel1;
        //Der Button "Hinzufügen"
        private Button buttonAdd;
        //Das Label "Eingespeicherte Passwörter"
        private Label label19;
        //Das Panel "PanelPasswordList"
        private Panel panelPasswordList;
        //Das "Flowlayout"
        private FlowLayoutPanel flowLayoutPanel1;

        //Vom Anwender angezeigte Bezeichnung der Spalte Beschreibung
        private readonly string _DescriptionColumnName = ResourceApplication.ApplicationSettingsPasswordListColumnDescription;
        //Vom Anwender angezeigte Bezeichnung der Spalte Passwort
        private readonly string _UserPasswordColumnName = ResourceApplication.ApplicationSettingsPasswordListColumnPassword;
        //Interner Name der Spalte in der Db mit dem realen Passwort.
        private readonly string _RealPasswordColumnName = "RealPassword";
        //*********, Text in der Spalte Passwort
        private readonly string _PasswordPattern = "********";

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Parametrisierter Konstruktor.
        /// </summary>
        /// <param name="model">Datamodel.</param>
        public DialogOptionsPasswordListPane(IModel model)
        {
            // The model is kept for ApplyProfileToForm and SavePasswordList, which use it to turn
            // stored values into real passwords and back.
            _modelMain = model;

            // Order matters: InitializeComponents creates panelPasswordList and buttonRemove, and
            // InitializePasswordListGrid adds the grid to that panel, so calling it first would
            // reach a null panel.
            InitializeComponents();
            InitializePasswordListGrid();

            // This can only be attached after InitializePasswordListGrid has created the grid. Any
            // selection change enables the remove button, and only a confirmed removal disables it
            // again.
            _PasswordListGrid.AfterSelectChange += new AfterSelectChangeEventHandler(PasswordListGrid_AfterSelectChange);

            // The help header text comes from the menu resources.
            helpHeader.Value = ResourceMenu.DialogOptionsHelpHeaderPasswordList;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Werte aus dem ApplicationSettingsProfile ins Dialogfenster holen
        /// </summary>
        /// <param name="applicationSettingsProfile">entsprechendes Objekt mit den Eigenschaften</param>
        public void ApplyProfileToForm(ApplicationSettingsProfile applicationSettingsProfile)
        {
            // Werte für das Feld Benutzer-Passwörter
            foreach (var item in applicationSettingsProfile.UserPasswordDic)
            {
                // The profile holds each password in serialized form; DeserializeString recovers
                // the real password, which goes only into the hidden column.
                var realPassword = _modelMain.DeserializeString(item.Value);

                // Rows are appended to what the table already holds and nothing is cleared first,
                // so every call adds all profile entries again.
                DataRow newPasswordEntry = _PasswordListTable.NewRow();
                newPasswordEntry[_DescriptionColumnName] = item.Key;
                // The visible password column always gets the same mask, whatever the length of
                // the password.
                newPasswordEntry[_UserPasswordColumnName] = _PasswordPattern;
                // The real-password column allows 50 characters, and this method has no handler,
                // so a longer deserialized value makes DataTable throw out of ApplyProfileToForm.
                newPasswordEntry[_RealPasswordColumnName] = realPassword;
                _PasswordListTable.Rows.Add(newPasswordEntry);
            }
        }

        /// <summary>
        /// Änderungen aus dem Dialogfenster in das profile
        /// </summary>
        /// <param name="applicationSettingsProfile">ApplicationsSettingsProfile</param>
        public void ApplyProfileFromForm(ApplicationSettingsProfile applicationSettingsProfile)
        {
            // Delegates entirely to SavePasswordList, which replaces the profile's password
            // dictionary with the table contents.
            SavePasswordList(applicationSettingsProfile);
        }

        //Button zum Entfernen eines Eintrags in der Liste geklickt
        private void button5_Click(object sender, EventArgs e)
        {
            // The layout handler allows only single row selection, so only Rows[0] is considered
            // below.
            SelectedRowsCollection selectedRows = _PasswordListGrid.Selected.Rows;
            if (selectedRows != null)
            {
                //Sollte es nichts ausgewähltes geben, den Code überspringen.
                int itemsToDelete = _PasswordListGrid.Selected.Rows.Count;
                if (itemsToDelete > 0)
                {
                    // This reads the description column, not a password, so the confirmation text
                    // names the entry by its description.
                    string selectedRealPassword = _PasswordListGrid.Selected.Rows[0].Cells[_DescriptionColumnName].Text;

                    // The message is the resource prompt, a line break, and then the description,
                    // e.g. the prompt followed by "Mail" on its own line.
                    StringBuilder messageBoxMessage = new StringBuilder(ResourceApplication.ApplicationSettingsPasswordListRemovePassword);
                    messageBoxMessage.Append(Environment.NewLine);
                    messageBoxMessage.Append(selectedRealPassword);

                    // Cancel is the default button (Button2), so pressing Enter does not delete
                    // anything.
                    DialogResult pressButton = MessageBox.Show(messageBoxMessage.ToString(), ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (pressButton == DialogResult.OK)
                    {
                        // ListIndex is the row's position in the bound list, not its displayed
                        // position, and the two can differ once a header click has sorted the
                        // grid.
                        _PasswordListTable.Rows.RemoveAt(_PasswordListGrid.Selected.Rows[0].ListIndex);

                        //Entfernen-Button ausgrauen, da keine Zeile mehr ausgewählt ist.
                        buttonRemove.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Speichert die Passwörter in der Liste im application profile.
        /// </summary>
        /// <param name="asp"></param>
        public void SavePasswordList(ApplicationSettingsProfile asp)
        {
            // The profile's current dictionary is emptied and then replaced by a new one, so
            // entries removed in the grid also disappear from the profile.
            asp.UserPasswordDic.Clear();
            //(PasswordList)
            SerializableDictionary<string, string> pc = new SerializableDictionary<string, string>();
            foreach (DataRow dr in _PasswordListTable.Rows)
            {
                // The description becomes the key and the serialized real password the value,
                // while the mask column is not saved; e.g. the row ("Mail", "********", "abc")
                // becomes key "Mail" with value SerializeString("abc").
                pc.Add(dr[_DescriptionColumnName].ToString(), _modelMain.SerializeString(dr[_RealPasswordColumnName].ToString()));
            }
            asp.UserPasswordDic = pc;
        }

        //4.4 Passwortliste: geändert "Hinzufügen" wird als Zeile ans DataTable angehängt:
        private void button1_Click(object sender, EventArgs e)
        {
            DialogAddPassword dialogAdd;
            // The dialog receives the current table, and a row is added only when it returns OK,
            // using _Password's key as the description and its value as the real password.
            dialogAdd = new DialogAddPassword(_PasswordListTable);
            if (dialogAdd.ShowDialog(this) == DialogResult.OK)
            {
                AddPassword(dialogAdd._Password.Key, dialogAdd._Password.Value);
            }
        }

        /// <summary>
        /// Fügt einen Passworteintrag in die Liste der Passwörter ein.
        /// </summary>
        /// <param name="description">Beschreibung</param>
        /// <param name="password">Passwort</param>
        public void AddPassword(string description, string password)
        {
            // Setting a value longer than a column's MaxLength (255 for the description, 50 for
            // the real password) makes DataTable throw before Rows.Add runs; the error is then
            // shown to the user, the table keeps its rows, and callers of this public method get
            // no exception.
            try
            {
                DataRow newPasswordEntry = _PasswordListTable.NewRow();
                newPasswordEntry[_DescriptionColumnName] = description;
                newPasswordEntry[_UserPasswordColumnName] = _PasswordPattern;  //*******
                newPasswordEntry[_RealPasswordColumnName] = password;
                _PasswordListTable.Rows.Add(newPasswordEntry);
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCouldNotAddNewPasswortToList, ex);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the _PasswordListGrid.
        /// </summary>
        private void InitializePasswordListGrid()
        {
            // The grid is built in code, outside InitializeComponents. Its layout handler is
            // attached before DataSource is set, because binding raises InitializeLayout, which
            // hides the real-password column.
            _PasswordListGrid = new UltraGrid();
            _PasswordListGrid.InitializeLayout += new InitializeLayoutEventHandler(passwordListUltraGrid_InitializeLayout);
            // 
            // _PasswordListGrid
            // 
            this._PasswordListGrid.Location = new System.Drawing.Point(4, 4);
            // The grid has a fixed start position and size and is anchored on all four sides, so
            // it grows and shrinks with panelPasswordList.
            this._PasswordListGrid.Size = new System.Drawing.Size(382, 257);

            // Binds the datasource and adds columns to the grid.
            this._PasswordListGrid.Anchor = (System.Windows.Forms.AnchorStyles)(
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
            // A click on a column header sorts the rows, and sorting by more than one column is
            // possible.
            this._PasswordListGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            // Column widths are adjusted so that together they fill the grid's width.
            this._PasswordListGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // The table has to exist before the next line binds it; every call of
            // InitializePasswordListDataTable creates a new table.
            InitializePasswordListDataTable();
            this._PasswordListGrid.DataSource = this._PasswordListTable;
            // The band columns use the same keys as the DataTable columns; for description and
            // password these are the localized captions taken from the resources.
            this._PasswordListGrid.Rows.Band.Columns.Add(_DescriptionColumnName, _DescriptionColumnName);
            this._PasswordListGrid.Rows.Band.Columns.Add(_UserPasswordColumnName, _UserPasswordColumnName);
            this._PasswordListGrid.Rows.Band.Columns.Add(_RealPasswordColumnName, _RealPasswordColumnName);

            // Add the grid to the forms controls.
            panelPasswordList.Controls.Add(_PasswordListGrid);
        }

        /// <summary>
        /// EventHandler(selected)
        /// </summary>
        /// <param name="sender">Grid mit dem PW-Table</param>
        /// <param name="e">SelectedObjtects</param>
        private void PasswordListGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            //Die Aktivierung des "Entfernen"-Buttons hängt nur von der Selectionsänderung ab.
            buttonRemove.Enabled = true;
        }

        /// <summary>
        /// Öffnet das Ergebnisgrid nachdem das eigentliche UltraControl instanziert wurde.
        /// </summary>
        /// <param name="sender">Aufrufendes Element.</param>
        /// <param name="e">Argument.</param>
        private void passwordListUltraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //Definierung der einheitlichen Tabellenansichten/Verhaltensweisen.
            ViewGlobals.SetDefaultTableBehavior(this._PasswordListGrid);

            // Hides the column with the real password
            this._PasswordListGrid.DisplayLayout.Bands[0].Columns[_RealPasswordColumnName].Hidden = true;

            // The grid background is set to white, overriding whatever the shared default behavior
            // set.
            this._PasswordListGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;

            // Turn off updatability and add new capability
            this._PasswordListGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._PasswordListGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this._PasswordListGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;

            // Set selection behavior so a single entire row gets selected
            this._PasswordListGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // Cells and columns cannot be selected and rows only one at a time, so a click selects
            // exactly one whole row; button5_Click relies on this when it takes Rows[0].
            this._PasswordListGrid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this._PasswordListGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this._PasswordListGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BorderColor = Color.Transparent;
            appearance1.ForeColor = Color.FromArgb(21, 27, 85);
            // Selected rows get a transparent border and the fixed foreground color set just
            // above.
            this._PasswordListGrid.DisplayLayout.Override.SelectedRowAppearance = appearance1;

            // Turn off row select boxes
            this._PasswordListGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

            // The grid has no outer border, and rows have no border either (next line).
            this._PasswordListGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;

            // Setup borders
            this._PasswordListGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            // Cells keep the default border in the system Control color, and headers get a soft
            // raised border.
            this._PasswordListGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Default;
            this._PasswordListGrid.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._PasswordListGrid.DisplayLayout.Override.CellAppearance.BorderColor = SystemColors.Control;

            // Vertical scrolling ends at the last row.
            this._PasswordListGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;

            // Restrict scrolling to a single region to prevent splitters from appearing
            this._PasswordListGrid.DisplayLayout.MaxColScrollRegions = 1;
            this._PasswordListGrid.DisplayLayout.MaxRowScrollRegions = 1;

            // Cell text is left-aligned and vertically centered.
            this._PasswordListGrid.DisplayLayout.Override.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            this._PasswordListGrid.DisplayLayout.Override.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

            this._PasswordListGrid.DisplayLayout.Override.RowSpacingBefore = 0;
            this._PasswordListGrid.DisplayLayout.Override.RowSpacingAfter = 0;
            // Row height can be changed freely by the user, and column sizing stays at the grid's
            // default.
            this._PasswordListGrid.DisplayLayout.Override.RowSizing = RowSizing.Free;
            this._PasswordListGrid.DisplayLayout.Override.AllowColSizing = AllowColSizing.Default;
        }

        /// <summary>
        /// Setting the columns of the _PasswordListTable.
        /// </summary>
        private void InitializePasswordListDataTable()
        {
            // The invariant culture makes string comparison and sorting in the table independent
            // of the user's regional settings.
            this._PasswordListTable = new DataTable();
            this._PasswordListTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
            // All three columns hold strings; the description and the shown mask allow up to 255
            // characters, the hidden real password up to 50.
            DataColumn descriptionColumn = new DataColumn(_DescriptionColumnName, System.Type.GetType("System.String"));
            descriptionColumn.MaxLength = 255;
            this._PasswordListTable.Columns.Add(descriptionColumn);
            DataColumn userPasswordColumn = new DataColumn(_UserPasswordColumnName, System.Type.GetType("System.String"));
            userPasswordColumn.MaxLength = 255;
            this._PasswordListTable.Columns.Add(userPasswordColumn);
            DataColumn realPasswordColumn = new DataColumn(_RealPasswordColumnName, System.Type.GetType("System.String"));
            realPasswordColumn.MaxLength = 50;
            this._PasswordListTable.Columns.Add(realPasswordColumn);
        }

        /// <summary>
        /// Aufräumen nachdem das Fenster geschlossen wurde.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call and only if it
            // was created; the base class disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponents()
        {
            // Designer-style setup: most texts, positions and sizes come from the resource file
            // through ApplyResources, matched by the key given there, and any property set in code
            // after such a call overrides the resource value.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogOptionsPasswordListPane));
            this.buttonRemove = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPasswordList = new System.Windows.Forms.Panel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.helpHeader = new BackgroundTextPanel();
            // Layout is suspended on every container while children are added and resumed at the
            // end, so layout is worked out once rather than after each change.
            this.tableLayoutPanel1.SuspendLayout();
            this.panelPasswordList.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.MaximumSize = new System.Drawing.Size(180, 40);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            // The remove button is handled by button5_Click.
            this.buttonRemove.Click += new System.EventHandler(this.button5_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            // The label goes into row 0 of the table layout and the list panel into row 1.
            this.tableLayoutPanel1.Controls.Add(this.panelPasswordList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelPasswordList
            // 
            this.panelPasswordList.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panelPasswordList, "panelPasswordList");
            // The grid placed at y 4 with height 257 ends at 261, within this minimum panel height
            // of 304.
            this.panelPasswordList.MinimumSize = new System.Drawing.Size(0, 304);
            this.panelPasswordList.Name = "panelPasswordList";
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.MaximumSize = new System.Drawing.Size(180, 40);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            // The add button is handled by button1_Click.
            this.buttonAdd.Click += new System.EventHandler(this.button1_Click);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            // The header label uses fixed background and text colors here, not colors from the
            // resources.
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label19.MinimumSize = new System.Drawing.Size(0, 16);
            this.label19.Name = "label19";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.buttonAdd);
            this.flowLayoutPanel1.Controls.Add(this.buttonRemove);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // helpHeader
            // 
            resources.ApplyResources(this.helpHeader, "helpHeader");
            this.helpHeader.Name = "helpHeader";
            // 
            // DialogOptionsPasswordListPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.helpHeader);
            this.Name = "DialogOptionsPasswordListPane";
            // The pane's own resources are applied last, after all children have been added.
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelPasswordList.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
