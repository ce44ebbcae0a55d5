/*
 * Shows a modal dialog where the user chooses whether the time zone is taken from the first PDF or
 * entered by hand, with a zone and a daylight-saving flag. The constructor stores the model,
 * builds the controls, fills the combo box and then copies the model's current settings into the
 * controls. After the dialog closes, the caller reads TimeZoneManual, TimeZone and
 * DaylightSavingActive, which read the controls directly; nothing here writes back to the model.
 * The combo items are resource strings, and the same strings appear in the item list, the
 * enum-to-string switch and the string-to-enum chain, so all three must be kept in step.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    public partial class DialogSetTimeZone : Form
    {
        /// <summary>
        /// Read by the constructor and by InitializeSettingsSection to seed the controls; this
        /// class only reads from it.
        /// </summary>
        private IModel model;

        /// <summary>
        /// The order matters: the model must be stored before InitializeContent, because
        /// InitializeSettingsSection reads it. InitializeComponent must run first because it
        /// creates the controls that both of them touch. A null model throws NullReferenceException
        /// on the first member access.
        /// </summary>
        public DialogSetTimeZone(IModel model)
        {
            this.model = model;

            this.InitializeComponent();
            this.InitializeContent();

            // The resource text is used as a composite format string with the master index as
            // argument {0}, padded to at least four digits: 7 becomes "0007", while 12345 stays
            // "12345" because the custom format pads but never truncates.
            this.radioButtonFromFirstPDF.Text =
                String.Format(
                    ResourceMenu.DialogSetTimeZonePdfFileIndex,
                    model.MasterIndex.ToString("0000", CultureInfo.CurrentCulture));
        }

        #region properties

        /// <summary>
        /// Both radio buttons sit in the same table panel, so they act as one group; false
        /// therefore means the first-PDF option is checked.
        /// </summary>
        public bool TimeZoneManual
        {
            get { return this.radioButtonManual.Checked; }
        }

        /// <summary>
        /// Maps the selected combo entry back to an enum value by comparing it with the same
        /// resource strings that InitializeContent added. For example, selecting the entry added
        /// from TimeZoneUTCPlus5_30 returns UTCPlus5_30. The value is produced even when the combo
        /// is disabled, so callers should check TimeZoneManual to decide whether to use it.
        /// </summary>
        public TimeZoneEnum TimeZone
        {
            get
            {
                // This starting value is never returned as it stands: every branch below either
                // assigns a value or throws.
                TimeZoneEnum result = TimeZoneEnum.UTC00;

                // The cast to string makes == a value comparison of the texts rather than a
                // reference comparison of objects.
                if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus12)
                {
                    result = TimeZoneEnum.UTCMinus12;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus11)
                {
                    result = TimeZoneEnum.UTCMinus11;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus10)
                {
                    result = TimeZoneEnum.UTCMinus10;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus9)
                {
                    result = TimeZoneEnum.UTCMinus9;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus8)
                {
                    result = TimeZoneEnum.UTCMinus8;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus7)
                {
                    result = TimeZoneEnum.UTCMinus7;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus6)
                {
                    result = TimeZoneEnum.UTCMinus6;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus5)
                {
                    result = TimeZoneEnum.UTCMinus5;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus4)
                {
                    result = TimeZoneEnum.UTCMinus4;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus3_30)
                {
                    result = TimeZoneEnum.UTCMinus3_30;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus3)
                {
                    result = TimeZoneEnum.UTCMinus3;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus2)
                {
                    result = TimeZoneEnum.UTCMinus2;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCMinus1)
                {
                    result = TimeZoneEnum.UTCMinus1;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTC)
                {
                    result = TimeZoneEnum.UTC00;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus1)
                {
                    result = TimeZoneEnum.UTCPlus1;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus2)
                {
                    result = TimeZoneEnum.UTCPlus2;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus3)
                {
                    result = TimeZoneEnum.UTCPlus3;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus3_30)
                {
                    result = TimeZoneEnum.UTCPlus3_30;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus4)
                {
                    result = TimeZoneEnum.UTCPlus4;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus4_30)
                {
                    result = TimeZoneEnum.UTCPlus4_30;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus5)
                {
                    result = TimeZoneEnum.UTCPlus5;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus5_30)
                {
                    result = TimeZoneEnum.UTCPlus5_30;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus5_45)
                {
                    result = TimeZoneEnum.UTCPlus5_45;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus6)
                {
                    result = TimeZoneEnum.UTCPlus6;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus6_30)
                {
                    result = TimeZoneEnum.UTCPlus6_30;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus7)
                {
                    result = TimeZoneEnum.UTCPlus7;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus8)
                {
                    result = TimeZoneEnum.UTCPlus8;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus9)
                {
                    result = TimeZoneEnum.UTCPlus9;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus9_30)
                {
                    result = TimeZoneEnum.UTCPlus9_30;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus10)
                {
                    result = TimeZoneEnum.UTCPlus10;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus11)
                {
                    result = TimeZoneEnum.UTCPlus11;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus12)
                {
                    result = TimeZoneEnum.UTCPlus12;
                }
                else if ((string)this.comboBoxTimeZones.SelectedItem == ResourceMenu.TimeZoneUTCPlus13)
                {
                    result = TimeZoneEnum.UTCPlus13;
                }
                else
                {
                    // Reached when nothing is selected, because a null SelectedItem matches no
                    // branch, or when the item list gains an entry that this chain does not
                    // handle.
                    throw new InvalidOperationException("Unspecified if-else case");
                }

                // Exactly one branch has assigned result by this point.
                return result;
            }
        }

        /// <summary>
        /// Returns the check box state whether or not the box is enabled. A box ticked in manual
        /// mode and then left behind by switching to the first-PDF option still reports true.
        /// </summary>
        public bool DaylightSavingActive
        {
            get { return this.checkBoxDaylightSaving.Checked; }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Fills the combo box before InitializeSettingsSection runs, because that method selects
        /// one of these entries and a selection can only match items already in the list.
        /// </summary>
        private void InitializeContent()
        {
            // There are 33 entries, ordered from UTC-12 to UTC+13 with the half- and
            // three-quarter-hour offsets placed next to their whole-hour neighbours. Every entry
            // needs a matching branch in the TimeZone getter and a matching case in
            // InitializeSettingsSection.
            foreach (var timeZone in new object[] {
                ResourceMenu.TimeZoneUTCMinus12,
                ResourceMenu.TimeZoneUTCMinus11,
                ResourceMenu.TimeZoneUTCMinus10,
                ResourceMenu.TimeZoneUTCMinus9,
                ResourceMenu.TimeZoneUTCMinus8,
                ResourceMenu.TimeZoneUTCMinus7,
                ResourceMenu.TimeZoneUTCMinus6,
                ResourceMenu.TimeZoneUTCMinus5,
                ResourceMenu.TimeZoneUTCMinus4,
                ResourceMenu.TimeZoneUTCMinus3_30,
                ResourceMenu.TimeZoneUTCMinus3,
                ResourceMenu.TimeZoneUTCMinus2,
                ResourceMenu.TimeZoneUTCMinus1,
                ResourceMenu.TimeZoneUTC,
                ResourceMenu.TimeZoneUTCPlus1,
                ResourceMenu.TimeZoneUTCPlus2,
                ResourceMenu.TimeZoneUTCPlus3,
                ResourceMenu.TimeZoneUTCPlus3_30,
                ResourceMenu.TimeZoneUTCPlus4,
                ResourceMenu.TimeZoneUTCPlus4_30,
                ResourceMenu.TimeZoneUTCPlus5,
                ResourceMenu.TimeZoneUTCPlus5_30,
                ResourceMenu.TimeZoneUTCPlus5_45,
                ResourceMenu.TimeZoneUTCPlus6,
                ResourceMenu.TimeZoneUTCPlus6_30,
                ResourceMenu.TimeZoneUTCPlus7,
                ResourceMenu.TimeZoneUTCPlus8,
                ResourceMenu.TimeZoneUTCPlus9,
                ResourceMenu.TimeZoneUTCPlus9_30,
                ResourceMenu.TimeZoneUTCPlus10,
                ResourceMenu.TimeZoneUTCPlus11,
                ResourceMenu.TimeZoneUTCPlus12,
                ResourceMenu.TimeZoneUTCPlus13 })
            {
                // Items are stored as object; the TimeZone getter casts them back to string.
                this.comboBoxTimeZones.Items.Add(timeZone);
            }

            // set a minimal width for the comboBox.
            // the text must always be visible
            if (this.comboBoxTimeZones.DropDownWidth < 350) this.comboBoxTimeZones.DropDownWidth = 350;

            // Runs last so that the items exist and the model field is already set.
            this.InitializeSettingsSection();
        }

        /// <summary>
        /// Copies the model's mode, zone and daylight flag into the controls. The zone is selected
        /// in both modes, so switching to manual later shows the model's zone rather than an empty
        /// box.
        /// </summary>
        private void InitializeSettingsSection()
        {
            if (this.model.TimeZoneManual == true)
            {
                // Checking this button fires its CheckedChanged handler, which already enables the
                // two controls; the explicit lines below give the same state either way.
                this.radioButtonManual.Checked = true;
                this.comboBoxTimeZones.Enabled = true;
                this.checkBoxDaylightSaving.Enabled = true;
                // The model's daylight flag is loaded only in manual mode.
                this.checkBoxDaylightSaving.Checked = this.model.TimeZoneDaylightSavingActive;
            }
            else
            {
                // Checking the first-PDF button fires the manual button's CheckedChanged only if
                // that button was checked before. The handler may therefore not run, so the
                // controls are disabled here directly.
                this.radioButtonFromFirstPDF.Checked = true;
                this.comboBoxTimeZones.Enabled = false;
                this.checkBoxDaylightSaving.Enabled = false;
                // In first-PDF mode the box starts unticked, whatever the model's daylight flag
                // holds.
                this.checkBoxDaylightSaving.Checked = false;
            }

            // This is the reverse of the TimeZone getter: each enum member selects the resource
            // string for its entry. For example, UTC00 selects TimeZoneUTC.
            switch (this.model.TimeZone)
            {
                case TimeZoneEnum.UTCMinus12: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus12; break;
                case TimeZoneEnum.UTCMinus11: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus11; break;
                case TimeZoneEnum.UTCMinus10: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus10; break;
                case TimeZoneEnum.UTCMinus9: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus9; break;
                case TimeZoneEnum.UTCMinus8: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus8; break;
                case TimeZoneEnum.UTCMinus7: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus7; break;
                case TimeZoneEnum.UTCMinus6: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus6; break;
                case TimeZoneEnum.UTCMinus5: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus5; break;
                case TimeZoneEnum.UTCMinus4: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus4; break;
                case TimeZoneEnum.UTCMinus3_30: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus3_30; break;
                case TimeZoneEnum.UTCMinus3: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus3; break;
                case TimeZoneEnum.UTCMinus2: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus2; break;
                case TimeZoneEnum.UTCMinus1: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCMinus1; break;
                case TimeZoneEnum.UTC00: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTC; break;
                case TimeZoneEnum.UTCPlus1: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus1; break;
                case TimeZoneEnum.UTCPlus2: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus2; break;
                case TimeZoneEnum.UTCPlus3: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus3; break;
                case TimeZoneEnum.UTCPlus3_30: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus3_30; break;
                case TimeZoneEnum.UTCPlus4: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus4; break;
                case TimeZoneEnum.UTCPlus4_30: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus4_30; break;
                case TimeZoneEnum.UTCPlus5: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus5; break;
                case TimeZoneEnum.UTCPlus5_30: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus5_30; break;
                case TimeZoneEnum.UTCPlus5_45: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus5_45; break;
                case TimeZoneEnum.UTCPlus6: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus6; break;
                case TimeZoneEnum.UTCPlus6_30: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus6_30; break;
                case TimeZoneEnum.UTCPlus7: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus7; break;
                case TimeZoneEnum.UTCPlus8: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus8; break;
                case TimeZoneEnum.UTCPlus9: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus9; break;
                case TimeZoneEnum.UTCPlus9_30: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus9_30; break;
                case TimeZoneEnum.UTCPlus10: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus10; break;
                case TimeZoneEnum.UTCPlus11: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus11; break;
                case TimeZoneEnum.UTCPlus12: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus12; break;
                case TimeZoneEnum.UTCPlus13: this.comboBoxTimeZones.SelectedItem = ResourceMenu.TimeZoneUTCPlus13; break;
                // Thrown for any TimeZoneEnum value without a case here, such as a member added to
                // the enum but not to this switch and the item list.
                default: throw new InvalidOperationException("Unspecified switch case");
            }
        }

        /// <summary>
        /// Wired only to the manual button's CheckedChanged in the designer. Because the two
        /// buttons form one group, checking either one changes the manual button's state, so this
        /// single handler covers both directions. It toggles Enabled only and leaves the combo
        /// selection and the check box value unchanged.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // When the manual option is checked, the zone and daylight controls become editable;
            // otherwise both are disabled.
            if (this.radioButtonManual.Checked == true)
            {
                this.comboBoxTimeZones.Enabled = true;
                this.checkBoxDaylightSaving.Enabled = true;
            }
            else
            {
                this.comboBoxTimeZones.Enabled = false;
                this.checkBoxDaylightSaving.Enabled = false;
            }
        }

        #endregion methods
    }
}
