/*
 * Options-dialog pane that copies the missing-value handling, missing-period handling and
 * activation-energy settings between an ApplicationSettingsProfile and its controls. The
 * constructor builds the designer controls and then fills both combo boxes, which must happen
 * before ApplyProfileToForm can select index 0 or 1. ApplyProfileFromForm reads the selection back
 * by index, so both methods depend on the item order set in InitializeComboBoxes. The checkbox
 * enables or disables the activation-energy label and spinner.
 */
using FENRETOR.Viewer.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
    public partial class DialogOptionsAdditionalPane : UserControl, IDialogOptionsPane
    {
        /// <summary>
        /// InitializeComponent must run first because the combo boxes and help header used below
        /// are created there.
        /// </summary>
        public DialogOptionsAdditionalPane()
        {
            //determines the designer state
            InitializeComponent();

            //initializes combo boxes
            InitializeComboBoxes();

            //set the resource for the help header
            helpHeader.Value = ResourceMenu.DialogOptionsHelpHeaderAdditional;
        }

        private void InitializeComboBoxes()
        {
            //initialize the combo boxes for the calculation settings
            comboBoxMissingValues.Items.AddRange(new[] { ResourceApplication.ApplicationSettingsMissingValuesIgnoreMissingValues, ResourceApplication.ApplicationSettingsMissingValuesNotCalculate});
            // Item order is the mapping: index 0 and 1 correspond to the enum values in both Apply
            // methods, so reordering these items would swap the stored settings.
            comboBoxMissingPeriods.Items.AddRange(new[] { ResourceApplication.ApplicationSettingsMissingPeriodsShowManualEntries, ResourceApplication.ApplicationSettingsMissingPeriodsDoNotConsider });
        }

        /// <summary>
        /// An enum value with no combo entry throws InvalidOperationException before the
        /// activation-energy fields are touched.
        /// </summary>
        public void ApplyProfileToForm(ApplicationSettingsProfile applicationSettingsProfile)
        {
            //sets the control settings based on the profile settings
            switch (applicationSettingsProfile.CaseMissingValues)
            {
                case CaseMissingValues.AggregationIgnoreMissingValues:
                    comboBoxMissingValues.SelectedIndex = 0;
                    break;
                case CaseMissingValues.AggregationWhenMissingValues:
                    comboBoxMissingValues.SelectedIndex = 1;
                    break;
                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }
            switch (applicationSettingsProfile.CaseMissingPeriods)
            {
                case CaseMissingPeriods.ManualEntry:
                    comboBoxMissingPeriods.SelectedIndex = 0;
                    break;
                case CaseMissingPeriods.NotConsidered:
                    comboBoxMissingPeriods.SelectedIndex = 1;
                    break;
                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }
            // NumericUpDown throws ArgumentOutOfRangeException for values outside the designer
            // range of 42 to 125; for example, 83 is accepted and 30 throws.
            numericUpDownActivationEnergy.Value = applicationSettingsProfile.MKTActivationEnergy;
            checkBoxEnableActivationEnergy.Checked = applicationSettingsProfile.EnableGlobalActivationEnergy;
            // This call is explicit because setting Checked raises CheckedChanged only when the
            // value actually changes, so an unchanged checkbox would otherwise keep a stale
            // enabled state.
            EnableActivationEnergy();
        }

        /// <summary>
        /// The activation-energy fields are written before the switches, so a combo box with no
        /// selection (SelectedIndex -1) throws after the profile has already been partly updated.
        /// </summary>
        public void ApplyProfileFromForm(ApplicationSettingsProfile applicationSettingsProfile)
        {

            //sets the profile settings from the control basd on the selected indexes
            applicationSettingsProfile.MKTActivationEnergy = (uint)numericUpDownActivationEnergy.Value;
            applicationSettingsProfile.EnableGlobalActivationEnergy = checkBoxEnableActivationEnergy.Checked;
            switch (comboBoxMissingValues.SelectedIndex)
            {
                case 0:
                    applicationSettingsProfile.CaseMissingValues = CaseMissingValues.AggregationIgnoreMissingValues;
                    break;
                case 1:
                    applicationSettingsProfile.CaseMissingValues = CaseMissingValues.AggregationWhenMissingValues;
                    break;
                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }
            switch (comboBoxMissingPeriods.SelectedIndex)
            {
                case 0:
                    applicationSettingsProfile.CaseMissingPeriods = CaseMissingPeriods.ManualEntry;
                    break;
                case 1:
                    applicationSettingsProfile.CaseMissingPeriods = CaseMissingPeriods.NotConsidered;
                    break;
                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }
        }

        /// <summary>
        /// The handler is attached to CheckedChanged in InitializeComponent.
        /// </summary>
        private void CheckBoxEnableActivationEnergyOnCheckChanged(object sender, EventArgs e)
        {
            EnableActivationEnergy();
        }

        /// <summary>
        /// Disabling only greys out the controls; the spinner keeps its value and
        /// ApplyProfileFromForm still saves it.
        /// </summary>
        private void EnableActivationEnergy()
        {
            //enables or disables the mkt activation energy
            if (checkBoxEnableActivationEnergy.Checked)
            {
                labelActivationEnergy.Enabled = true;
                numericUpDownActivationEnergy.Enabled = true;
            }
            else
            {
                labelActivationEnergy.Enabled = false;
                numericUpDownActivationEnergy.Enabled = false;
            }
        }
    }
}
