using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENRETOR.Libero.Dataset;

namespace FENRETOR.Libero.SmartStart
{
    public partial class FormEnterConfigDataCxWx : Form
    {
    	// used to hold state when Cancel-Button was clicked
        private bool cancelButtonClicked;

        /// <summary>
        /// Supplies, for each field, the edit mode, the mandatory flag, the dropdown text and
        /// whether the dropdown allows free typing. The form only reads it, in ApplyDataToForm,
        /// CheckMandatory and GetDataFromForm, and never changes it.
        /// </summary>
        public SmartStartItem ItemData = new SmartStartItem();
        /// <summary>
        /// Supplies the fixed values shown in the read-only boxes and the PDF language used by the
        /// character check. GetDataFromForm changes its Description and SettingsCx texts in place,
        /// so any holder of the same object sees the new values once the dialog ends with OK.
        /// </summary>
        public LiberoConfigurationProfile ConfigurationData = new LiberoConfigurationProfile();
        // hold data to reuse them for the same Item, or we are able to clean it by resetting
        public RememberSettings LastSettings = new RememberSettings();

        /// <summary>
        /// Field initialisers run before this constructor body, so ItemData, ConfigurationData and
        /// LastSettings already hold fresh default objects when the controls are created.
        /// </summary>
        public FormEnterConfigDataCxWx()
        {
            // Builds the controls that every other method here reads, moves and fills; none of
            // them may be touched before this call.
            InitializeComponent();
        }

        /// <summary>
        /// The form fills itself on Load, so ItemData, ConfigurationData and LastSettings must be
        /// assigned before the dialog is shown, or the defaults created with the fields are used.
        /// </summary>
        private void FormEnterConfigDataC_Load(object sender, EventArgs e)
        {
            // Load runs before the dialog is first displayed, so the user never sees the controls
            // before the edit modes have rearranged them.
            ApplyDataToForm();
        }
        /// <summary>
        /// Raised for every close of the form, including closes started by setting DialogResult in
        /// ApplyAndExit and buttonCancel_Click, so the condition below has to let those through.
        /// </summary>
        private void FormEnterConfigDataC_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a close started by the user, such as the close box or Alt+F4, asks for
            // confirmation. A close after the Cancel button was confirmed skips the second prompt.
            // Closes for other reasons, and a DialogResult set by ApplyAndExit, also pass through
            // without a prompt (Mono reports the latter as UserClosing too).
            if (e.CloseReason == CloseReason.UserClosing && cancelButtonClicked == false && this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                // Uses the same message, caption and Yes/No buttons as buttonCancel_Click, so both
                // ways of leaving without applying ask the same question.
                DialogResult dialogResult = MessageBox.Show(ResourceApplication.CancelConfirmation,
                    ResourceApplication.Configuration, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Yes leaves e.Cancel false, so the close goes ahead with the Cancel result set
                // below and no profile value is changed.
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // close was initiated by close box, end with cancel to tell the parent program we are not ready
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
                else
                {
                    // Cancelling the event keeps the dialog open with all entries unchanged.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the dialog from ItemData for every field: the report title, info fields 1 to 8,
        /// info lines 3 to 8, hidden lines 1 and 2, and the file name. Each field's edit mode
        /// decides which controls show. NoAccess shows only the read-only fixed box, widened to the
        /// full row. AddOnly shows the fixed box plus a text box whose text is appended to the fixed
        /// value. Edit moves the text box over the fixed box's place and replaces the value.
        /// AddDropdown shows the fixed box plus a combo box whose choice is appended.
        /// InsertDropdown moves the combo box into the fixed box's place and replaces the value.
        /// </summary>
        private void ApplyDataToForm()
        {
            // This holds the dropdown items. It is set for every field; an empty dropdown text
            // gives a single empty entry.
            string[] splitString = null;

            // prefill Mandatory labels
            labelMandatoryReportTitle.Visible = false;
            // Each field's marker starts hidden and is turned on further down only when ItemData
            // flags that field as mandatory, so markers never carry over from the designer state.
            labelMandatoryInfoField1.Visible = false;
            labelMandatoryInfoField2.Visible = false;
            labelMandatoryInfoField3.Visible = false;
            labelMandatoryInfoField4.Visible = false;
            labelMandatoryInfoField5.Visible = false;
            labelMandatoryInfoField6.Visible = false;
            labelMandatoryInfoField7.Visible = false;
            labelMandatoryInfoField8.Visible = false;
            labelMandatoryInfoLine3.Visible = false;
            labelMandatoryInfoLine4.Visible = false;
            labelMandatoryInfoLine5.Visible = false;
            labelMandatoryInfoLine6.Visible = false;
            labelMandatoryInfoLine7.Visible = false;
            labelMandatoryInfoLine8.Visible = false;
            labelMandatoryHiddenLine1.Visible = false;
            labelMandatoryHiddenLine2.Visible = false;
            labelMandatoryFilename.Visible = false;
            // The two legend labels are shared by all fields; they start hidden here and any
            // mandatory field turns both on, so the legend shows exactly when at least one field
            // is mandatory.
            labelMandatoryLegendA.Visible = false;
            labelMandatoryLegendB.Visible = false;

            #region ReportTitle
            // All three controls of the title row start hidden; the switch below shows only what
            // the chosen mode needs, so a mode value with no case here leaves the row empty.
            textBoxFixedReportTitle.Visible = false;
            textBoxReportTitle.Visible = false;
            comboBoxReportTitle.Visible = false;
            // Dropdown entries are separated by a line feed. A text such as "A\nB\nC" gives three
            // entries.
            splitString = ItemData.DropdownReportTitle != String.Empty
                ? ItemData.DropdownReportTitle.Split('\n') : new string[] { String.Empty };
            // The marker follows only the mandatory flag, so it also appears for a NoAccess title,
            // which CheckMandatory never checks because its switch has no NoAccess case.
            if (ItemData.MandatoryReportTitle)
            {
                labelMandatoryReportTitle.Visible = true;
                // Setting the legend labels again in later regions changes nothing; one mandatory
                // field anywhere is enough to show them.
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }

            // GetDataFromForm switches on the same mode value, so the control made visible here is
            // the one whose text is read back when Apply succeeds.
            switch (ItemData.EditModeReportTitle)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess stretches the read-only box to 560 pixels, the full row width also
                    // used by Edit and InsertDropdown. GetDataFromForm has no NoAccess case, so
                    // the profile's title stays exactly as shown.
                    textBoxFixedReportTitle.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedReportTitle.Visible = true;
                    // The profile's current title is shown as it is; nothing can be typed, so no
                    // length limit is set for this mode.
                    textBoxFixedReportTitle.Text = ConfigurationData.Description.ReportTitle.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    // AddOnly keeps the fixed box at its designer size and place, and the entry
                    // box beside it holds only the addition.
                    textBoxFixedReportTitle.Visible = true;
                    // The fixed text is set before the entry box is filled, so a TextChanged check
                    // that reads the fixed box during the prefill already sees the right value.
                    textBoxFixedReportTitle.Text = ConfigurationData.Description.ReportTitle.Text;
                    textBoxReportTitle.Visible = true;
                    // The limit is 60 characters for the whole title: 59 for the fixed part and
                    // the added text, plus the joining space that GetDataFromForm inserts. A fixed
                    // title of 20 characters leaves 39 for the addition.
                    textBoxReportTitle.MaxLength = GetTextboxLength(59 - ConfigurationData.Description.ReportTitle.Text.Length);
                    // MaxLength limits only typing, not text assigned in code, so a remembered
                    // addition longer than the limit just computed is still placed in the box.
                    if (LastSettings.Remember) textBoxReportTitle.Text = LastSettings.ReportTitle; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Edit places the editable box where the fixed box would be, at x 32. The
                    // TextChanged handlers use this left position to tell Edit from AddOnly
                    // layout.
                    textBoxReportTitle.Location = new System.Drawing.Point(32, 48);
                    // Height 20 is the text box height used for every row; only the width changes
                    // between the full rows and the two info field columns.
                    textBoxReportTitle.Size = new System.Drawing.Size(560, 20);
                    // Only the entry box is shown in Edit; the fixed box stays hidden because its
                    // value is the starting text of the entry box.
                    textBoxReportTitle.Visible = true;
                    // In Edit the whole value is typed anew, so the full 60 characters are
                    // allowed.
                    textBoxReportTitle.MaxLength = 60;
                    textBoxReportTitle.Text = ConfigurationData.Description.ReportTitle.Text; //prefill textbox
                    // A remembered entry replaces the profile's own value that was just filled in.
                    if (LastSettings.Remember) textBoxReportTitle.Text = LastSettings.ReportTitle; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    // AddDropdown keeps the fixed box in its designer place and adds the combo box
                    // beside it for the appended part.
                    textBoxFixedReportTitle.Visible = true;
                    textBoxFixedReportTitle.Text = ConfigurationData.Description.ReportTitle.Text;
                    // The fixed box remains visible so the user sees what the chosen entry will be
                    // joined to.
                    comboBoxReportTitle.Visible = true;

                    // Clearing first means the list holds only the entries built from this item's
                    // dropdown text, whatever the combo box held before.
                    comboBoxReportTitle.Items.Clear();
                    // Entries keep their order from the dropdown text, and a repeated line becomes
                    // a separate, repeated item.
                    foreach (string s in splitString)
                    {
                        comboBoxReportTitle.Items.Add(s);
                    }
                    // This selects the first entry, so the combo box never starts without text. If
                    // the first entry begins with "--", CheckMandatory still treats a mandatory
                    // field as unfilled.
                    comboBoxReportTitle.SelectedIndex = 0;

                    // The list is fixed by default. Free typing is allowed only when the item
                    // permits editing.
                    comboBoxReportTitle.DropDownStyle = ComboBoxStyle.DropDownList;
                    // With DropDown style the user can type any text, which GetDataFromForm then
                    // appends just like a chosen entry.
                    if (ItemData.DropdownReportTitleAllowEdit)
                        comboBoxReportTitle.DropDownStyle = ComboBoxStyle.DropDown;

                    // With a fixed list, a remembered text that is not among the entries does not
                    // become the selection.
                    if (LastSettings.Remember) comboBoxReportTitle.Text = LastSettings.ReportTitle; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // InsertDropdown puts the combo box at (32, 48), the fixed box's place,
                    // because the chosen entry replaces the whole title instead of being added to
                    // it.
                    comboBoxReportTitle.Location = new System.Drawing.Point(32, 48);
                    // Height 21 is used for every combo box in this method, one pixel more than
                    // the text boxes.
                    comboBoxReportTitle.Size = new System.Drawing.Size(560, 21);
                    comboBoxReportTitle.Visible = true;

                    // The same split list as in AddDropdown is used; only the position and how
                    // GetDataFromForm stores the choice differ between the two dropdown modes.
                    comboBoxReportTitle.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxReportTitle.Items.Add(s);
                    }
                    // Index 0 exists in both branches that built the list: Split returns at least
                    // one element, and an empty dropdown text gives one empty entry.
                    comboBoxReportTitle.SelectedIndex = 0;

                    comboBoxReportTitle.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownReportTitleAllowEdit)
                        comboBoxReportTitle.DropDownStyle = ComboBoxStyle.DropDown;

                    // With DropDown style a remembered text is shown as typed even when it matches
                    // no entry in the list.
                    if (LastSettings.Remember) comboBoxReportTitle.Text = LastSettings.ReportTitle; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField1
            // Info field 1 is read from and written to
            // ConfigurationData.SettingsCx.InformationField1, not Description like the title.
            textBoxFixedInfoField1.Visible = false;
            textBoxInfoField1.Visible = false;
            comboBoxInfoField1.Visible = false;
            // Split keeps a carriage return, so a dropdown text with Windows line ends such as
            // "A\r\nB" gives the entries "A\r" and "B".
            splitString = ItemData.DropdownInfoField1 != String.Empty
                ? ItemData.DropdownInfoField1.Split('\n') : new string[] { String.Empty };
            // A mandatory flag on info field 1 shows its own marker and the shared legend,
            // whatever the edit mode.
            if (ItemData.MandatoryInfoField1)
            {
                labelMandatoryInfoField1.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Info field 1 is in the left column: 240 pixels wide, 15 characters in total, first
            // row at y 120.
            switch (ItemData.EditModeInfoField1)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess sets the read-only box to the column width of 240, the same width
                    // the editable controls get in Edit and InsertDropdown.
                    textBoxFixedInfoField1.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField1.Visible = true;
                    // Shows InformationField1 unchanged; with no NoAccess case in GetDataFromForm,
                    // the value is kept as it is.
                    textBoxFixedInfoField1.Text = ConfigurationData.SettingsCx.InformationField1.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    // AddOnly shows the profile value in the fixed box and a separate entry box
                    // for the addition.
                    textBoxFixedInfoField1.Visible = true;
                    textBoxFixedInfoField1.Text = ConfigurationData.SettingsCx.InformationField1.Text;
                    textBoxInfoField1.Visible = true;
                    // Odd info fields allow 15 characters in total: 14 for the fixed part and the
                    // added text, plus the joining space. For example, a fixed text of 10
                    // characters leaves 4.
                    textBoxInfoField1.MaxLength = GetTextboxLength(14 - ConfigurationData.SettingsCx.InformationField1.Text.Length);
                    // LastSettings.InfoField1 holds the addition alone, as typed, not the joined
                    // profile value, so it fits back into this box.
                    if (LastSettings.Remember) textBoxInfoField1.Text = LastSettings.InfoField1; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // x 32 is at or below the boundary of 100 that textBoxInfoField_TextChanged
                    // uses for odd fields, so in Edit the fixed text is not added to the length
                    // check.
                    textBoxInfoField1.Location = new System.Drawing.Point(32, 120);
                    textBoxInfoField1.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField1.Visible = true;
                    // All 15 characters are allowed because the typed text replaces
                    // InformationField1 completely.
                    textBoxInfoField1.MaxLength = 15;
                    // The current profile value is filled in so the user edits it instead of
                    // starting from an empty box.
                    textBoxInfoField1.Text = ConfigurationData.SettingsCx.InformationField1.Text;
                    if (LastSettings.Remember) textBoxInfoField1.Text = LastSettings.InfoField1; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    // The fixed box shows InformationField1, to which the chosen entry is appended
                    // after a space.
                    textBoxFixedInfoField1.Visible = true;
                    textBoxFixedInfoField1.Text = ConfigurationData.SettingsCx.InformationField1.Text;
                    comboBoxInfoField1.Visible = true;

                    // The combo box is rebuilt from DropdownInfoField1 each time this method runs.
                    comboBoxInfoField1.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField1.Items.Add(s);
                    }
                    // The combo box starts on the first entry, which GetDataFromForm appends
                    // unless it is empty.
                    comboBoxInfoField1.SelectedIndex = 0;

                    comboBoxInfoField1.DropDownStyle = ComboBoxStyle.DropDownList;
                    // DropdownInfoField1AllowEdit decides alone whether free text is possible for
                    // this field.
                    if (ItemData.DropdownInfoField1AllowEdit)
                        comboBoxInfoField1.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField1.Text = LastSettings.InfoField1; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (32, 120) is the fixed box's place in the left column, where the
                    // InsertDropdown choice replaces the whole value.
                    comboBoxInfoField1.Location = new System.Drawing.Point(32, 120);
                    // 240 by 21 combines the column width with the combo box height.
                    comboBoxInfoField1.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField1.Visible = true;

                    comboBoxInfoField1.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField1.Items.Add(s);
                    }
                    // The first entry is selected so InformationField1 is replaced by it if the
                    // user changes nothing.
                    comboBoxInfoField1.SelectedIndex = 0;

                    comboBoxInfoField1.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField1AllowEdit)
                        comboBoxInfoField1.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField1.Text = LastSettings.InfoField1; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField2
            // Info field 2 is the first row of the right column and is stored in
            // SettingsCx.InformationField2.
            textBoxFixedInfoField2.Visible = false;
            textBoxInfoField2.Visible = false;
            comboBoxInfoField2.Visible = false;
            splitString = ItemData.DropdownInfoField2 != String.Empty
                ? ItemData.DropdownInfoField2.Split('\n') : new string[] { String.Empty };
            // The marker for field 2 is separate from field 1's, though both turn on the same
            // legend.
            if (ItemData.MandatoryInfoField2)
            {
                labelMandatoryInfoField2.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Info field 2 is in the right column: 240 pixels wide, 25 characters in total, first
            // row at y 120.
            switch (ItemData.EditModeInfoField2)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess gives the fixed box the right column's width of 240.
                    textBoxFixedInfoField2.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField2.Visible = true;
                    textBoxFixedInfoField2.Text = ConfigurationData.SettingsCx.InformationField2.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoField2.Visible = true;
                    textBoxFixedInfoField2.Text = ConfigurationData.SettingsCx.InformationField2.Text;
                    textBoxInfoField2.Visible = true;
                    // Even info fields allow 25 characters in total, so the addition may have 24
                    // minus the fixed length.
                    textBoxInfoField2.MaxLength = GetTextboxLength(24 - ConfigurationData.SettingsCx.InformationField2.Text.Length);
                    // A remembered addition for field 2 is restored only when
                    // LastSettings.Remember is set.
                    if (LastSettings.Remember) textBoxInfoField2.Text = LastSettings.InfoField2; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // x 352 is the right column's left edge and lies below the boundary of 400
                    // that textBoxInfoField_TextChanged uses for even fields, so Edit counts only
                    // the typed text.
                    textBoxInfoField2.Location = new System.Drawing.Point(352, 120);
                    textBoxInfoField2.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField2.Visible = true;
                    // 25 is the full right-column total, since the typed text replaces the value.
                    textBoxInfoField2.MaxLength = 25;
                    // The profile value of field 2 is the starting text; a remembered entry on the
                    // next line replaces it.
                    textBoxInfoField2.Text = ConfigurationData.SettingsCx.InformationField2.Text;
                    if (LastSettings.Remember) textBoxInfoField2.Text = LastSettings.InfoField2; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoField2.Visible = true;
                    textBoxFixedInfoField2.Text = ConfigurationData.SettingsCx.InformationField2.Text;
                    comboBoxInfoField2.Visible = true;

                    // The list for field 2 comes from DropdownInfoField2 only.
                    comboBoxInfoField2.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField2.Items.Add(s);
                    }
                    // If DropdownInfoField2 is empty the only entry is empty, so nothing is
                    // appended unless DropDown style lets the user type.
                    comboBoxInfoField2.SelectedIndex = 0;

                    comboBoxInfoField2.DropDownStyle = ComboBoxStyle.DropDownList;
                    // DropdownInfoField2AllowEdit switches field 2 from a fixed list to free
                    // typing.
                    if (ItemData.DropdownInfoField2AllowEdit)
                        comboBoxInfoField2.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField2.Text = LastSettings.InfoField2; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (352, 120) is the fixed box's place in the right column.
                    comboBoxInfoField2.Location = new System.Drawing.Point(352, 120);
                    comboBoxInfoField2.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField2.Visible = true;

                    comboBoxInfoField2.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField2.Items.Add(s);
                    }
                    // Selecting index 0 gives field 2 a defined value even if the user never opens
                    // the list.
                    comboBoxInfoField2.SelectedIndex = 0;

                    comboBoxInfoField2.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField2AllowEdit)
                        comboBoxInfoField2.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField2.Text = LastSettings.InfoField2; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField3
            // Info field 3 is the second row of the left column, 20 pixels below field 1, stored
            // in SettingsCx.InformationField3.
            textBoxFixedInfoField3.Visible = false;
            textBoxInfoField3.Visible = false;
            comboBoxInfoField3.Visible = false;
            splitString = ItemData.DropdownInfoField3 != String.Empty
                ? ItemData.DropdownInfoField3.Split('\n') : new string[] { String.Empty };
            // Field 3's marker and the legend follow MandatoryInfoField3 only.
            if (ItemData.MandatoryInfoField3)
            {
                labelMandatoryInfoField3.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Field 3 has the same left-column limits as field 1: width 240 and 15 characters in
            // total.
            switch (ItemData.EditModeInfoField3)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess widens only the fixed box; the text and combo boxes of field 3 stay
                    // hidden.
                    textBoxFixedInfoField3.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField3.Visible = true;
                    textBoxFixedInfoField3.Text = ConfigurationData.SettingsCx.InformationField3.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoField3.Visible = true;
                    textBoxFixedInfoField3.Text = ConfigurationData.SettingsCx.InformationField3.Text;
                    textBoxInfoField3.Visible = true;
                    // Same 15-character budget as field 1: a fixed text of 6 characters gives 14 -
                    // 6 = 8 for the addition, and 6 + 1 + 8 = 15.
                    textBoxInfoField3.MaxLength = GetTextboxLength(14 - ConfigurationData.SettingsCx.InformationField3.Text.Length);
                    // The remembered addition for field 3 fills the entry box as typed last time.
                    if (LastSettings.Remember) textBoxInfoField3.Text = LastSettings.InfoField3; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 140) is the second left-column row; at x 32 the TextChanged check again
                    // leaves the fixed text out of the count.
                    textBoxInfoField3.Location = new System.Drawing.Point(32, 140);
                    textBoxInfoField3.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField3.Visible = true;
                    // In Edit the whole 15 characters of field 3 are available for the replacement
                    // text.
                    textBoxInfoField3.MaxLength = 15;
                    textBoxInfoField3.Text = ConfigurationData.SettingsCx.InformationField3.Text;
                    if (LastSettings.Remember) textBoxInfoField3.Text = LastSettings.InfoField3; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoField3.Visible = true;
                    textBoxFixedInfoField3.Text = ConfigurationData.SettingsCx.InformationField3.Text;
                    comboBoxInfoField3.Visible = true;

                    // The list for field 3 is built from DropdownInfoField3.
                    comboBoxInfoField3.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField3.Items.Add(s);
                    }
                    // The first entry of field 3 is preselected; an entry starting with "--" still
                    // fails a mandatory check.
                    comboBoxInfoField3.SelectedIndex = 0;

                    comboBoxInfoField3.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField3AllowEdit)
                        comboBoxInfoField3.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField3.Text = LastSettings.InfoField3; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (32, 140) is where the fixed box of field 3 would be; InsertDropdown takes
                    // that place.
                    comboBoxInfoField3.Location = new System.Drawing.Point(32, 140);
                    comboBoxInfoField3.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField3.Visible = true;

                    comboBoxInfoField3.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField3.Items.Add(s);
                    }
                    // Selecting the first entry gives field 3 a defined value for GetDataFromForm.
                    comboBoxInfoField3.SelectedIndex = 0;

                    comboBoxInfoField3.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField3AllowEdit)
                        comboBoxInfoField3.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField3.Text = LastSettings.InfoField3; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField4
            // Info field 4 is the second row of the right column, at y 140, stored in
            // SettingsCx.InformationField4.
            textBoxFixedInfoField4.Visible = false;
            textBoxInfoField4.Visible = false;
            comboBoxInfoField4.Visible = false;
            splitString = ItemData.DropdownInfoField4 != String.Empty
                ? ItemData.DropdownInfoField4.Split('\n') : new string[] { String.Empty };
            // MandatoryInfoField4 turns on field 4's marker and the shared legend.
            if (ItemData.MandatoryInfoField4)
            {
                labelMandatoryInfoField4.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Field 4 uses the right-column limits: width 240 and 25 characters in total.
            switch (ItemData.EditModeInfoField4)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess gives field 4's fixed box the right column's width.
                    textBoxFixedInfoField4.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField4.Visible = true;
                    textBoxFixedInfoField4.Text = ConfigurationData.SettingsCx.InformationField4.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoField4.Visible = true;
                    textBoxFixedInfoField4.Text = ConfigurationData.SettingsCx.InformationField4.Text;
                    textBoxInfoField4.Visible = true;
                    // A fixed text of 24 or more characters makes this value zero or negative, and
                    // GetTextboxLength then returns 1; for example 24 - 30 = -6 becomes 1.
                    textBoxInfoField4.MaxLength = GetTextboxLength(24 - ConfigurationData.SettingsCx.InformationField4.Text.Length);
                    // The addition for field 4 is restored from LastSettings.InfoField4.
                    if (LastSettings.Remember) textBoxInfoField4.Text = LastSettings.InfoField4; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (352, 140) is the second right-column row, below the boundary of 400, so
                    // Edit counts only the typed text.
                    textBoxInfoField4.Location = new System.Drawing.Point(352, 140);
                    textBoxInfoField4.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField4.Visible = true;
                    // 25 characters allowed, as the typed text replaces InformationField4.
                    textBoxInfoField4.MaxLength = 25;
                    textBoxInfoField4.Text = ConfigurationData.SettingsCx.InformationField4.Text;
                    if (LastSettings.Remember) textBoxInfoField4.Text = LastSettings.InfoField4; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoField4.Visible = true;
                    textBoxFixedInfoField4.Text = ConfigurationData.SettingsCx.InformationField4.Text;
                    comboBoxInfoField4.Visible = true;

                    // The list for field 4 comes from DropdownInfoField4.
                    comboBoxInfoField4.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField4.Items.Add(s);
                    }
                    // The first entry of field 4 is preselected.
                    comboBoxInfoField4.SelectedIndex = 0;

                    comboBoxInfoField4.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField4AllowEdit)
                        comboBoxInfoField4.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField4.Text = LastSettings.InfoField4; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (352, 140) is the fixed box's place for field 4, used by InsertDropdown.
                    comboBoxInfoField4.Location = new System.Drawing.Point(352, 140);
                    comboBoxInfoField4.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField4.Visible = true;

                    comboBoxInfoField4.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField4.Items.Add(s);
                    }
                    // The first entry is selected so field 4 has a value to store.
                    comboBoxInfoField4.SelectedIndex = 0;

                    comboBoxInfoField4.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField4AllowEdit)
                        comboBoxInfoField4.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField4.Text = LastSettings.InfoField4; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField5
            // Info field 5 is the third row of the left column, at y 160, stored in
            // SettingsCx.InformationField5.
            textBoxFixedInfoField5.Visible = false;
            textBoxInfoField5.Visible = false;
            comboBoxInfoField5.Visible = false;
            splitString = ItemData.DropdownInfoField5 != String.Empty
                ? ItemData.DropdownInfoField5.Split('\n') : new string[] { String.Empty };
            // MandatoryInfoField5 turns on field 5's marker and the shared legend.
            if (ItemData.MandatoryInfoField5)
            {
                labelMandatoryInfoField5.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Field 5 follows the left-column limits: width 240 and 15 characters in total.
            switch (ItemData.EditModeInfoField5)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess sets field 5's fixed box to the column width.
                    textBoxFixedInfoField5.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField5.Visible = true;
                    textBoxFixedInfoField5.Text = ConfigurationData.SettingsCx.InformationField5.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoField5.Visible = true;
                    textBoxFixedInfoField5.Text = ConfigurationData.SettingsCx.InformationField5.Text;
                    textBoxInfoField5.Visible = true;
                    // A fixed text of exactly 14 characters gives 0 here, so GetTextboxLength sets
                    // a MaxLength of 1.
                    textBoxInfoField5.MaxLength = GetTextboxLength(14 - ConfigurationData.SettingsCx.InformationField5.Text.Length);
                    // The addition for field 5 is restored from LastSettings.InfoField5.
                    if (LastSettings.Remember) textBoxInfoField5.Text = LastSettings.InfoField5; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 160) is the third left-column row; x 32 keeps the fixed text out of the
                    // TextChanged count.
                    textBoxInfoField5.Location = new System.Drawing.Point(32, 160);
                    textBoxInfoField5.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField5.Visible = true;
                    // 15 characters allowed, as the typed text replaces InformationField5.
                    textBoxInfoField5.MaxLength = 15;
                    textBoxInfoField5.Text = ConfigurationData.SettingsCx.InformationField5.Text;
                    if (LastSettings.Remember) textBoxInfoField5.Text = LastSettings.InfoField5; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoField5.Visible = true;
                    textBoxFixedInfoField5.Text = ConfigurationData.SettingsCx.InformationField5.Text;
                    comboBoxInfoField5.Visible = true;

                    // The list for field 5 comes from DropdownInfoField5.
                    comboBoxInfoField5.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField5.Items.Add(s);
                    }
                    // The first entry of field 5 is preselected.
                    comboBoxInfoField5.SelectedIndex = 0;

                    comboBoxInfoField5.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField5AllowEdit)
                        comboBoxInfoField5.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField5.Text = LastSettings.InfoField5; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (32, 160) is the fixed box's place for field 5, used by InsertDropdown.
                    comboBoxInfoField5.Location = new System.Drawing.Point(32, 160);
                    comboBoxInfoField5.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField5.Visible = true;

                    comboBoxInfoField5.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField5.Items.Add(s);
                    }
                    // The first entry is selected so field 5 has a value to store.
                    comboBoxInfoField5.SelectedIndex = 0;

                    comboBoxInfoField5.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField5AllowEdit)
                        comboBoxInfoField5.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField5.Text = LastSettings.InfoField5; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField6
            // Info field 6 is the third row of the right column, at y 160, stored in
            // SettingsCx.InformationField6.
            textBoxFixedInfoField6.Visible = false;
            textBoxInfoField6.Visible = false;
            comboBoxInfoField6.Visible = false;
            splitString = ItemData.DropdownInfoField6 != String.Empty
                ? ItemData.DropdownInfoField6.Split('\n') : new string[] { String.Empty };
            // MandatoryInfoField6 turns on field 6's marker and the shared legend.
            if (ItemData.MandatoryInfoField6)
            {
                labelMandatoryInfoField6.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Field 6 follows the right-column limits: width 240 and 25 characters in total.
            switch (ItemData.EditModeInfoField6)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess sets field 6's fixed box to the column width.
                    textBoxFixedInfoField6.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField6.Visible = true;
                    textBoxFixedInfoField6.Text = ConfigurationData.SettingsCx.InformationField6.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoField6.Visible = true;
                    textBoxFixedInfoField6.Text = ConfigurationData.SettingsCx.InformationField6.Text;
                    textBoxInfoField6.Visible = true;
                    // For example a fixed text of 10 characters leaves 24 - 10 = 14 for the
                    // addition, and 10 + 1 + 14 = 25.
                    textBoxInfoField6.MaxLength = GetTextboxLength(24 - ConfigurationData.SettingsCx.InformationField6.Text.Length);
                    // The addition for field 6 is restored from LastSettings.InfoField6.
                    if (LastSettings.Remember) textBoxInfoField6.Text = LastSettings.InfoField6; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (352, 160) is the third right-column row, below the boundary of 400.
                    textBoxInfoField6.Location = new System.Drawing.Point(352, 160);
                    textBoxInfoField6.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField6.Visible = true;
                    // 25 characters allowed, as the typed text replaces InformationField6.
                    textBoxInfoField6.MaxLength = 25;
                    textBoxInfoField6.Text = ConfigurationData.SettingsCx.InformationField6.Text;
                    if (LastSettings.Remember) textBoxInfoField6.Text = LastSettings.InfoField6; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoField6.Visible = true;
                    textBoxFixedInfoField6.Text = ConfigurationData.SettingsCx.InformationField6.Text;
                    comboBoxInfoField6.Visible = true;

                    // The list for field 6 comes from DropdownInfoField6.
                    comboBoxInfoField6.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField6.Items.Add(s);
                    }
                    // The first entry of field 6 is preselected.
                    comboBoxInfoField6.SelectedIndex = 0;

                    comboBoxInfoField6.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField6AllowEdit)
                        comboBoxInfoField6.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField6.Text = LastSettings.InfoField6; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (352, 160) is the fixed box's place for field 6, used by InsertDropdown.
                    comboBoxInfoField6.Location = new System.Drawing.Point(352, 160);
                    comboBoxInfoField6.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField6.Visible = true;

                    comboBoxInfoField6.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField6.Items.Add(s);
                    }
                    // The first entry is selected so field 6 has a value to store.
                    comboBoxInfoField6.SelectedIndex = 0;

                    comboBoxInfoField6.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField6AllowEdit)
                        comboBoxInfoField6.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField6.Text = LastSettings.InfoField6; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField7
            // Info field 7 is the fourth and last row of the left column, at y 180, stored in
            // SettingsCx.InformationField7.
            textBoxFixedInfoField7.Visible = false;
            textBoxInfoField7.Visible = false;
            comboBoxInfoField7.Visible = false;
            splitString = ItemData.DropdownInfoField7 != String.Empty
                ? ItemData.DropdownInfoField7.Split('\n') : new string[] { String.Empty };
            // MandatoryInfoField7 turns on field 7's marker and the shared legend.
            if (ItemData.MandatoryInfoField7)
            {
                labelMandatoryInfoField7.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Field 7 follows the left-column limits: width 240 and 15 characters in total.
            switch (ItemData.EditModeInfoField7)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess sets field 7's fixed box to the column width.
                    textBoxFixedInfoField7.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField7.Visible = true;
                    textBoxFixedInfoField7.Text = ConfigurationData.SettingsCx.InformationField7.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoField7.Visible = true;
                    textBoxFixedInfoField7.Text = ConfigurationData.SettingsCx.InformationField7.Text;
                    textBoxInfoField7.Visible = true;
                    // For example a fixed text of 3 characters leaves 14 - 3 = 11 for the
                    // addition, and 3 + 1 + 11 = 15.
                    textBoxInfoField7.MaxLength = GetTextboxLength(14 - ConfigurationData.SettingsCx.InformationField7.Text.Length);
                    // The addition for field 7 is restored from LastSettings.InfoField7.
                    if (LastSettings.Remember) textBoxInfoField7.Text = LastSettings.InfoField7; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 180) is the last left-column row; x 32 keeps the fixed text out of the
                    // TextChanged count.
                    textBoxInfoField7.Location = new System.Drawing.Point(32, 180);
                    textBoxInfoField7.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField7.Visible = true;
                    // 15 characters allowed, as the typed text replaces InformationField7.
                    textBoxInfoField7.MaxLength = 15;
                    textBoxInfoField7.Text = ConfigurationData.SettingsCx.InformationField7.Text;
                    if (LastSettings.Remember) textBoxInfoField7.Text = LastSettings.InfoField7;  //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoField7.Visible = true;
                    textBoxFixedInfoField7.Text = ConfigurationData.SettingsCx.InformationField7.Text;
                    comboBoxInfoField7.Visible = true;

                    // The list for field 7 comes from DropdownInfoField7.
                    comboBoxInfoField7.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField7.Items.Add(s);
                    }
                    // The first entry of field 7 is preselected.
                    comboBoxInfoField7.SelectedIndex = 0;

                    comboBoxInfoField7.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField7AllowEdit)
                        comboBoxInfoField7.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField7.Text = LastSettings.InfoField7; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (32, 180) is the fixed box's place for field 7, used by InsertDropdown.
                    comboBoxInfoField7.Location = new System.Drawing.Point(32, 180);
                    comboBoxInfoField7.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField7.Visible = true;

                    comboBoxInfoField7.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField7.Items.Add(s);
                    }
                    // The first entry is selected so field 7 has a value to store.
                    comboBoxInfoField7.SelectedIndex = 0;

                    comboBoxInfoField7.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField7AllowEdit)
                        comboBoxInfoField7.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField7.Text = LastSettings.InfoField7; //prefill combobox
                    break;
            }
            #endregion

            #region InfoField8
            // Info field 8 is the fourth and last row of the right column, at y 180, stored in
            // SettingsCx.InformationField8.
            textBoxFixedInfoField8.Visible = false;
            textBoxInfoField8.Visible = false;
            comboBoxInfoField8.Visible = false;
            splitString = ItemData.DropdownInfoField8 != String.Empty
                ? ItemData.DropdownInfoField8.Split('\n') : new string[] { String.Empty };
            // MandatoryInfoField8 turns on field 8's marker and the shared legend.
            if (ItemData.MandatoryInfoField8)
            {
                labelMandatoryInfoField8.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Field 8 follows the right-column limits: width 240 and 25 characters in total.
            switch (ItemData.EditModeInfoField8)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess sets field 8's fixed box to the column width.
                    textBoxFixedInfoField8.Size = new System.Drawing.Size(240, 20);
                    textBoxFixedInfoField8.Visible = true;
                    textBoxFixedInfoField8.Text = ConfigurationData.SettingsCx.InformationField8.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoField8.Visible = true;
                    textBoxFixedInfoField8.Text = ConfigurationData.SettingsCx.InformationField8.Text;
                    textBoxInfoField8.Visible = true;
                    // For example a fixed text of 23 characters leaves 24 - 23 = 1, so only one
                    // character can be added and the total is 23 + 1 + 1 = 25.
                    textBoxInfoField8.MaxLength = GetTextboxLength(24 - ConfigurationData.SettingsCx.InformationField8.Text.Length);
                    // The addition for field 8 is restored from LastSettings.InfoField8.
                    if (LastSettings.Remember) textBoxInfoField8.Text = LastSettings.InfoField8; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (352, 180) is the last right-column row, below the boundary of 400.
                    textBoxInfoField8.Location = new System.Drawing.Point(352, 180);
                    textBoxInfoField8.Size = new System.Drawing.Size(240, 20);
                    textBoxInfoField8.Visible = true;
                    // 25 characters allowed, as the typed text replaces InformationField8.
                    textBoxInfoField8.MaxLength = 25;
                    textBoxInfoField8.Text = ConfigurationData.SettingsCx.InformationField8.Text;
                    if (LastSettings.Remember) textBoxInfoField8.Text = LastSettings.InfoField8; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoField8.Visible = true;
                    textBoxFixedInfoField8.Text = ConfigurationData.SettingsCx.InformationField8.Text;
                    comboBoxInfoField8.Visible = true;

                    // The list for field 8 comes from DropdownInfoField8.
                    comboBoxInfoField8.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField8.Items.Add(s);
                    }
                    // The first entry of field 8 is preselected.
                    comboBoxInfoField8.SelectedIndex = 0;

                    comboBoxInfoField8.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField8AllowEdit)
                        comboBoxInfoField8.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField8.Text = LastSettings.InfoField8; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (352, 180) is the fixed box's place for field 8, used by InsertDropdown.
                    comboBoxInfoField8.Location = new System.Drawing.Point(352, 180);
                    comboBoxInfoField8.Size = new System.Drawing.Size(240, 21);
                    comboBoxInfoField8.Visible = true;

                    comboBoxInfoField8.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoField8.Items.Add(s);
                    }
                    // The first entry is selected so field 8 has a value to store.
                    comboBoxInfoField8.SelectedIndex = 0;

                    comboBoxInfoField8.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoField8AllowEdit)
                        comboBoxInfoField8.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoField8.Text = LastSettings.InfoField8; //prefill combobox
                    break;
            }
            #endregion

            #region InfoLine3
            textBoxFixedInfoLine3.Visible = false;
            textBoxInfoLine3.Visible = false;
            comboBoxInfoLine3.Visible = false;
            // For example "North\nSouth" gives two entries, while "North\n" gives a second, empty
            // entry at the end of the list.
            splitString = ItemData.DropdownInfoLine3 != String.Empty ? ItemData.DropdownInfoLine3.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryInfoLine3)
            {
                labelMandatoryInfoLine3.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            // Info lines are full rows: 560 pixels wide and 80 characters in total.
            switch (ItemData.EditModeInfoLine3)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess widens the read-only box to the full 560-pixel row.
                    textBoxFixedInfoLine3.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedInfoLine3.Visible = true;
                    // The profile value of AdditionalInformation3 is shown and kept unchanged.
                    textBoxFixedInfoLine3.Text = ConfigurationData.Description.AdditionalInformation3.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoLine3.Visible = true;
                    textBoxFixedInfoLine3.Text = ConfigurationData.Description.AdditionalInformation3.Text;
                    textBoxInfoLine3.Visible = true;
                    // Info lines and hidden lines allow 80 characters in total. A fixed line of 30
                    // characters leaves 49 for the added text.
                    textBoxInfoLine3.MaxLength = GetTextboxLength(79 - ConfigurationData.Description.AdditionalInformation3.Text.Length);
                    if (LastSettings.Remember) textBoxInfoLine3.Text = LastSettings.InfoLine3; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 256) is the first info-line row; at x 32 the box is not right of x 100,
                    // so textBoxInfoLine_TextChanged leaves the fixed text out of its count.
                    textBoxInfoLine3.Location = new System.Drawing.Point(32, 256);
                    textBoxInfoLine3.Size = new System.Drawing.Size(560, 20);
                    textBoxInfoLine3.Visible = true;
                    // 80 characters for the whole line, because the typed text replaces it.
                    textBoxInfoLine3.MaxLength = 80;
                    // The profile value is filled in as the starting text for editing.
                    textBoxInfoLine3.Text = ConfigurationData.Description.AdditionalInformation3.Text;
                    if (LastSettings.Remember) textBoxInfoLine3.Text = LastSettings.InfoLine3; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoLine3.Visible = true;
                    textBoxFixedInfoLine3.Text = ConfigurationData.Description.AdditionalInformation3.Text;
                    comboBoxInfoLine3.Visible = true;

                    comboBoxInfoLine3.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine3.Items.Add(s);
                    }
                    comboBoxInfoLine3.SelectedIndex = 0;

                    comboBoxInfoLine3.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine3AllowEdit)
                        comboBoxInfoLine3.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine3.Text = LastSettings.InfoLine3; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (32, 256) is the fixed box's place, so the InsertDropdown choice appears
                    // where the value it replaces would be.
                    comboBoxInfoLine3.Location = new System.Drawing.Point(32, 256);
                    comboBoxInfoLine3.Size = new System.Drawing.Size(560, 21);
                    comboBoxInfoLine3.Visible = true;

                    comboBoxInfoLine3.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine3.Items.Add(s);
                    }
                    comboBoxInfoLine3.SelectedIndex = 0;

                    comboBoxInfoLine3.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine3AllowEdit)
                        comboBoxInfoLine3.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine3.Text = LastSettings.InfoLine3; //prefill combobox
                    break;
            }
            #endregion

            #region InfoLine4
            textBoxFixedInfoLine4.Visible = false;
            textBoxInfoLine4.Visible = false;
            comboBoxInfoLine4.Visible = false;
            splitString = ItemData.DropdownInfoLine4 != String.Empty ? ItemData.DropdownInfoLine4.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryInfoLine4)
            {
                labelMandatoryInfoLine4.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeInfoLine4)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    textBoxFixedInfoLine4.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedInfoLine4.Visible = true;
                    textBoxFixedInfoLine4.Text = ConfigurationData.Description.AdditionalInformation4.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoLine4.Visible = true;
                    textBoxFixedInfoLine4.Text = ConfigurationData.Description.AdditionalInformation4.Text;
                    textBoxInfoLine4.Visible = true;
                    // A fixed line of 79 characters gives 0 here, so GetTextboxLength sets a
                    // MaxLength of 1.
                    textBoxInfoLine4.MaxLength = GetTextboxLength(79 - ConfigurationData.Description.AdditionalInformation4.Text.Length);
                    if (LastSettings.Remember) textBoxInfoLine4.Text = LastSettings.InfoLine4; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    textBoxInfoLine4.Location = new System.Drawing.Point(32, 276);
                    textBoxInfoLine4.Size = new System.Drawing.Size(560, 20);
                    textBoxInfoLine4.Visible = true;
                    // 80 characters allowed, as the typed text replaces AdditionalInformation4.
                    textBoxInfoLine4.MaxLength = 80;
                    textBoxInfoLine4.Text = ConfigurationData.Description.AdditionalInformation4.Text;
                    if (LastSettings.Remember) textBoxInfoLine4.Text = LastSettings.InfoLine4; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoLine4.Visible = true;
                    textBoxFixedInfoLine4.Text = ConfigurationData.Description.AdditionalInformation4.Text;
                    comboBoxInfoLine4.Visible = true;

                    comboBoxInfoLine4.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine4.Items.Add(s);
                    }
                    comboBoxInfoLine4.SelectedIndex = 0;

                    comboBoxInfoLine4.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine4AllowEdit)
                        comboBoxInfoLine4.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine4.Text = LastSettings.InfoLine4; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    comboBoxInfoLine4.Location = new System.Drawing.Point(32, 276);
                    comboBoxInfoLine4.Size = new System.Drawing.Size(560, 21);
                    comboBoxInfoLine4.Visible = true;

                    comboBoxInfoLine4.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine4.Items.Add(s);
                    }
                    comboBoxInfoLine4.SelectedIndex = 0;

                    comboBoxInfoLine4.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine4AllowEdit)
                        comboBoxInfoLine4.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine4.Text = LastSettings.InfoLine4; //prefill combobox
                    break;
            }
            #endregion

            #region InfoLine5
            textBoxFixedInfoLine5.Visible = false;
            textBoxInfoLine5.Visible = false;
            comboBoxInfoLine5.Visible = false;
            splitString = ItemData.DropdownInfoLine5 != String.Empty ? ItemData.DropdownInfoLine5.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryInfoLine5)
            {
                labelMandatoryInfoLine5.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeInfoLine5)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    textBoxFixedInfoLine5.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedInfoLine5.Visible = true;
                    textBoxFixedInfoLine5.Text = ConfigurationData.Description.AdditionalInformation5.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoLine5.Visible = true;
                    textBoxFixedInfoLine5.Text = ConfigurationData.Description.AdditionalInformation5.Text;
                    textBoxInfoLine5.Visible = true;
                    // For example a fixed line of 40 characters leaves 79 - 40 = 39 for the
                    // addition, and 40 + 1 + 39 = 80.
                    textBoxInfoLine5.MaxLength = GetTextboxLength(79 - ConfigurationData.Description.AdditionalInformation5.Text.Length);
                    if (LastSettings.Remember) textBoxInfoLine5.Text = LastSettings.InfoLine5; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 296) is the third info-line row.
                    textBoxInfoLine5.Location = new System.Drawing.Point(32, 296);
                    textBoxInfoLine5.Size = new System.Drawing.Size(560, 20);
                    textBoxInfoLine5.Visible = true;
                    // 80 characters allowed, as the typed text replaces AdditionalInformation5.
                    textBoxInfoLine5.MaxLength = 80;
                    textBoxInfoLine5.Text = ConfigurationData.Description.AdditionalInformation5.Text;
                    if (LastSettings.Remember) textBoxInfoLine5.Text = LastSettings.InfoLine5; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoLine5.Visible = true;
                    textBoxFixedInfoLine5.Text = ConfigurationData.Description.AdditionalInformation5.Text;
                    comboBoxInfoLine5.Visible = true;

                    comboBoxInfoLine5.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine5.Items.Add(s);
                    }
                    comboBoxInfoLine5.SelectedIndex = 0;

                    comboBoxInfoLine5.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine5AllowEdit)
                        comboBoxInfoLine5.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine5.Text = LastSettings.InfoLine5; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    comboBoxInfoLine5.Location = new System.Drawing.Point(32, 296);
                    comboBoxInfoLine5.Size = new System.Drawing.Size(560, 21);
                    comboBoxInfoLine5.Visible = true;

                    comboBoxInfoLine5.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine5.Items.Add(s);
                    }
                    comboBoxInfoLine5.SelectedIndex = 0;

                    comboBoxInfoLine5.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine5AllowEdit)
                        comboBoxInfoLine5.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine5.Text = LastSettings.InfoLine5; //prefill combobox
                    break;
            }
            #endregion

            #region InfoLine6
            textBoxFixedInfoLine6.Visible = false;
            textBoxInfoLine6.Visible = false;
            comboBoxInfoLine6.Visible = false;
            splitString = ItemData.DropdownInfoLine6 != String.Empty ? ItemData.DropdownInfoLine6.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryInfoLine6)
            {
                labelMandatoryInfoLine6.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeInfoLine6)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    textBoxFixedInfoLine6.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedInfoLine6.Visible = true;
                    textBoxFixedInfoLine6.Text = ConfigurationData.Description.AdditionalInformation6.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoLine6.Visible = true;
                    textBoxFixedInfoLine6.Text = ConfigurationData.Description.AdditionalInformation6.Text;
                    textBoxInfoLine6.Visible = true;
                    // An empty fixed line gives the full 79, and GetDataFromForm still adds the
                    // joining space, so the stored value is " " plus the addition.
                    textBoxInfoLine6.MaxLength = GetTextboxLength(79 - ConfigurationData.Description.AdditionalInformation6.Text.Length);
                    if (LastSettings.Remember) textBoxInfoLine6.Text = LastSettings.InfoLine6; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 316) is the fourth info-line row.
                    textBoxInfoLine6.Location = new System.Drawing.Point(32, 316);
                    textBoxInfoLine6.Size = new System.Drawing.Size(560, 20);
                    textBoxInfoLine6.Visible = true;
                    // 80 characters allowed, as the typed text replaces AdditionalInformation6.
                    textBoxInfoLine6.MaxLength = 80;
                    textBoxInfoLine6.Text = ConfigurationData.Description.AdditionalInformation6.Text;
                    if (LastSettings.Remember) textBoxInfoLine6.Text = LastSettings.InfoLine6; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoLine6.Visible = true;
                    textBoxFixedInfoLine6.Text = ConfigurationData.Description.AdditionalInformation6.Text;
                    comboBoxInfoLine6.Visible = true;

                    comboBoxInfoLine6.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine6.Items.Add(s);
                    }
                    comboBoxInfoLine6.SelectedIndex = 0;

                    comboBoxInfoLine6.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine6AllowEdit)
                        comboBoxInfoLine6.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine6.Text = LastSettings.InfoLine6; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    comboBoxInfoLine6.Location = new System.Drawing.Point(32, 316);
                    comboBoxInfoLine6.Size = new System.Drawing.Size(560, 21);
                    comboBoxInfoLine6.Visible = true;

                    comboBoxInfoLine6.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine6.Items.Add(s);
                    }
                    comboBoxInfoLine6.SelectedIndex = 0;

                    comboBoxInfoLine6.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine6AllowEdit)
                        comboBoxInfoLine6.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine6.Text = LastSettings.InfoLine6; //prefill combobox
                    break;
            }
            #endregion

            #region InfoLine7
            textBoxFixedInfoLine7.Visible = false;
            textBoxInfoLine7.Visible = false;
            comboBoxInfoLine7.Visible = false;
            splitString = ItemData.DropdownInfoLine7 != String.Empty ? ItemData.DropdownInfoLine7.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryInfoLine7)
            {
                labelMandatoryInfoLine7.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeInfoLine7)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    textBoxFixedInfoLine7.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedInfoLine7.Visible = true;
                    textBoxFixedInfoLine7.Text = ConfigurationData.Description.AdditionalInformation7.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoLine7.Visible = true;
                    textBoxFixedInfoLine7.Text = ConfigurationData.Description.AdditionalInformation7.Text;
                    textBoxInfoLine7.Visible = true;
                    // For example a fixed line of 70 characters leaves 79 - 70 = 9 for the
                    // addition.
                    textBoxInfoLine7.MaxLength = GetTextboxLength(79 - ConfigurationData.Description.AdditionalInformation7.Text.Length);
                    if (LastSettings.Remember) textBoxInfoLine7.Text = LastSettings.InfoLine7; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 336) is the fifth info-line row.
                    textBoxInfoLine7.Location = new System.Drawing.Point(32, 336);
                    textBoxInfoLine7.Size = new System.Drawing.Size(560, 20);
                    textBoxInfoLine7.Visible = true;
                    // 80 characters allowed, as the typed text replaces AdditionalInformation7.
                    textBoxInfoLine7.MaxLength = 80;
                    textBoxInfoLine7.Text = ConfigurationData.Description.AdditionalInformation7.Text;
                    if (LastSettings.Remember) textBoxInfoLine7.Text = LastSettings.InfoLine7; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoLine7.Visible = true;
                    textBoxFixedInfoLine7.Text = ConfigurationData.Description.AdditionalInformation7.Text;
                    comboBoxInfoLine7.Visible = true;

                    comboBoxInfoLine7.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine7.Items.Add(s);
                    }
                    comboBoxInfoLine7.SelectedIndex = 0;

                    comboBoxInfoLine7.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine7AllowEdit)
                        comboBoxInfoLine7.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine7.Text = LastSettings.InfoLine7; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    comboBoxInfoLine7.Location = new System.Drawing.Point(32, 336);
                    comboBoxInfoLine7.Size = new System.Drawing.Size(560, 21);
                    comboBoxInfoLine7.Visible = true;

                    comboBoxInfoLine7.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine7.Items.Add(s);
                    }
                    comboBoxInfoLine7.SelectedIndex = 0;

                    comboBoxInfoLine7.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine7AllowEdit)
                        comboBoxInfoLine7.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine7.Text = LastSettings.InfoLine7; //prefill combobox
                    break;
            }
            #endregion

            #region InfoLine8
            textBoxFixedInfoLine8.Visible = false;
            textBoxInfoLine8.Visible = false;
            comboBoxInfoLine8.Visible = false;
            splitString = ItemData.DropdownInfoLine8 != String.Empty ? ItemData.DropdownInfoLine8.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryInfoLine8)
            {
                labelMandatoryInfoLine8.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeInfoLine8)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    textBoxFixedInfoLine8.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedInfoLine8.Visible = true;
                    textBoxFixedInfoLine8.Text = ConfigurationData.Description.AdditionalInformation8.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedInfoLine8.Visible = true;
                    textBoxFixedInfoLine8.Text = ConfigurationData.Description.AdditionalInformation8.Text;
                    textBoxInfoLine8.Visible = true;
                    // The same 80-character budget as the other info lines; a fixed line of 80 or
                    // more characters gives at most -1, which becomes 1.
                    textBoxInfoLine8.MaxLength = GetTextboxLength(79 - ConfigurationData.Description.AdditionalInformation8.Text.Length);
                    if (LastSettings.Remember) textBoxInfoLine8.Text = LastSettings.InfoLine8; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 356) is the sixth and last info-line row.
                    textBoxInfoLine8.Location = new System.Drawing.Point(32, 356);
                    textBoxInfoLine8.Size = new System.Drawing.Size(560, 20);
                    textBoxInfoLine8.Visible = true;
                    // 80 characters allowed, as the typed text replaces AdditionalInformation8.
                    textBoxInfoLine8.MaxLength = 80;
                    textBoxInfoLine8.Text = ConfigurationData.Description.AdditionalInformation8.Text;
                    if (LastSettings.Remember) textBoxInfoLine8.Text = LastSettings.InfoLine8; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedInfoLine8.Visible = true;
                    textBoxFixedInfoLine8.Text = ConfigurationData.Description.AdditionalInformation8.Text;
                    comboBoxInfoLine8.Visible = true;

                    comboBoxInfoLine8.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine8.Items.Add(s);
                    }
                    comboBoxInfoLine8.SelectedIndex = 0;

                    comboBoxInfoLine8.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine8AllowEdit)
                        comboBoxInfoLine8.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine8.Text = LastSettings.InfoLine8; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    comboBoxInfoLine8.Location = new System.Drawing.Point(32, 356);
                    comboBoxInfoLine8.Size = new System.Drawing.Size(560, 21);
                    comboBoxInfoLine8.Visible = true;

                    comboBoxInfoLine8.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxInfoLine8.Items.Add(s);
                    }
                    comboBoxInfoLine8.SelectedIndex = 0;

                    comboBoxInfoLine8.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownInfoLine8AllowEdit)
                        comboBoxInfoLine8.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxInfoLine8.Text = LastSettings.InfoLine8; //prefill combobox
                    break;
            }
            #endregion

            #region hiddenLine1
            textBoxFixedHiddenLine1.Visible = false;
            textBoxHiddenLine1.Visible = false;
            comboBoxHiddenLine1.Visible = false;
            splitString = ItemData.DropdownHiddenLine1 != String.Empty ? ItemData.DropdownHiddenLine1.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryHiddenLine1)
            {
                labelMandatoryHiddenLine1.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeHiddenLine1)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    textBoxFixedHiddenLine1.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedHiddenLine1.Visible = true;
                    textBoxFixedHiddenLine1.Text = ConfigurationData.SettingsCx.HiddenLine1.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedHiddenLine1.Visible = true;
                    textBoxFixedHiddenLine1.Text = ConfigurationData.SettingsCx.HiddenLine1.Text;
                    textBoxHiddenLine1.Visible = true;
                    // Hidden lines share the 80-character total of the info lines, so the addition
                    // gets 79 minus the fixed length.
                    textBoxHiddenLine1.MaxLength = GetTextboxLength(79 - ConfigurationData.SettingsCx.HiddenLine1.Text.Length);
                    if (LastSettings.Remember) textBoxHiddenLine1.Text = LastSettings.HiddenLine1; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 432) is the first hidden-line row; x 32 keeps the fixed text out of the
                    // count in textBoxInfoLine_TextChanged, which maps a name with the digit 1 to
                    // this line's fixed box.
                    textBoxHiddenLine1.Location = new System.Drawing.Point(32, 432);
                    textBoxHiddenLine1.Size = new System.Drawing.Size(560, 20);
                    textBoxHiddenLine1.Visible = true;
                    // 80 characters allowed, as the typed text replaces HiddenLine1.
                    textBoxHiddenLine1.MaxLength = 80;
                    textBoxHiddenLine1.Text = ConfigurationData.SettingsCx.HiddenLine1.Text;
                    if (LastSettings.Remember) textBoxHiddenLine1.Text = LastSettings.HiddenLine1; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedHiddenLine1.Visible = true;
                    textBoxFixedHiddenLine1.Text = ConfigurationData.SettingsCx.HiddenLine1.Text;
                    comboBoxHiddenLine1.Visible = true;

                    comboBoxHiddenLine1.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxHiddenLine1.Items.Add(s);
                    }
                    comboBoxHiddenLine1.SelectedIndex = 0;

                    comboBoxHiddenLine1.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownHiddenLine1AllowEdit)
                        comboBoxHiddenLine1.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxHiddenLine1.Text = LastSettings.HiddenLine1; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    comboBoxHiddenLine1.Location = new System.Drawing.Point(32, 432);
                    comboBoxHiddenLine1.Size = new System.Drawing.Size(560, 21);
                    comboBoxHiddenLine1.Visible = true;

                    comboBoxHiddenLine1.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxHiddenLine1.Items.Add(s);
                    }
                    comboBoxHiddenLine1.SelectedIndex = 0;

                    comboBoxHiddenLine1.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownHiddenLine1AllowEdit)
                        comboBoxHiddenLine1.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxHiddenLine1.Text = LastSettings.HiddenLine1; //prefill combobox
                    break;
            }
            #endregion

            #region hiddenLine2
            textBoxFixedHiddenLine2.Visible = false;
            textBoxHiddenLine2.Visible = false;
            comboBoxHiddenLine2.Visible = false;
            splitString = ItemData.DropdownHiddenLine2 != String.Empty ? ItemData.DropdownHiddenLine2.Split('\n') : new string[] { String.Empty };
            if (ItemData.MandatoryHiddenLine2)
            {
                labelMandatoryHiddenLine2.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeHiddenLine2)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    textBoxFixedHiddenLine2.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedHiddenLine2.Visible = true;
                    textBoxFixedHiddenLine2.Text = ConfigurationData.SettingsCx.HiddenLine2.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedHiddenLine2.Visible = true;
                    textBoxFixedHiddenLine2.Text = ConfigurationData.SettingsCx.HiddenLine2.Text;
                    textBoxHiddenLine2.Visible = true;
                    // For example a fixed line of 15 characters leaves 79 - 15 = 64 for the
                    // addition.
                    textBoxHiddenLine2.MaxLength = GetTextboxLength(79 - ConfigurationData.SettingsCx.HiddenLine2.Text.Length);
                    if (LastSettings.Remember) textBoxHiddenLine2.Text = LastSettings.HiddenLine2; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    textBoxHiddenLine2.Location = new System.Drawing.Point(32, 452);
                    textBoxHiddenLine2.Size = new System.Drawing.Size(560, 20);
                    textBoxHiddenLine2.Visible = true;
                    // 80 characters allowed, as the typed text replaces HiddenLine2.
                    textBoxHiddenLine2.MaxLength = 80;
                    textBoxHiddenLine2.Text = ConfigurationData.SettingsCx.HiddenLine2.Text;
                    if (LastSettings.Remember) textBoxHiddenLine2.Text = LastSettings.HiddenLine2; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedHiddenLine2.Visible = true;
                    textBoxFixedHiddenLine2.Text = ConfigurationData.SettingsCx.HiddenLine2.Text;
                    comboBoxHiddenLine2.Visible = true;

                    comboBoxHiddenLine2.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxHiddenLine2.Items.Add(s);
                    }
                    comboBoxHiddenLine2.SelectedIndex = 0;

                    comboBoxHiddenLine2.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownHiddenLine2AllowEdit)
                        comboBoxHiddenLine2.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxHiddenLine2.Text = LastSettings.HiddenLine2; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    comboBoxHiddenLine2.Location = new System.Drawing.Point(32, 452);
                    comboBoxHiddenLine2.Size = new System.Drawing.Size(560, 21);
                    comboBoxHiddenLine2.Visible = true;

                    comboBoxHiddenLine2.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxHiddenLine2.Items.Add(s);
                    }
                    comboBoxHiddenLine2.SelectedIndex = 0;

                    comboBoxHiddenLine2.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownHiddenLine2AllowEdit)
                        comboBoxHiddenLine2.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxHiddenLine2.Text = LastSettings.HiddenLine2; //prefill combobox
                    break;
            }
            #endregion

            #region Filename
            // The file name is stored in Description.Filename and is the last row of the form.
            textBoxFixedFilename.Visible = false;
            textBoxFilename.Visible = false;
            comboBoxFilename.Visible = false;
            // Dropdown entries for the file name are not filtered here; forbidden characters in an
            // entry are handled by comboBoxFilename_TextChanged and by GetDataFromForm.
            splitString = ItemData.DropdownFilename != String.Empty ? ItemData.DropdownFilename.Split('\n') : new string[] { String.Empty };
            // MandatoryFilename turns on the file name marker and the shared legend.
            if (ItemData.MandatoryFilename)
            {
                labelMandatoryFilename.Visible = true;
                labelMandatoryLegendA.Visible = true;
                labelMandatoryLegendB.Visible = true;
            }
            switch (ItemData.EditModeFilename)
            {
                case SmartStartItem.EditModeType.NoAccess:
                    // NoAccess widens the file name's fixed box to 560 pixels and keeps the
                    // profile's name.
                    textBoxFixedFilename.Size = new System.Drawing.Size(560, 20);
                    textBoxFixedFilename.Visible = true;
                    textBoxFixedFilename.Text = ConfigurationData.Description.Filename.Text;
                    break;
                case SmartStartItem.EditModeType.AddOnly:
                    textBoxFixedFilename.Visible = true;
                    textBoxFixedFilename.Text = ConfigurationData.Description.Filename.Text;
                    textBoxFilename.Visible = true;
                    // The file name allows 40 characters in total. A fixed name of 12 characters
                    // leaves 27 for the added text.
                    textBoxFilename.MaxLength = GetTextboxLength(39 - ConfigurationData.Description.Filename.Text.Length);
                    // The addition for the file name is restored from LastSettings.Filename.
                    if (LastSettings.Remember) textBoxFilename.Text = LastSettings.Filename; //prefill textbox
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // (32, 526) is the fixed box's place for the file name.
                    textBoxFilename.Location = new System.Drawing.Point(32, 526);
                    textBoxFilename.Size = new System.Drawing.Size(560, 20);
                    textBoxFilename.Visible = true;
                    // 40 characters for the whole name; textBoxFilename_TextChanged compares
                    // against the same 40.
                    textBoxFilename.MaxLength = 40;
                    // The profile's file name is the starting text for editing.
                    textBoxFilename.Text = ConfigurationData.Description.Filename.Text; //prefill textbox
                    if (LastSettings.Remember) textBoxFilename.Text = LastSettings.Filename;  //prefill textbox
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    textBoxFixedFilename.Visible = true;
                    textBoxFixedFilename.Text = ConfigurationData.Description.Filename.Text;
                    comboBoxFilename.Visible = true;

                    // The list for the file name comes from DropdownFilename.
                    comboBoxFilename.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxFilename.Items.Add(s);
                    }
                    // The first entry of the file name list is preselected.
                    comboBoxFilename.SelectedIndex = 0;

                    comboBoxFilename.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownFilenameAllowEdit)
                        comboBoxFilename.DropDownStyle = ComboBoxStyle.DropDown;

                    // Setting Text raises comboBoxFilename_TextChanged, so a remembered name with
                    // a forbidden character has that character removed, with a warning, while the
                    // form loads.
                    if (LastSettings.Remember) comboBoxFilename.Text = LastSettings.Filename; //prefill combobox
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // (32, 526) is the fixed box's place for the file name, used by
                    // InsertDropdown.
                    comboBoxFilename.Location = new System.Drawing.Point(32, 526);
                    comboBoxFilename.Size = new System.Drawing.Size(560, 21);
                    comboBoxFilename.Visible = true;

                    comboBoxFilename.Items.Clear();
                    foreach (string s in splitString)
                    {
                        comboBoxFilename.Items.Add(s);
                    }
                    // The first entry is selected so the file name has a value to store.
                    comboBoxFilename.SelectedIndex = 0;

                    comboBoxFilename.DropDownStyle = ComboBoxStyle.DropDownList;
                    if (ItemData.DropdownFilenameAllowEdit)
                        comboBoxFilename.DropDownStyle = ComboBoxStyle.DropDown;

                    if (LastSettings.Remember) comboBoxFilename.Text = LastSettings.Filename; //prefill combobox
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Returns false if any entry contains characters outside the plain set, unless the PDF
        /// language of the profile is one that accepts Unicode. All text and combo boxes are
        /// checked, including hidden ones, whose text is normally empty.
        /// </summary>
        private bool CheckAllowedCharacters()
        {
            // The texts are joined so a single check covers every entry. The read-only fixed boxes
            // are not part of it, so characters in the profile's own fixed values are not checked
            // here.
            string AllTextBoxes = textBoxReportTitle.Text+textBoxInfoField1.Text+textBoxInfoField2.Text+textBoxInfoField3.Text+textBoxInfoField4.Text+textBoxInfoField5.Text+textBoxInfoField6.Text+textBoxInfoField7.Text+textBoxInfoField8.Text+
                                            textBoxInfoLine3.Text+textBoxInfoLine4.Text+textBoxInfoLine5.Text+textBoxInfoLine6.Text+textBoxInfoLine7.Text+textBoxInfoLine8.Text+ textBoxHiddenLine1.Text+textBoxHiddenLine2.Text+
                                            textBoxFilename.Text +
                                            comboBoxReportTitle.Text+ comboBoxInfoField1.Text+ comboBoxInfoField2.Text+ comboBoxInfoField3.Text+ comboBoxInfoField4.Text+ comboBoxInfoField5.Text+ comboBoxInfoField6.Text+ comboBoxInfoField7.Text+ comboBoxInfoField8.Text+
                                            comboBoxInfoLine3.Text+ comboBoxInfoLine4.Text+ comboBoxInfoLine5.Text+ comboBoxInfoLine6.Text+ comboBoxInfoLine7.Text+ comboBoxInfoLine8.Text+ comboBoxHiddenLine1.Text+ comboBoxHiddenLine2.Text+
                                            comboBoxFilename.Text;

            // Multilingual code accepts UTF-8 characters
            if (LiberoConvert.IsUnicodeLanguage(ConfigurationData.PDF.Language) == false)
            {
                //Check for not allowed characters
                if (LiberoConvert.ContainsUnicodeCharacters(AllTextBoxes))
                {
                    // One disallowed character anywhere rejects the whole form; ApplyAndExit then
                    // warns and keeps the dialog open with all entries as they are.
                    return false;
                }
            }

            // Also reached when the profile's language accepts Unicode, in which case no entry is
            // checked at all.
            return true;
        }
        /// <summary>
        /// Returns false at the first mandatory field left empty. Whitespace alone counts as empty.
        /// For dropdown modes, an entry starting with "--" also counts as empty, which lets a list
        /// begin with a prompt entry. Fields in mode NoAccess are never checked, because they take no
        /// input.
        /// </summary>
        private bool CheckMandatory()
        {
            // Each field below repeats one pattern: the switch picks the control that its mode
            // made visible, and only a field flagged as mandatory can fail.
            switch (ItemData.EditModeReportTitle)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // AddOnly needs a non-blank addition even though the fixed part is shown; for
                    // example a fixed title with an entry of three spaces fails.
                    if (ItemData.MandatoryReportTitle && textBoxReportTitle.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // In Edit the box starts with the profile value, so a mandatory title passes
                    // unless the user clears it or the profile value was blank.
                    if (ItemData.MandatoryReportTitle && textBoxReportTitle.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // A prompt entry such as "-- choose --" fails; the text is trimmed first, so "
                    // --x" with leading spaces fails too.
                    if (ItemData.MandatoryReportTitle && (comboBoxReportTitle.Text.Trim() == string.Empty || comboBoxReportTitle.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    // AddDropdown is checked the same way as InsertDropdown, against the combo box
                    // alone and not the fixed part.
                    if (ItemData.MandatoryReportTitle && (comboBoxReportTitle.Text.Trim() == string.Empty || comboBoxReportTitle.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info fields 1 to 8 use the same four checks as the title, each against its own text
            // or combo box.
            switch (ItemData.EditModeInfoField1)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // A blank addition to info field 1 fails only when MandatoryInfoField1 is set.
                    if (ItemData.MandatoryInfoField1 && textBoxInfoField1.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 1 in Edit passes with its unchanged profile value if that value is not
                    // blank.
                    if (ItemData.MandatoryInfoField1 && textBoxInfoField1.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // The "--" prompt test applies to field 1's combo box in both dropdown modes.
                    if (ItemData.MandatoryInfoField1 && (comboBoxInfoField1.Text.Trim() == string.Empty || comboBoxInfoField1.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField1 && (comboBoxInfoField1.Text.Trim() == string.Empty || comboBoxInfoField1.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info field 2 is checked next; the first failing field ends the method.
            switch (ItemData.EditModeInfoField2)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // A blank addition to info field 2 fails only when MandatoryInfoField2 is set.
                    if (ItemData.MandatoryInfoField2 && textBoxInfoField2.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoField2 && textBoxInfoField2.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 2's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryInfoField2 && (comboBoxInfoField2.Text.Trim() == string.Empty || comboBoxInfoField2.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField2 && (comboBoxInfoField2.Text.Trim() == string.Empty || comboBoxInfoField2.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info field 3 follows the same rules.
            switch (ItemData.EditModeInfoField3)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoField3 && textBoxInfoField3.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoField3 && textBoxInfoField3.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 3's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryInfoField3 && (comboBoxInfoField3.Text.Trim() == string.Empty || comboBoxInfoField3.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField3 && (comboBoxInfoField3.Text.Trim() == string.Empty || comboBoxInfoField3.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info field 4 follows the same rules.
            switch (ItemData.EditModeInfoField4)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoField4 && textBoxInfoField4.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoField4 && textBoxInfoField4.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 4's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryInfoField4 && (comboBoxInfoField4.Text.Trim() == string.Empty || comboBoxInfoField4.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField4 && (comboBoxInfoField4.Text.Trim() == string.Empty || comboBoxInfoField4.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info field 5 follows the same rules.
            switch (ItemData.EditModeInfoField5)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoField5 && textBoxInfoField5.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoField5 && textBoxInfoField5.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 5's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryInfoField5 && (comboBoxInfoField5.Text.Trim() == string.Empty || comboBoxInfoField5.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField5 && (comboBoxInfoField5.Text.Trim() == string.Empty || comboBoxInfoField5.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info field 6 follows the same rules.
            switch (ItemData.EditModeInfoField6)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoField6 && textBoxInfoField6.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoField6 && textBoxInfoField6.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 6's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryInfoField6 && (comboBoxInfoField6.Text.Trim() == string.Empty || comboBoxInfoField6.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField6 && (comboBoxInfoField6.Text.Trim() == string.Empty || comboBoxInfoField6.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info field 7 follows the same rules.
            switch (ItemData.EditModeInfoField7)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoField7 && textBoxInfoField7.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoField7 && textBoxInfoField7.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 7's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryInfoField7 && (comboBoxInfoField7.Text.Trim() == string.Empty || comboBoxInfoField7.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField7 && (comboBoxInfoField7.Text.Trim() == string.Empty || comboBoxInfoField7.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // Info field 8 follows the same rules.
            switch (ItemData.EditModeInfoField8)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoField8 && textBoxInfoField8.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoField8 && textBoxInfoField8.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 8's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryInfoField8 && (comboBoxInfoField8.Text.Trim() == string.Empty || comboBoxInfoField8.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoField8 && (comboBoxInfoField8.Text.Trim() == string.Empty || comboBoxInfoField8.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            switch (ItemData.EditModeInfoLine3)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoLine3 && textBoxInfoLine3.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoLine3 && textBoxInfoLine3.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryInfoLine3 && (comboBoxInfoLine3.Text.Trim() == string.Empty || comboBoxInfoLine3.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoLine3 && (comboBoxInfoLine3.Text.Trim() == string.Empty || comboBoxInfoLine3.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            switch (ItemData.EditModeInfoLine4)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoLine4 && textBoxInfoLine4.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoLine4 && textBoxInfoLine4.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryInfoLine4 && (comboBoxInfoLine4.Text.Trim() == string.Empty || comboBoxInfoLine4.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoLine4 && (comboBoxInfoLine4.Text.Trim() == string.Empty || comboBoxInfoLine4.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            switch (ItemData.EditModeInfoLine5)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoLine5 && textBoxInfoLine5.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoLine5 && textBoxInfoLine5.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryInfoLine5 && (comboBoxInfoLine5.Text.Trim() == string.Empty || comboBoxInfoLine5.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoLine5 && (comboBoxInfoLine5.Text.Trim() == string.Empty || comboBoxInfoLine5.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            switch (ItemData.EditModeInfoLine6)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoLine6 && textBoxInfoLine6.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoLine6 && textBoxInfoLine6.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryInfoLine6 && (comboBoxInfoLine6.Text.Trim() == string.Empty || comboBoxInfoLine6.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoLine6 && (comboBoxInfoLine6.Text.Trim() == string.Empty || comboBoxInfoLine6.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            switch (ItemData.EditModeInfoLine7)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoLine7 && textBoxInfoLine7.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoLine7 && textBoxInfoLine7.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryInfoLine7 && (comboBoxInfoLine7.Text.Trim() == string.Empty || comboBoxInfoLine7.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoLine7 && (comboBoxInfoLine7.Text.Trim() == string.Empty || comboBoxInfoLine7.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            switch (ItemData.EditModeInfoLine8)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryInfoLine8 && textBoxInfoLine8.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryInfoLine8 && textBoxInfoLine8.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryInfoLine8 && (comboBoxInfoLine8.Text.Trim() == string.Empty || comboBoxInfoLine8.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryInfoLine8 && (comboBoxInfoLine8.Text.Trim() == string.Empty || comboBoxInfoLine8.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // The hidden lines are checked like the info lines, although their values are stored
            // in SettingsCx.
            switch (ItemData.EditModeHiddenLine1)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryHiddenLine1 && textBoxHiddenLine1.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryHiddenLine1 && textBoxHiddenLine1.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryHiddenLine1 && (comboBoxHiddenLine1.Text.Trim() == string.Empty || comboBoxHiddenLine1.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryHiddenLine1 && (comboBoxHiddenLine1.Text.Trim() == string.Empty || comboBoxHiddenLine1.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            switch (ItemData.EditModeHiddenLine2)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (ItemData.MandatoryHiddenLine2 && textBoxHiddenLine2.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryHiddenLine2 && textBoxHiddenLine2.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    if (ItemData.MandatoryHiddenLine2 && (comboBoxHiddenLine2.Text.Trim() == string.Empty || comboBoxHiddenLine2.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryHiddenLine2 && (comboBoxHiddenLine2.Text.Trim() == string.Empty || comboBoxHiddenLine2.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }
            // The file name is checked last.
            switch (ItemData.EditModeFilename)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // A blank addition to the file name fails only when MandatoryFilename is set.
                    if (ItemData.MandatoryFilename && textBoxFilename.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.Edit:
                    if (ItemData.MandatoryFilename && textBoxFilename.Text.Trim() == string.Empty)
                        return false;
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // The file name's combo box fails on an empty or "--" entry.
                    if (ItemData.MandatoryFilename && (comboBoxFilename.Text.Trim() == string.Empty || comboBoxFilename.Text.Trim().StartsWith("--")))
                        return false;
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (ItemData.MandatoryFilename && (comboBoxFilename.Text.Trim() == string.Empty || comboBoxFilename.Text.Trim().StartsWith("--")))
                        return false;
                    break;
            }

            // Reached only when no flagged field failed; fields in NoAccess, or in a mode with no
            // case here, never block Apply.
            return true;
        }
        /// <summary>
        /// Writes the entered values into ConfigurationData and records the raw entries in
        /// LastSettings. AddOnly and AddDropdown append a space and the entry to the fixed
        /// value, but only if the entry is not empty. This way an empty addition leaves the fixed
        /// value without a trailing space. Edit and InsertDropdown replace the value, even with an empty
        /// entry. Values written to the profile have invalid XML characters removed. LastSettings
        /// keeps the text as typed, so the form refills with what the user entered.
        /// </summary>
        private void GetDataFromForm()
        {
            // The switch mirrors ApplyDataToForm, so the control read here is the one that was
            // shown for the title.
            switch (ItemData.EditModeReportTitle)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // Example: a fixed title of "Test" plus the entry "Run 5" becomes "Test Run
                    // 5".
                    if (textBoxReportTitle.Text != string.Empty) ConfigurationData.Description.ReportTitle.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxReportTitle.Text);
                    // The addition alone is remembered, not the joined title, so the next showing
                    // refills the entry box with just what was typed.
                    LastSettings.ReportTitle = textBoxReportTitle.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Edit replaces the title even with an empty entry, so clearing the box clears
                    // the title.
                    ConfigurationData.Description.ReportTitle.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxReportTitle.Text);
                    LastSettings.ReportTitle = textBoxReportTitle.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    // Only an empty Text skips the append; an entry of spaces is appended as a
                    // space plus those spaces, because no Trim is applied here.
                    if (comboBoxReportTitle.Text != string.Empty) ConfigurationData.Description.ReportTitle.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxReportTitle.Text);
                    LastSettings.ReportTitle = comboBoxReportTitle.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // InsertDropdown stores the selected or typed text as the whole title.
                    ConfigurationData.Description.ReportTitle.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxReportTitle.Text);
                    LastSettings.ReportTitle = comboBoxReportTitle.Text; //remember changes
                    break;
            }
            // Info fields write to SettingsCx.InformationField1 to 8 with the same four rules as
            // the title.
            switch (ItemData.EditModeInfoField1)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // Example: a fixed "Lot" plus the entry "42" gives "Lot 42", six characters,
                    // within the 15 allowed for field 1.
                    if (textBoxInfoField1.Text != string.Empty) ConfigurationData.SettingsCx.InformationField1.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField1.Text);
                    LastSettings.InfoField1 = textBoxInfoField1.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 1 in Edit replaces InformationField1 with the cleaned entry, even when
                    // it is empty.
                    ConfigurationData.SettingsCx.InformationField1.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField1.Text);
                    LastSettings.InfoField1 = textBoxInfoField1.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    // The "--" prompt rule exists only in CheckMandatory; on an optional field a
                    // chosen "--" entry is appended like any other text.
                    if (comboBoxInfoField1.Text != string.Empty) ConfigurationData.SettingsCx.InformationField1.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField1.Text);
                    LastSettings.InfoField1 = comboBoxInfoField1.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // Field 1 in InsertDropdown stores the combo text as the whole value.
                    ConfigurationData.SettingsCx.InformationField1.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField1.Text);
                    LastSettings.InfoField1 = comboBoxInfoField1.Text; //remember changes
                    break;
            }
            // Info field 2 is stored in InformationField2 by the same rules.
            switch (ItemData.EditModeInfoField2)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // Example: a fixed "Station" plus "East" gives "Station East", 12 characters,
                    // within the 25 allowed for field 2.
                    if (textBoxInfoField2.Text != string.Empty) ConfigurationData.SettingsCx.InformationField2.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField2.Text);
                    LastSettings.InfoField2 = textBoxInfoField2.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 2 in Edit replaces its value, even with an empty entry.
                    ConfigurationData.SettingsCx.InformationField2.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField2.Text);
                    LastSettings.InfoField2 = textBoxInfoField2.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoField2.Text != string.Empty) ConfigurationData.SettingsCx.InformationField2.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField2.Text);
                    LastSettings.InfoField2 = comboBoxInfoField2.Text; //remember changes
                    break;
                // Field 2 in InsertDropdown stores the combo text as the whole value.
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.InformationField2.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField2.Text);
                    LastSettings.InfoField2 = comboBoxInfoField2.Text; //remember changes
                    break;
            }
            // Info field 3 is stored in InformationField3 by the same rules.
            switch (ItemData.EditModeInfoField3)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoField3.Text != string.Empty) ConfigurationData.SettingsCx.InformationField3.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField3.Text);
                    LastSettings.InfoField3 = textBoxInfoField3.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 3 in Edit replaces its value, even with an empty entry.
                    ConfigurationData.SettingsCx.InformationField3.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField3.Text);
                    LastSettings.InfoField3 = textBoxInfoField3.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoField3.Text != string.Empty) ConfigurationData.SettingsCx.InformationField3.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField3.Text);
                    LastSettings.InfoField3 = comboBoxInfoField3.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.InformationField3.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField3.Text);
                    LastSettings.InfoField3 = comboBoxInfoField3.Text; //remember changes
                    break;
            }
            // Info field 4 is stored in InformationField4 by the same rules.
            switch (ItemData.EditModeInfoField4)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoField4.Text != string.Empty) ConfigurationData.SettingsCx.InformationField4.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField4.Text);
                    LastSettings.InfoField4 = textBoxInfoField4.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 4 in Edit replaces its value, even with an empty entry.
                    ConfigurationData.SettingsCx.InformationField4.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField4.Text);
                    LastSettings.InfoField4 = textBoxInfoField4.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoField4.Text != string.Empty) ConfigurationData.SettingsCx.InformationField4.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField4.Text);
                    LastSettings.InfoField4 = comboBoxInfoField4.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.InformationField4.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField4.Text);
                    LastSettings.InfoField4 = comboBoxInfoField4.Text; //remember changes
                    break;
            }
            // Info field 5 is stored in InformationField5 by the same rules.
            switch (ItemData.EditModeInfoField5)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoField5.Text != string.Empty) ConfigurationData.SettingsCx.InformationField5.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField5.Text);
                    LastSettings.InfoField5 = textBoxInfoField5.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 5 in Edit replaces its value, even with an empty entry.
                    ConfigurationData.SettingsCx.InformationField5.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField5.Text);
                    LastSettings.InfoField5 = textBoxInfoField5.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoField5.Text != string.Empty) ConfigurationData.SettingsCx.InformationField5.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField5.Text);
                    LastSettings.InfoField5 = comboBoxInfoField5.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.InformationField5.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField5.Text);
                    LastSettings.InfoField5 = comboBoxInfoField5.Text; //remember changes
                    break;
            }
            // Info field 6 is stored in InformationField6 by the same rules.
            switch (ItemData.EditModeInfoField6)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoField6.Text != string.Empty) ConfigurationData.SettingsCx.InformationField6.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField6.Text);
                    LastSettings.InfoField6 = textBoxInfoField6.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 6 in Edit replaces its value, even with an empty entry.
                    ConfigurationData.SettingsCx.InformationField6.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField6.Text);
                    LastSettings.InfoField6 = textBoxInfoField6.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoField6.Text != string.Empty) ConfigurationData.SettingsCx.InformationField6.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField6.Text);
                    LastSettings.InfoField6 = comboBoxInfoField6.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.InformationField6.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField6.Text);
                    LastSettings.InfoField6 = comboBoxInfoField6.Text; //remember changes
                    break;
            }
            // Info field 7 is stored in InformationField7 by the same rules.
            switch (ItemData.EditModeInfoField7)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoField7.Text != string.Empty) ConfigurationData.SettingsCx.InformationField7.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField7.Text);
                    LastSettings.InfoField7 = textBoxInfoField7.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 7 in Edit replaces its value, even with an empty entry.
                    ConfigurationData.SettingsCx.InformationField7.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField7.Text);
                    LastSettings.InfoField7 = textBoxInfoField7.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoField7.Text != string.Empty) ConfigurationData.SettingsCx.InformationField7.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField7.Text);
                    LastSettings.InfoField7 = comboBoxInfoField7.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.InformationField7.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField7.Text);
                    LastSettings.InfoField7 = comboBoxInfoField7.Text; //remember changes
                    break;
            }
            // Info field 8 is stored in InformationField8 by the same rules.
            switch (ItemData.EditModeInfoField8)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoField8.Text != string.Empty) ConfigurationData.SettingsCx.InformationField8.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField8.Text);
                    LastSettings.InfoField8 = textBoxInfoField8.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Field 8 in Edit replaces its value, even with an empty entry.
                    ConfigurationData.SettingsCx.InformationField8.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoField8.Text);
                    LastSettings.InfoField8 = textBoxInfoField8.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoField8.Text != string.Empty) ConfigurationData.SettingsCx.InformationField8.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField8.Text);
                    LastSettings.InfoField8 = comboBoxInfoField8.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.InformationField8.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoField8.Text);
                    LastSettings.InfoField8 = comboBoxInfoField8.Text; //remember changes
                    break;
            }
            // Info lines write to Description.AdditionalInformation3 to 8 with the same four
            // rules.
            switch (ItemData.EditModeInfoLine3)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // Example: a fixed "Tested by" plus "night shift" gives "Tested by night
                    // shift".
                    if (textBoxInfoLine3.Text != string.Empty) ConfigurationData.Description.AdditionalInformation3.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine3.Text);
                    LastSettings.InfoLine3 = textBoxInfoLine3.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.Description.AdditionalInformation3.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine3.Text);
                    LastSettings.InfoLine3 = textBoxInfoLine3.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoLine3.Text != string.Empty) ConfigurationData.Description.AdditionalInformation3.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine3.Text);
                    LastSettings.InfoLine3 = comboBoxInfoLine3.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.Description.AdditionalInformation3.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine3.Text);
                    LastSettings.InfoLine3 = comboBoxInfoLine3.Text; //remember changes
                    break;
            }
            switch (ItemData.EditModeInfoLine4)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoLine4.Text != string.Empty) ConfigurationData.Description.AdditionalInformation4.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine4.Text);
                    LastSettings.InfoLine4 = textBoxInfoLine4.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.Description.AdditionalInformation4.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine4.Text);
                    LastSettings.InfoLine4 = textBoxInfoLine4.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoLine4.Text != string.Empty) ConfigurationData.Description.AdditionalInformation4.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine4.Text);
                    LastSettings.InfoLine4 = comboBoxInfoLine4.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.Description.AdditionalInformation4.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine4.Text);
                    LastSettings.InfoLine4 = comboBoxInfoLine4.Text; //remember changes
                    break;
            }
            switch (ItemData.EditModeInfoLine5)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoLine5.Text != string.Empty) ConfigurationData.Description.AdditionalInformation5.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine5.Text);
                    LastSettings.InfoLine5 = textBoxInfoLine5.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.Description.AdditionalInformation5.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine5.Text);
                    LastSettings.InfoLine5 = textBoxInfoLine5.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoLine5.Text != string.Empty) ConfigurationData.Description.AdditionalInformation5.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine5.Text);
                    LastSettings.InfoLine5 = comboBoxInfoLine5.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.Description.AdditionalInformation5.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine5.Text);
                    LastSettings.InfoLine5 = comboBoxInfoLine5.Text; //remember changes
                    break;
            }
            switch (ItemData.EditModeInfoLine6)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoLine6.Text != string.Empty) ConfigurationData.Description.AdditionalInformation6.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine6.Text);
                    LastSettings.InfoLine6 = textBoxInfoLine6.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.Description.AdditionalInformation6.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine6.Text);
                    LastSettings.InfoLine6 = textBoxInfoLine6.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoLine6.Text != string.Empty) ConfigurationData.Description.AdditionalInformation6.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine6.Text);
                    LastSettings.InfoLine6 = comboBoxInfoLine6.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.Description.AdditionalInformation6.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine6.Text);
                    LastSettings.InfoLine6 = comboBoxInfoLine6.Text; //remember changes
                    break;
            }
            switch (ItemData.EditModeInfoLine7)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoLine7.Text != string.Empty) ConfigurationData.Description.AdditionalInformation7.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine7.Text);
                    LastSettings.InfoLine7 = textBoxInfoLine7.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.Description.AdditionalInformation7.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine7.Text);
                    LastSettings.InfoLine7 = textBoxInfoLine7.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoLine7.Text != string.Empty) ConfigurationData.Description.AdditionalInformation7.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine7.Text);
                    LastSettings.InfoLine7 = comboBoxInfoLine7.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.Description.AdditionalInformation7.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine7.Text);
                    LastSettings.InfoLine7 = comboBoxInfoLine7.Text; //remember changes
                    break;
            }
            switch (ItemData.EditModeInfoLine8)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxInfoLine8.Text != string.Empty) ConfigurationData.Description.AdditionalInformation8.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine8.Text);
                    LastSettings.InfoLine8 = textBoxInfoLine8.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.Description.AdditionalInformation8.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxInfoLine8.Text);
                    LastSettings.InfoLine8 = textBoxInfoLine8.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxInfoLine8.Text != string.Empty) ConfigurationData.Description.AdditionalInformation8.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine8.Text);
                    LastSettings.InfoLine8 = comboBoxInfoLine8.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.Description.AdditionalInformation8.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxInfoLine8.Text);
                    LastSettings.InfoLine8 = comboBoxInfoLine8.Text; //remember changes
                    break;
            }
            // Hidden lines write to SettingsCx.HiddenLine1 and HiddenLine2 with the same four
            // rules.
            switch (ItemData.EditModeHiddenLine1)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxHiddenLine1.Text != string.Empty) ConfigurationData.SettingsCx.HiddenLine1.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxHiddenLine1.Text);
                    LastSettings.HiddenLine1 = textBoxHiddenLine1.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.SettingsCx.HiddenLine1.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxHiddenLine1.Text);
                    LastSettings.HiddenLine1 = textBoxHiddenLine1.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxHiddenLine1.Text != string.Empty) ConfigurationData.SettingsCx.HiddenLine1.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxHiddenLine1.Text);
                    LastSettings.HiddenLine1 = comboBoxHiddenLine1.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.HiddenLine1.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxHiddenLine1.Text);
                    LastSettings.HiddenLine1 = comboBoxHiddenLine1.Text; //remember changes
                    break;
            }
            switch (ItemData.EditModeHiddenLine2)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    if (textBoxHiddenLine2.Text != string.Empty) ConfigurationData.SettingsCx.HiddenLine2.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(textBoxHiddenLine2.Text);
                    LastSettings.HiddenLine2 = textBoxHiddenLine2.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    ConfigurationData.SettingsCx.HiddenLine2.Text = LiberoConvert.RemoveInvalidXmlCharacters(textBoxHiddenLine2.Text);
                    LastSettings.HiddenLine2 = textBoxHiddenLine2.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    if (comboBoxHiddenLine2.Text != string.Empty) ConfigurationData.SettingsCx.HiddenLine2.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(comboBoxHiddenLine2.Text);
                    LastSettings.HiddenLine2 = comboBoxHiddenLine2.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    ConfigurationData.SettingsCx.HiddenLine2.Text = LiberoConvert.RemoveInvalidXmlCharacters(comboBoxHiddenLine2.Text);
                    LastSettings.HiddenLine2 = comboBoxHiddenLine2.Text; //remember changes
                    break;
            }
            // The file name is written last and is the only field that also has file name
            // characters replaced.
            switch (ItemData.EditModeFilename)
            {
                case SmartStartItem.EditModeType.AddOnly:
                    // The file name also has invalid file-name characters replaced before invalid
                    // XML characters are removed.
                    if (textBoxFilename.Text != string.Empty) ConfigurationData.Description.Filename.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(LiberoConvert.ReplaceInvalidFilenameCharacters(textBoxFilename.Text));
                    // LastSettings keeps the file name entry as typed, before any character
                    // replacement.
                    LastSettings.Filename = textBoxFilename.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.Edit:
                    // Edit cleans the whole replacement name in the same order as AddOnly: file
                    // name characters first, then XML characters.
                    ConfigurationData.Description.Filename.Text = LiberoConvert.RemoveInvalidXmlCharacters(LiberoConvert.ReplaceInvalidFilenameCharacters(textBoxFilename.Text));
                    LastSettings.Filename = textBoxFilename.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.AddDropdown:
                    // A dropdown entry for the file name is cleaned the same way before it is
                    // appended.
                    if (comboBoxFilename.Text != string.Empty) ConfigurationData.Description.Filename.Text += " " + LiberoConvert.RemoveInvalidXmlCharacters(LiberoConvert.ReplaceInvalidFilenameCharacters(comboBoxFilename.Text));
                    LastSettings.Filename = comboBoxFilename.Text; //remember changes
                    break;
                case SmartStartItem.EditModeType.InsertDropdown:
                    // InsertDropdown stores the cleaned combo text as the whole file name.
                    ConfigurationData.Description.Filename.Text = LiberoConvert.RemoveInvalidXmlCharacters(LiberoConvert.ReplaceInvalidFilenameCharacters(comboBoxFilename.Text));
                    LastSettings.Filename = comboBoxFilename.Text; //remember changes
                    break;
            }
            // This runs after all fields are stored. Unchecked, the whole LastSettings object is
            // replaced, so nothing is prefilled next time, even though values were just recorded.
            if (checkBoxRemember.Checked)
            {  //checkBox to clean all the remember output from last job
                // Remember is set to true only here, so prefilling on a later showing depends on
                // this box having been checked when Apply was last used.
                LastSettings.Remember = true;  //used to remember data for specific item
            }
            else
            {
                LastSettings = new RememberSettings();
            }

        }
        /// <summary>
        /// The character check runs before the mandatory check, so the user sees only one warning
        /// at a time. The profile is changed only after both checks pass. Setting DialogResult
        /// closes the modal dialog with OK.
        /// </summary>
        private void ApplyAndExit()
        {
            // Nothing in ConfigurationData or LastSettings changes on this path, so the user can
            // correct the entries and try again.
            if (CheckAllowedCharacters() == false)
            {
                // The warning names the allowed character set, and the dialog stays open with
                // every entry as typed.
                MessageBox.Show(ResourceApplication.OnlyASCIICharacters, 
                    ResourceApplication.OnlyASCIICharactersCaption, MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
                return;
            }
            // The mandatory check runs only after the character check has passed.
            if (CheckMandatory() == false)
            {   //at least one input is mandatory and not filled
                // Only one message is shown; it does not say which field is missing.
                MessageBox.Show(ResourceApplication.MandatoryErrorMessage, 
                    ResourceApplication.MandatoryInput, MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
                return;
            }
            // GetDataFromForm runs only when both checks pass. It adds to the current profile
            // values, so running it a second time on the same profile would append every AddOnly
            // and AddDropdown entry again.
            GetDataFromForm();
            // Setting DialogResult closes the dialog, and FormClosing sees OK and asks no
            // question.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Return moves focus to the next tab stop instead of being typed or pressing a default
        /// button. If the next tab stop is the Apply button, the dialog is applied right away, so
        /// the last field can finish with Return.
        /// </summary>
        private void gotoNextControl(object sender, KeyEventArgs e)
        {
          // Every other key passes through unchanged.
          if (e.KeyCode == Keys.Return)
          {
            // This stops the Return key reaching the text box and causing a beep.
            e.SuppressKeyPress = true;
            // The search starts from the control that currently has focus.
            Control ctrl = this.ActiveControl;
            // The loop skips controls without a tab stop, such as the read-only fixed boxes and
            // the remember check box.
            do
            {
                // true asks for the next control forward in tab order.
                ctrl = this.GetNextControl(ctrl, true);
            }
            while (!ctrl.TabStop);
            // The button is recognised by its Name, so renaming the control stops Return from
            // applying the dialog.
            if (ctrl.Name == "buttonApply")
            { //end dialog with apply
              // If a check fails, ApplyAndExit shows its warning and returns; no Tab is sent, so
              // focus stays in the current field.
              ApplyAndExit();
              return;
            }
            //Send TAB to move to next control
            SendKeys.Send("{TAB}");
          }
        }

        /// <summary>
        /// Converts a remaining length into a MaxLength value of at least 1. For example, a fixed
        /// text of 20 characters in a 14-character field gives -6, which becomes 1.
        /// </summary>
        private int GetTextboxLength(int Value)
        {   // hidden fields can result in negative values, but textboxes need at least the length of 1
            // Values of 1 and below all become 1; for example 14 - 14 = 0 gives 1, while 59 - 3 =
            // 56 is returned unchanged.
            if (Value > 1)
               return Value;
            else
               return 1;
        }  

        /// <summary>
        /// Keeps the title within 60 characters, counting the fixed part and the joining space in
        /// AddOnly mode. Text that would be too long, such as a paste, is undone.
        /// </summary>
        private void textBoxReportTitle_TextChanged(object sender, EventArgs e)
        {
            int selectionStart; //remember where we pasted something
            // SelectionStart is read after the change has been made, so after typing one character
            // it sits just past that character.
            selectionStart = textBoxReportTitle.SelectionStart;// or whatever position the copied text should be inserted

            // In Edit and both dropdown modes the box alone holds the whole title.
            string newText = textBoxReportTitle.Text;
            // Only AddOnly counts the fixed title and the joining space; the mode is read from
            // ItemData here, not from the box position as in the info field handlers.
            if (ItemData.EditModeReportTitle == SmartStartItem.EditModeType.AddOnly)
                newText = textBoxFixedReportTitle.Text + " " + textBoxReportTitle.Text;

            // Example in AddOnly mode: a fixed title of 50 characters plus a space leaves 9
            // characters for the entry.
            if (newText.Length > 60)
            {                    //anything longer than 60 chars is not valid
                // Undo depends on ClearUndo being called after every accepted change. That way,
                // undo returns to the last accepted text and not to an older one.
                textBoxReportTitle.Undo();                // undo paste
                // The cursor moves back one position from where it was after the change.
                textBoxReportTitle.SelectionStart = selectionStart - 1; //restore cursor position
            }
            else
            {
                // Accepting the change clears the undo buffer, so the next Undo reverts only the
                // next change.
                textBoxReportTitle.ClearUndo();
            }
        }
        /// <summary>
        /// Shared by info lines 3 to 8 and hidden lines 1 and 2. The sender is found by the digit
        /// in its name. The digit selects the matching fixed box: 1 and 2 are hidden lines, and 3
        /// to 8 are info lines.
        /// </summary>
        private void textBoxInfoLine_TextChanged(object sender, EventArgs e)
        {
            // Stays empty when the name contains none of the digits 1 to 8, so only the typed text
            // and a space are counted.
            string FixedContent = string.Empty;
            int selectionStart; //remember where we pasted something

            // The cast to TextBox means this handler expects only text boxes as senders.
            selectionStart = ((TextBox)sender).SelectionStart;// or whatever position the copied text should be inserted
            // The tests run in order and a later match overwrites FixedContent, so a name
            // containing several of these digits takes the fixed text of the highest one.
            if (((TextBox)sender).Name.Contains("1"))
            {
                FixedContent = textBoxFixedHiddenLine1.Text;
            }
            if (((TextBox)sender).Name.Contains("2"))
            {
                FixedContent = textBoxFixedHiddenLine2.Text;
            }
            if (((TextBox)sender).Name.Contains("3"))
            {
                FixedContent = textBoxFixedInfoLine3.Text;
            }
            if (((TextBox)sender).Name.Contains("4"))
            {
                FixedContent = textBoxFixedInfoLine4.Text;
            }
            if (((TextBox)sender).Name.Contains("5"))
            {
                FixedContent = textBoxFixedInfoLine5.Text;
            }
            if (((TextBox)sender).Name.Contains("6"))
            {
                FixedContent = textBoxFixedInfoLine6.Text;
            }
            if (((TextBox)sender).Name.Contains("7"))
            {
                FixedContent = textBoxFixedInfoLine7.Text;
            }
            if (((TextBox)sender).Name.Contains("8"))
            {
                FixedContent = textBoxFixedInfoLine8.Text;
            }

            // The typed text alone is the length to check unless the position test below adds the
            // fixed text.
            string newText = ((TextBox)sender).Text;
            // Edit mode moves these boxes to x 32, so a box further right than 100 is in AddOnly
            // layout. Only then does the fixed text count toward the 80-character limit.
            if (((TextBox)sender).Location.X > 100)
                newText = FixedContent + " " + ((TextBox)sender).Text;

            // Example in AddOnly: a fixed line of 60 characters plus the space leaves 19; a 20th
            // character gives 81 and is undone.
            if (newText.Length > 80)
            {
                ((TextBox)sender).Undo(); // undo paste
                ((TextBox)sender).SelectionStart = selectionStart - 1; //restore cursor position
            }
            else
            {
                ((TextBox)sender).ClearUndo();
            }
        }
        /// <summary>
        /// Shared by info fields 1 to 8. Odd fields sit in the left column, with a 15-character
        /// limit and a boundary at x 100. Even fields sit in the right column, with a 25-character
        /// limit and a boundary at x 400.
        /// </summary>
        private void textBoxInfoField_TextChanged(object sender, EventArgs e)
        {
            string FixedContent = string.Empty;
            int selectionStart; //remember where we pasted something
            // boundaryWidth and maxLine stay 0 when the name contains none of the digits; then
            // even one character counts as too long and is undone.
            int boundaryWidth = 0;
            int maxLine = 0;

            selectionStart = ((TextBox)sender).SelectionStart;// or whatever position the copied text should be inserted
            // The digit selects the column: odd digits get a boundary of 100 and a limit of 15,
            // even digits 400 and 25.
            if (((TextBox)sender).Name.Contains("1"))
            {
                FixedContent = textBoxFixedInfoField1.Text;
                boundaryWidth = 100;
                maxLine = 15;
            }
            if (((TextBox)sender).Name.Contains("2"))
            {
                FixedContent = textBoxFixedInfoField2.Text;
                boundaryWidth = 400;
                maxLine = 25;
            }
            if (((TextBox)sender).Name.Contains("3"))
            {
                FixedContent = textBoxFixedInfoField3.Text;
                boundaryWidth = 100;
                maxLine = 15;
            }
            if (((TextBox)sender).Name.Contains("4"))
            {
                FixedContent = textBoxFixedInfoField4.Text;
                boundaryWidth = 400;
                maxLine = 25;
            }
            if (((TextBox)sender).Name.Contains("5"))
            {
                FixedContent = textBoxFixedInfoField5.Text;
                boundaryWidth = 100;
                maxLine = 15;
            }
            if (((TextBox)sender).Name.Contains("6"))
            {
                FixedContent = textBoxFixedInfoField6.Text;
                boundaryWidth = 400;
                maxLine = 25;
            }
            if (((TextBox)sender).Name.Contains("7"))
            {
                FixedContent = textBoxFixedInfoField7.Text;
                boundaryWidth = 100;
                maxLine = 15;
            }
            if (((TextBox)sender).Name.Contains("8"))
            {
                FixedContent = textBoxFixedInfoField8.Text;
                boundaryWidth = 400;
                maxLine = 25;
            }

            // The typed text alone is the length to check unless the position test below adds the
            // fixed text.
            string newText = ((TextBox)sender).Text;
            // Edit moves odd fields to x 32 and even fields to x 352. Both fall at or below
            // their boundary, so only AddOnly layout counts the fixed text and the space.
            if (((TextBox)sender).Location.X > boundaryWidth)
                newText = FixedContent + " " + ((TextBox)sender).Text;

            // Example for field 1 in AddOnly: a fixed "Batch" of 5 characters plus the space plus
            // 9 typed characters gives 15 and passes; a 10th gives 16 and is undone.
            if (newText.Length > maxLine)
            {
                ((TextBox)sender).Undo(); 
                ((TextBox)sender).SelectionStart = selectionStart - 1;
            }
            else
            {
                ((TextBox)sender).ClearUndo();
            }
        }

        /// <summary>
        /// Checks each change against the characters not allowed in file names, then against the
        /// 40-character total. The text is converted to code page 1252 before the check, so
        /// characters that change in the conversion are checked as converted.
        /// </summary>
        private void textBoxFilename_TextChanged(object sender, EventArgs e)
        {
            int selectionStart; //remember where we pasted something
            selectionStart = textBoxFilename.SelectionStart;// or whatever position the copied text should be inserted

            // The forbidden set comes from the application resources, so the checked characters
            // can change without touching this method.
            string notAllowed = ResourceApplication.FilenameNotAllowedCharakters;
            // Each change scans the whole text, not only the characters just added.
            foreach (char c in LiberoConvert.ConvertTo1252(textBoxFilename.Text).ToCharArray())
            {   //check for invalid characters
                if (notAllowed.IndexOf(c) != -1)
                {
                    // The change with the forbidden character is undone before the warning
                    // appears. Otherwise, closing the message box would leave the character in
                    // place.
                    textBoxFilename.Undo(); // undo paste
                    // The cursor moves back one position from where it was after the change, as in
                    // the other handlers.
                    textBoxFilename.SelectionStart = selectionStart - 1; //restore cursor position
                    MessageBox.Show(ResourceApplication.CharacterNotAllowedInFilename, ResourceApplication.CharacterNotAllowedInFilenameCaption,
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning skips the length check for this change.
                    return;
                }
            }

            // The length check uses the text as typed, not the converted text used for the
            // character scan.
            string newText = textBoxFilename.Text;
            // Only AddOnly counts the fixed name and the joining space.
            if (ItemData.EditModeFilename == SmartStartItem.EditModeType.AddOnly)
                newText = textBoxFixedFilename.Text + " " + textBoxFilename.Text;

            // Example in AddOnly: a fixed "Report" of 6 characters plus the space plus 33 typed
            // characters gives 40 and passes; one more gives 41 and is undone.
            if (newText.Length > 40)
            {                    //anything longer than 40 chars is not valid
                textBoxFilename.Undo();                        // undo paste
                textBoxFilename.SelectionStart = selectionStart - 1; //restore cursor position
            }
            else
            {
                // Accepting the change clears the undo buffer, so the next Undo reverts only the
                // next change.
                textBoxFilename.ClearUndo();
            }
        }
        /// <summary>
        /// A combo box has no undo, so forbidden characters are removed instead. Only the first one
        /// found is removed here. Setting Text raises this handler again, which then checks the
        /// remaining text.
        /// </summary>
        private void comboBoxFilename_TextChanged(object sender, EventArgs e)
        {
            // The same resource set is used as for the file name text box.
            string notAllowed = ResourceApplication.FilenameNotAllowedCharakters;
            foreach (char c in LiberoConvert.ConvertTo1252(comboBoxFilename.Text).ToCharArray())
            {   //check for invalid characters
                if (notAllowed.IndexOf(c) != -1)
                {
                    // Replace removes every occurrence of that character in the current text.
                    // Setting Text raises this handler again before the message below appears, so
                    // a second forbidden character gets its own warning first.
                    comboBoxFilename.Text = comboBoxFilename.Text.Replace(c.ToString(), "");
                    MessageBox.Show(ResourceApplication.CharacterNotAllowedInFilename, ResourceApplication.CharacterNotAllowedInFilenameCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The loop stops because the text it was scanning has already been replaced.
                    break;
                }
            }
        }

        /// <summary>
        /// Same path as pressing Return when the next tab stop is the Apply button.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            ApplyAndExit();
        }
        /// <summary>
        /// The Cancel button asks for the same confirmation as the close box. The flag records that
        /// the user already confirmed, so FormClosing does not ask a second time.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = 
                MessageBox.Show(ResourceApplication.CancelConfirmation, 
                ResourceApplication.Configuration, MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // Set before DialogResult, because setting DialogResult starts the close and
                // FormClosing reads this flag.
                cancelButtonClicked = true;      
                // Setting DialogResult to Cancel closes the dialog without touching
                // ConfigurationData or LastSettings.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;     
            } 
            else
            {
                // If the user declines, the flag is reset, so a later close through the close box
                // still asks for confirmation.
                cancelButtonClicked = false;
            }
        }

    }
}
