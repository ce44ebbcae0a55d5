/*
 * Lets the user choose whether report alarm thresholds come from one loaded file, picked by its
 * PDF ID as master, or are entered by hand. For the manual case it edits the temperature and
 * humidity ranges, the MKT limits and the maximum transit duration. m_ThresholdModeUserSpecified
 * selects which source UpdateView(int) reads, and three working fields hold the alarm handling and
 * sensor settings that the form edits. The constructor fills those fields from the model, puts the
 * three range sub-controls into one panel, draws the view and then listens to the controller's
 * UpdateView event, which reloads the fields unless a save bracketed by BeginSaveAllViewReportData
 * and EndSaveAllViewReportData is running. SaveDataToModel reads the form back through
 * GetAlarmHandlingTemperatureAndHumidity and GetAlarmHandlingDuration and hands the results to the
 * controller. Setting combo indexes and check states in code raises this control's own handlers,
 * so the show and update methods set each other off.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Globalization;
using FENRETOR.Viewer.Common;
using System.ComponentModel;

#endregion

namespace FENRETOR.Viewer.View
{
    //
    // Single components of threshold setting
    // ThresholdRangeSingle shows the temperature range,
    // ThresholdRangeSingleWithHumidity the temperature and humidity ranges,
    // ThresholdRangeMulti the range of the zone average
    //


    /// <summary>
    /// One class to manage all kind of threshold settings
    /// </summary>
    public class ViewReportThreshold : UserControl
    {
        #region Members

        /// <summary>
        /// While true, HandleDataChanged ignores every change type, so the working settings below
        /// are not reloaded from the model.
        /// </summary>
        private bool m_DoRequestAllViewReportData;

        /// <summary>
        /// The model is only read in this class; all writes go through the controller, which also
        /// returns the copies and the fresh settings objects used below.
        /// </summary>
        private IModel m_Model;
        private IController m_Controller;

        /// <summary>
        /// All three sub-controls sit in panelThresholdModeDetails. Each
        /// ShowSubControlThresholdRange overload makes at most one of them visible, chosen by
        /// comboBoxAlarmMode position 0, 1 or 2; position 3 hides all three.
        /// </summary>
        private ThresholdRangeSingle m_ThresholdRangeSingleTemperature;
        private ThresholdRangeSingleWithHumidity m_ThresholdRangeSingleTemperatureHumidity;
        private ThresholdRangeMulti m_ThresholdRangeMulti;

        /// <summary>
        /// Working settings that the form shows in manual mode. They are filled from the
        /// controller's CopyDeep results for the model's user-specified settings, or assigned the
        /// per-file values the model returns.
        /// </summary>
        private IAlarmHandling m_AlarmHandlingUserSpecified;
        private IAlarmHandlingSensor m_AlarmHandlingSensorUserSpecifiedTemperature;
        private IAlarmHandlingSensor m_AlarmHandlingSensorUserSpecifiedHumidity;

        /// <summary>
        /// The mode the form currently shows, which may differ from the model's ThresholdMode until
        /// SaveDataToModel passes it to SetThresholdMode. Only Files and UserSpecified are handled;
        /// UpdateView(int) throws InvalidOperationException for any other value.
        /// </summary>
        private ThresholdModeEnum m_ThresholdModeUserSpecified;

        /// <summary>
        /// Holds a PDF ID, taken from the model's MasterIndex or parsed from the master combo's
        /// text, not a position in the combo box.
        /// </summary>
        private int m_SelectedIndex;

        #endregion
        #region Construction

        /// <summary>
        /// The order of steps matters: the working fields must be filled before the first
        /// UpdateView(int) reads them, and InitializeComponent must run before any designer control
        /// is touched.
        /// </summary>
        public ViewReportThreshold(IModel model, IController controller)
        {
            m_Model = model;
            m_Controller = controller;

            m_DoRequestAllViewReportData = false;

            // Fills the working settings early so that the first draw of the detail view has
            // values to show.
            CopyFileSettingsToUserSettings();

            m_ThresholdRangeSingleTemperature = new ThresholdRangeSingle(controller, model);
            m_ThresholdRangeSingleTemperatureHumidity = new ThresholdRangeSingleWithHumidity(controller, model);
            m_ThresholdRangeMulti = new ThresholdRangeMulti(model, controller);


            InitializeComponent();

            this.labelDummyForScrollBar.Text = string.Empty;

            // Attaches the alarm-mode handler and adds the three duration unit strings.
            // UpdateView(int) later sets comboBoxMaxDurationUnit.SelectedItem, so these strings
            // must already be in the list by then.
            InitializeCombobox();
            
            this.panelThresholdModeDetails.Controls.Add(m_ThresholdRangeSingleTemperature);
            this.panelThresholdModeDetails.Controls.Add(m_ThresholdRangeSingleTemperatureHumidity);
            this.panelThresholdModeDetails.Controls.Add(m_ThresholdRangeMulti);

            // The radio button handlers are attached only after this first draw, so checking a
            // radio button inside UpdateView(int) does not run RadioThresholdsChanged here. The
            // alarm-mode and master-index handlers are already attached and do fire.
            m_ThresholdModeUserSpecified = model.ThresholdMode;
            UpdateManualThresholdModeVisibility();

            checkBoxEnableTemperatureHumidity.CheckedChanged += ClickBoxEnableTemperatureHumidity;
            radioButtonThresholdsManual.CheckedChanged += RadioThresholdsChanged;
            radioButtonThresholdsMaster.CheckedChanged += RadioThresholdsChanged;
            checkBoxEnableMKT.CheckedChanged += ClickBoxEnableMKT;
            // Runs the MKT and duration enable rules once, because the check boxes have not raised
            // CheckedChanged yet.
            CheckBoxEnableMKT();
            checkBoxEnableDuration.CheckedChanged += ClickBoxEnableDuration;
            CheckBoxEnableDuration();
            // Fills the master combo box. In Files mode, selecting the model's master entry raises
            // MasterIndexBox_SelectedIndexChanged, which loads that file's values into the view.
            UpdateView();


            // Subscribed last, so model notifications never reach a half-built control.
            controller.UpdateView += HandleDataChanged;
        }

        /// <summary>
        /// Called for every controller change notification, and possibly from a worker thread.
        /// </summary>
        private void HandleDataChanged(object sender, DataProjectEventArgs e)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous: the handler runs again on the UI thread, and this call
                // returns only after it finishes.
                Invoke(new EventHandler<DataProjectEventArgs>(HandleDataChanged), sender, e);

                return;
            }

            if (!m_DoRequestAllViewReportData)
            {
                // Only the four threshold-related change types reload the view; all other change
                // types leave the working settings as they are.
                switch (e.ChangeType)
                {
                    case DataProjectEventArgs.DataProjectChangeType.AlarmHandlingSetThresholdMode:
                    case DataProjectEventArgs.DataProjectChangeType.AlarmHandlingSetThresholdSettingsTemperature:
                    case DataProjectEventArgs.DataProjectChangeType.AlarmHandlingSetThresholdSettingsHumidity:
                    case DataProjectEventArgs.DataProjectChangeType.AlarmHandlingSetMaster:
                        {
                            // Reloads the same three working fields as
                            // CopyFileSettingsToUserSettings and also takes over the model's mode,
                            // which throws away any unsaved edits in the form.
                            m_AlarmHandlingUserSpecified = m_Controller.AlarmHandlingUserSpecifiedCopyDeep(m_Model.UserSpecifiedAlarmHandling);

                            m_AlarmHandlingSensorUserSpecifiedTemperature = m_Controller.AlarmHandlingSensorUserSpecifiedCopyDeep(m_Model.UserSpecifiedTempThreshold);
                            m_AlarmHandlingSensorUserSpecifiedHumidity = m_Controller.AlarmHandlingSensorUserSpecifiedCopyDeep(m_Model.UserSpecifiedHumidityThreshold);

                            m_ThresholdModeUserSpecified = m_Model.ThresholdMode;

                            UpdateManualThresholdModeVisibility();
                            UpdateView();
                        }
                        break;
                }
            }
        }

        private void InitializeCombobox()
        {
            this.comboBoxAlarmMode.SelectedIndexChanged += ComboBoxAlarmMode_SelectedIndexChanged;

            comboBoxMaxDurationUnit.Items.AddRange(new object[] {
                ResourceMenu.UnitTimeMinutes,
                ResourceMenu.UnitTimeHours,
                ResourceMenu.UnitTimeDays});
        }

        #endregion
        #region Event Handling

        /// <summary>
        /// CheckedChanged fires on the button being unchecked as well as on the one being checked,
        /// so the Checked test makes each switch act once.
        /// </summary>
        private void RadioThresholdsChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                if (sender == this.radioButtonThresholdsManual)
                {
                    // Writes the current PDF ID to the model as master at once, before any save.
                    // The mode is assigned only afterwards, so any refresh this call triggers in
                    // HandleDataChanged is followed by the switch to UserSpecified.
                    m_Controller.SetMaster(m_SelectedIndex);
                    m_ThresholdModeUserSpecified = ThresholdModeEnum.UserSpecified;

                    // Takes the shown file's values as the starting point for manual editing, as
                    // long as the model is still in Files mode.
                    RetrieveThresholdFromFileAsCurrentUserThreshold(m_SelectedIndex);

                    UpdateView(m_SelectedIndex);
                }
                else
                {
                    // Switching back to file mode throws away manual edits, reloading the working
                    // settings and then redrawing the details for the model's master file.
                    m_ThresholdModeUserSpecified = ThresholdModeEnum.Files;

                    CopyFileSettingsToUserSettings();

                    UpdateManualThresholdModeVisibility();
                }

                // Rebuilds the master list in both branches, reselecting the model's MasterIndex.
                UpdateView();
            }
        }

        /// <summary>
        /// Example: with the model in Files mode and m_SelectedIndex 12, the working settings
        /// become file 12's alarm handling and sensors. Once the model is in UserSpecified mode, as
        /// after a successful SaveDataToModel, the else branch restores the saved user values
        /// instead.
        /// </summary>
        private void RetrieveThresholdFromFileAsCurrentUserThreshold(int pdfID)
        {
            if (m_Model.ThresholdMode == ThresholdModeEnum.Files && m_SelectedIndex != 0)
            {
                var GetThreshold = m_Model.GetAlarmHandling(pdfID);

                var GetTempThreshold = m_Model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Temperature, pdfID);

                m_AlarmHandlingUserSpecified = GetThreshold;
                m_AlarmHandlingSensorUserSpecifiedTemperature = GetTempThreshold;

                // When the file has no humidity sensor settings, the previous humidity working
                // value is kept.
                if (m_Model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Humidity, pdfID) != null)
                {
                    m_AlarmHandlingSensorUserSpecifiedHumidity = m_Model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Humidity, pdfID);
                }
            }
            else
            {
                CopyFileSettingsToUserSettings();
            }
        }

        /// <summary>
        /// Replaces all three working fields with the controller's CopyDeep results for the model's
        /// user-specified alarm handling, temperature threshold and humidity threshold.
        /// </summary>
        private void CopyFileSettingsToUserSettings()
        {
            m_AlarmHandlingUserSpecified = m_Controller.AlarmHandlingUserSpecifiedCopyDeep(m_Model.UserSpecifiedAlarmHandling);
            m_AlarmHandlingSensorUserSpecifiedTemperature = m_Controller.AlarmHandlingSensorUserSpecifiedCopyDeep(m_Model.UserSpecifiedTempThreshold);
            m_AlarmHandlingSensorUserSpecifiedHumidity = m_Controller.AlarmHandlingSensorUserSpecifiedCopyDeep(m_Model.UserSpecifiedHumidityThreshold);
        }

        private void ClickBoxEnableTemperatureHumidity(object sender, EventArgs e)
        {
            var value = checkBoxEnableTemperatureHumidity.Checked;

            // Unchecking moves the alarm mode to position 3. This raises
            // ComboBoxAlarmMode_SelectedIndexChanged, which hides every range sub-control and, in
            // manual mode, replaces both working sensors with Disabled ones.
            if(value == false)
            {
                comboBoxAlarmMode.SelectedIndex = 3; //n.c.
            }

            CheckBoxEnableTemperatureHumidity();
        }

        /// <summary>
        /// Modes other than Files and UserSpecified match no case and leave the enabled states as
        /// they were.
        /// </summary>
        private void CheckBoxEnableTemperatureHumidity()
        {
            switch(m_ThresholdModeUserSpecified)
            {
                case ThresholdModeEnum.UserSpecified:
                    {
                        // In manual mode the check box stays editable and gates the mode label,
                        // the mode combo box and the range panel. In file mode everything is
                        // read-only, though the checked state still shows the file's setting.
                        checkBoxEnableTemperatureHumidity.Enabled = true;

                        labelAlarmMode.Enabled = checkBoxEnableTemperatureHumidity.Checked;
                        comboBoxAlarmMode.Enabled = checkBoxEnableTemperatureHumidity.Checked;
                        panelThresholdModeDetails.Enabled = checkBoxEnableTemperatureHumidity.Checked;
                    }
                    break;
                case ThresholdModeEnum.Files:
                    {
                        checkBoxEnableTemperatureHumidity.Enabled = false;

                        labelAlarmMode.Enabled = false;
                        comboBoxAlarmMode.Enabled = false;
                        panelThresholdModeDetails.Enabled = false;
                    }
                    break;
            }
        }

        private void ClickBoxEnableDuration(object sender, EventArgs e)
        {
            CheckBoxEnableDuration();
        }

        private void CheckBoxEnableDuration()
        {
            // The duration inputs are enabled only in manual mode with the box checked; in file
            // mode they stay disabled even when the file's setting is checked.
            bool IsDurationChecked = false;
            
            switch(m_ThresholdModeUserSpecified)
            {
                case ThresholdModeEnum.UserSpecified:
                    {
                        checkBoxEnableDuration.Enabled = true;

                        if (checkBoxEnableDuration.Checked == true)
                        {
                            IsDurationChecked = true;
                        }
                    }
                    break;
                case ThresholdModeEnum.Files:
                    {
                        checkBoxEnableDuration.Enabled = false;
                    }
                    break;
            }

            labelMaxDuration.Enabled = IsDurationChecked;
            textBoxMaxDuration.Enabled = IsDurationChecked;
            comboBoxMaxDurationUnit.Enabled = IsDurationChecked;
        }

        private void ClickBoxEnableMKT(object sender, EventArgs e)
        {
            CheckBoxEnableMKT();
        }

        private void CheckBoxEnableMKT()
        {
            // Same rule as for the duration: the MKT inputs are editable only in manual mode with
            // the box checked.
            bool IsMKTChecked = false;

            switch(m_ThresholdModeUserSpecified)
            {
                case ThresholdModeEnum.UserSpecified:
                    {
                        checkBoxEnableMKT.Enabled = true;

                        if (checkBoxEnableMKT.Checked == true)
                        {
                            IsMKTChecked = true;
                        }
                    }
                    break;
                case ThresholdModeEnum.Files:
                    {
                        checkBoxEnableMKT.Enabled = false;
                    }
                    break;
            }

            labelMinMKT.Enabled = IsMKTChecked;
            textBoxMaxMKT.Enabled = IsMKTChecked;
            labelMinMKTUnit.Enabled = IsMKTChecked;
            labelMaxMKT.Enabled = IsMKTChecked;
            labelMaxMKTUnit.Enabled = IsMKTChecked;
            textBoxMinMKT.Enabled = IsMKTChecked;
        }

        /// <summary>
        /// Each unique PDF ID is listed as at least four digits, for example 7 as "0007" and 12345
        /// as "12345"; Convert.ToInt32 in the handlers turns "0007" back into 7.
        /// </summary>
        private void UpdateView()
        {
            int[] total = m_Model.GetUniquePDFIDsOfFiles();

            // Clear drops the selection, so if no ID equals the model's MasterIndex the combo box
            // ends up with no selection.
            comboBoxMasterIndex.Items.Clear();
            for (int index = 0; index < total.Length; index++)
            {
                comboBoxMasterIndex.Items.Add(total[index].ToString("0000", CultureInfo.CurrentCulture));

                // Selecting raises MasterIndexBox_SelectedIndexChanged, which reloads the details
                // only in Files mode.
                if (m_Model.MasterIndex == total[index]) comboBoxMasterIndex.SelectedIndex = index;
            }
        }

        private void UpdateManualThresholdModeVisibility()
        {
            // Resets the shown file to the model's master before redrawing, which drops any other
            // file picked in the combo box.
            m_SelectedIndex = m_Model.MasterIndex;

            UpdateView(m_SelectedIndex);
        }

        /// <summary>
        /// Collects five display values, with defaults of no duration, zero length, MKT off and 0.0
        /// for both limits. It then writes them to the controls and applies the enable rules last,
        /// because those rules depend on the check states just written.
        /// </summary>
        private void UpdateView(int pdfid)
        {
            bool isDurationChecked = false;
            TimeSpan maximumDuration = TimeSpan.Zero;
            bool isMKTChecked = false;
            double mktUpper = 0d;
            double mktLower = 0d;

            switch (m_ThresholdModeUserSpecified)
            {
                case ThresholdModeEnum.Files:
                    radioButtonThresholdsMaster.Checked = true;
                    comboBoxMasterIndex.Enabled = true;

                    // In file mode every value comes from the file with the given PDF ID,
                    // including the range sub-control and the alarm-mode position.
                    GetFileThresholdSettings(ref isDurationChecked, ref maximumDuration, ref isMKTChecked, ref mktUpper, ref mktLower, pdfid);
                    break;

                case ThresholdModeEnum.UserSpecified:
                    {
                        radioButtonThresholdsManual.Checked = true;
                        comboBoxMasterIndex.Enabled = false;

                        // Stays true only if the working settings set nothing themselves. Example:
                        // no duration flag, both sensors Disabled and MKT off, so the master
                        // file's values are shown instead.
                        bool useMasterSettings = true;

                        if (m_AlarmHandlingUserSpecified != null && m_AlarmHandlingUserSpecified.AlarmOnTransitDuration.HasValue)
                        {
                            isDurationChecked = m_AlarmHandlingUserSpecified.AlarmOnTransitDuration.Value;
                            // When the duration flag is true, MaximumTransitDuration must have a
                            // value, because .Value is read without a check.
                            if (isDurationChecked) maximumDuration = m_AlarmHandlingUserSpecified.MaximumTransitDuration.Value;

                            useMasterSettings = false;
                        }

                        if (m_AlarmHandlingSensorUserSpecifiedTemperature != null)
                        {
                            // ZonesAverageInRange is tested first because the two-argument
                            // ShowSubControlThresholdRange throws for it. With a null humidity
                            // sensor and any other mode, no sub-control is updated here.
                            if (m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmMode == AlarmModeEnum.ZonesAverageInRange)
                            {
                                ShowSubControlThresholdRange(m_AlarmHandlingSensorUserSpecifiedTemperature);
                                useMasterSettings = false;
                            }
                            else if (m_AlarmHandlingSensorUserSpecifiedHumidity != null)
                            {
                                ShowSubControlThresholdRange(m_AlarmHandlingSensorUserSpecifiedTemperature, m_AlarmHandlingSensorUserSpecifiedHumidity);

                                // A temperature or humidity mode other than Disabled counts as a
                                // user setting, even when it shows nothing but position 3.
                                if (m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmMode != AlarmModeEnum.Disabled || m_AlarmHandlingSensorUserSpecifiedHumidity.AlarmMode != AlarmModeEnum.Disabled)
                                {
                                    useMasterSettings = false;
                                }
                            }

                            // Only a present and true MKT flag counts as a user setting; both
                            // threshold values must then be set.
                            if (m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmOnMKT.HasValue && m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmOnMKT.Value)
                            {
                                isMKTChecked = m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmOnMKT.Value;
                                mktUpper = m_AlarmHandlingSensorUserSpecifiedTemperature.MKTUpperThreshold.Value;
                                mktLower = m_AlarmHandlingSensorUserSpecifiedTemperature.MKTLowerThreshold.Value;

                                useMasterSettings = false;
                            }
                        }

                        if (useMasterSettings)
                        {
                            // Showing the master settings also sets the alarm-mode position, and
                            // in manual mode that raises ComboBoxAlarmMode_SelectedIndexChanged,
                            // which can replace the working sensors with fresh ones.
                            GetMasterThresholdSettings(ref isDurationChecked, ref maximumDuration, ref isMKTChecked, ref mktUpper, ref mktLower);
                        }
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }

            checkBoxEnableMKT.Checked = isMKTChecked;
            // One decimal in the current culture, for example 25.0 appears as "25.0" or "25,0";
            // GetAlarmHandlingTemperatureAndHumidity parses it back with the same culture.
            textBoxMinMKT.Text = mktLower.ToString("0.0", CultureInfo.CurrentCulture);
            labelMinMKTUnit.Text = ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            textBoxMaxMKT.Text = mktUpper.ToString("0.0", CultureInfo.CurrentCulture);
            labelMaxMKTUnit.Text = ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;

            checkBoxEnableDuration.Checked = isDurationChecked;

            string unit = string.Empty;
            string time = string.Empty;
            // The unit is applied through SelectedItem, and GetAlarmHandlingDuration accepts only
            // the three unit strings added in InitializeCombobox.
            ViewGlobals.CalcTimeAndUnitOfAllowedDuration(maximumDuration, out unit, out time);
            comboBoxMaxDurationUnit.SelectedItem = unit;
            textBoxMaxDuration.Text = time;

            // Must come after the Checked values above, since the enable rules read them.
            CheckBoxEnableTemperatureHumidity();
            CheckBoxEnableMKT();
            CheckBoxEnableDuration();
        }

        /// <summary>
        /// The master is the file whose PDF ID is the model's MasterIndex, not necessarily the one
        /// selected in the combo box.
        /// </summary>
        private void GetMasterThresholdSettings(ref bool isDurationChecked, ref TimeSpan maximumDuration, ref bool isMKTChecked, ref double mktUpper, ref double mktLower)
        {
            GetFileThresholdSettings(ref isDurationChecked, ref maximumDuration, ref isMKTChecked, ref mktUpper, ref mktLower, m_Model.MasterIndex);
        }

        /// <summary>
        /// Fills only the values the file defines; outputs the file leaves unset keep the caller's
        /// defaults.
        /// </summary>
        private void GetFileThresholdSettings(ref bool isDurationChecked, ref TimeSpan maximumDuration, ref bool isMKTChecked, ref double mktUpper, ref double mktLower, int pdfid)
        {
            IAlarmHandlingSensor tempSettings = m_Model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Temperature, pdfid);
            IAlarmHandlingSensor humSettings = m_Model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Humidity, pdfid);
            IAlarmHandling alarmHandling = m_Model.GetAlarmHandling(pdfid);

            if (alarmHandling != null && alarmHandling.AlarmOnTransitDuration.HasValue)
            {
                isDurationChecked = alarmHandling.AlarmOnTransitDuration.Value;
                // As in UpdateView(int), a true duration flag requires MaximumTransitDuration to
                // have a value.
                if (isDurationChecked) maximumDuration = alarmHandling.MaximumTransitDuration.Value;
            }

            if (tempSettings == null)
            {
                // A file without temperature settings is shown as a new Disabled sensor, which
                // unchecks the range box and selects position 3.
                tempSettings = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);
            }

            if (humSettings == null)
            {
                ShowSubControlThresholdRange(tempSettings);
            }
            else
            {
                // A file whose temperature mode is ZonesAverageInRange and which also has humidity
                // settings makes this overload throw InvalidOperationException.
                ShowSubControlThresholdRange(tempSettings, humSettings);
            }

            // A present MKT flag, even a false one, requires both MKT thresholds to have values.
            if (tempSettings.AlarmOnMKT.HasValue)
            {
                isMKTChecked = tempSettings.AlarmOnMKT.Value;
                mktUpper = tempSettings.MKTUpperThreshold.Value;
                mktLower = tempSettings.MKTLowerThreshold.Value;
            }
        }

        private void ComboBoxAlarmMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSubControlThresholdRange();      // soll aufgerufen werden auch wenn nichts geändert wurde!

            // In manual mode the position selects the required sensor modes: 0 gives temperature
            // AllZonesInRange with humidity Disabled, 1 gives both AllZonesInRange, 2 gives
            // temperature ZonesAverageInRange with humidity Disabled, and any other position
            // disables both. A sensor whose mode already matches is kept, so the values entered
            // for it survive.
            if (m_ThresholdModeUserSpecified == ThresholdModeEnum.UserSpecified)
            {
                switch (comboBoxAlarmMode.SelectedIndex)
                {
                    case 0:    // temperature
                        {
                            // Both working sensors must be non-null here, because their AlarmMode
                            // is read without a check.
                            if (m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmMode != AlarmModeEnum.AllZonesInRange) m_AlarmHandlingSensorUserSpecifiedTemperature = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.AllZonesInRange);
                            if (m_AlarmHandlingSensorUserSpecifiedHumidity.AlarmMode != AlarmModeEnum.Disabled) m_AlarmHandlingSensorUserSpecifiedHumidity = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);

                            // Loads the settings into the sub-control. Setting SelectedIndex to
                            // its current value again raises no further change event.
                            ShowSubControlThresholdRange(m_AlarmHandlingSensorUserSpecifiedTemperature);
                        }
                        break;

                    case 1:    // temperature and humidity
                        {
                            if (m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmMode != AlarmModeEnum.AllZonesInRange) m_AlarmHandlingSensorUserSpecifiedTemperature = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.AllZonesInRange);
                            if (m_AlarmHandlingSensorUserSpecifiedHumidity.AlarmMode != AlarmModeEnum.AllZonesInRange) m_AlarmHandlingSensorUserSpecifiedHumidity = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.AllZonesInRange);

                            ShowSubControlThresholdRange(m_AlarmHandlingSensorUserSpecifiedTemperature, m_AlarmHandlingSensorUserSpecifiedHumidity);
                        }
                        break;

                    case 2:    // average
                        {
                            if (m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmMode != AlarmModeEnum.ZonesAverageInRange) m_AlarmHandlingSensorUserSpecifiedTemperature = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.ZonesAverageInRange);
                            if (m_AlarmHandlingSensorUserSpecifiedHumidity.AlarmMode != AlarmModeEnum.Disabled) m_AlarmHandlingSensorUserSpecifiedHumidity = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);

                            ShowSubControlThresholdRange(m_AlarmHandlingSensorUserSpecifiedTemperature);
                        }
                        break;

                    default:    // not connected
                        {
                            if (m_AlarmHandlingSensorUserSpecifiedTemperature.AlarmMode != AlarmModeEnum.Disabled) m_AlarmHandlingSensorUserSpecifiedTemperature = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);
                            if (m_AlarmHandlingSensorUserSpecifiedHumidity.AlarmMode != AlarmModeEnum.Disabled) m_AlarmHandlingSensorUserSpecifiedHumidity = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);

                            ShowSubControlThresholdRange(m_AlarmHandlingSensorUserSpecifiedTemperature);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Decides visibility from the combo position alone and loads no values; position 3 and no
        /// selection (-1) hide all three sub-controls.
        /// </summary>
        private void ShowSubControlThresholdRange()
        {
            var index = this.comboBoxAlarmMode.SelectedIndex;

            switch (index)
            {
                case 0:
                    this.m_ThresholdRangeSingleTemperature.Visible = true;
                    this.m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                    this.m_ThresholdRangeMulti.Visible = false;
                    break;
                case 1:
                    this.m_ThresholdRangeSingleTemperature.Visible = false;
                    this.m_ThresholdRangeSingleTemperatureHumidity.Visible = true;
                    this.m_ThresholdRangeMulti.Visible = false;
                    break;
                case 2:
                    this.m_ThresholdRangeSingleTemperature.Visible = false;
                    this.m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                    this.m_ThresholdRangeMulti.Visible = true;
                    break;
                default:
                    this.m_ThresholdRangeSingleTemperature.Visible = false;
                    this.m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                    this.m_ThresholdRangeMulti.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// zeigt das jeweils verantwortliche Ladder an, das Temperatur oder Luftfeuchte auswerten kann,
        /// je nachdem welche Settings man übergibt
        /// </summary>
        /// <param name="tempSettings"></param>
        private void ShowSubControlThresholdRange(IAlarmHandlingSensor tempSettings)
        {
            // Setting CheckState can raise ClickBoxEnableTemperatureHumidity, and setting
            // SelectedIndex can raise ComboBoxAlarmMode_SelectedIndexChanged. Any mode other than
            // the two range modes, including Disabled, unchecks the box and selects position 3.
            switch (tempSettings.AlarmMode)
            {
                case AlarmModeEnum.AllZonesInRange:
                    checkBoxEnableTemperatureHumidity.CheckState = CheckState.Checked;
                    comboBoxAlarmMode.SelectedIndex = 0;

                    // Only the visible sub-control receives values; the hidden ones keep whatever
                    // they showed before.
                    m_ThresholdRangeSingleTemperature.ApplyThresholdSettingsToForm(tempSettings);
                    m_ThresholdRangeSingleTemperature.Visible = true;
                    m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                    m_ThresholdRangeMulti.Visible = false;
                    break;

                case AlarmModeEnum.ZonesAverageInRange:
                    checkBoxEnableTemperatureHumidity.CheckState = CheckState.Checked;
                    comboBoxAlarmMode.SelectedIndex = 2;

                    m_ThresholdRangeMulti.ApplyThresholdSettingsToForm(tempSettings);
                    m_ThresholdRangeSingleTemperature.Visible = false;
                    m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                    m_ThresholdRangeMulti.Visible = true;
                    break;

                default:
                    checkBoxEnableTemperatureHumidity.CheckState = CheckState.Unchecked;
                    comboBoxAlarmMode.SelectedIndex = 3;

                    m_ThresholdRangeSingleTemperature.Visible = false;
                    m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                    m_ThresholdRangeMulti.Visible = false;
                    break;
            }
        }

        private void ShowSubControlThresholdRange(IAlarmHandlingSensor tempSettings, IAlarmHandlingSensor humSettings)
        {
            // Humidity takes priority. Example: temperature Disabled with humidity AllZonesInRange
            // selects position 1; temperature AllZonesInRange with humidity Disabled selects
            // position 0; both Disabled select position 3.
            if (tempSettings.AlarmMode == AlarmModeEnum.ZonesAverageInRange)
                throw new InvalidOperationException("Can't combine zones and humidity settings");

            if (humSettings.AlarmMode == AlarmModeEnum.AllZonesInRange)
            {
                checkBoxEnableTemperatureHumidity.CheckState = CheckState.Checked;
                comboBoxAlarmMode.SelectedIndex = 1;

                m_ThresholdRangeSingleTemperatureHumidity.ApplyThresholdSettingsToForm(tempSettings, humSettings);
                m_ThresholdRangeSingleTemperatureHumidity.Visible = true;
                m_ThresholdRangeSingleTemperature.Visible = false;
                m_ThresholdRangeMulti.Visible = false;
            }
            else if (tempSettings.AlarmMode == AlarmModeEnum.AllZonesInRange)
            {
                checkBoxEnableTemperatureHumidity.CheckState = CheckState.Checked;
                comboBoxAlarmMode.SelectedIndex = 0;

                m_ThresholdRangeSingleTemperature.ApplyThresholdSettingsToForm(tempSettings);

                m_ThresholdRangeSingleTemperature.Visible = true;
                m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                m_ThresholdRangeMulti.Visible = false;
            }
            else
            {
                checkBoxEnableTemperatureHumidity.CheckState = CheckState.Unchecked;
                comboBoxAlarmMode.SelectedIndex = 3;

                m_ThresholdRangeSingleTemperature.Visible = false;
                m_ThresholdRangeSingleTemperatureHumidity.Visible = false;
                m_ThresholdRangeMulti.Visible = false;
            }
        }

        private void MasterIndexBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In manual mode the combo box is disabled and file selection is ignored.
            if (m_ThresholdModeUserSpecified == ThresholdModeEnum.UserSpecified) return;

            // The item text is the four-digit ID, so "0012" gives the PDF ID 12.
            int pdfid = Convert.ToInt32(comboBoxMasterIndex.SelectedItem);

            m_AlarmHandlingUserSpecified = m_Model.GetAlarmHandling(pdfid);

            UpdateView(pdfid);

            // Stored after the redraw. UpdateView(int) uses only the ID passed to it, and later
            // calls such as SetMaster read this field.
            m_SelectedIndex = pdfid;
        }

        private void MasterIndexBox_MouseHover(object sender, EventArgs e)
        {
            // Shows the file name that belongs to the selected PDF ID; nothing is shown when no
            // item is selected.
            var toolTip = new ToolTip();
            var comboBox = (ComboBox)sender;

            if (comboBox.SelectedItem != null)
            {
                string fileName = m_Model.GetFileNameOfPDF(Convert.ToInt32(comboBox.SelectedItem.ToString()));

                toolTip.SetToolTip(comboBoxMasterIndex, fileName);
            }
        }

        /// <summary>
        /// Returns false when a sub-control rejects its input or the MKT text is invalid. The out
        /// values are still set in every case, with temperature never null on return so long as the
        /// sub-control's out values are not null.
        /// </summary>
        private bool GetAlarmHandlingTemperatureAndHumidity(
                out IAlarmHandlingSensorUserSpecified alarmHandlingTemperatureUserSpec,
                out IAlarmHandlingSensorUserSpecified alarmHandlingHumidityUserSpec)
        {
            alarmHandlingTemperatureUserSpec = null;
            alarmHandlingHumidityUserSpec = null;

            bool isValid = true;

            if (checkBoxEnableTemperatureHumidity.Checked && (comboBoxAlarmMode.SelectedIndex != 3) && (comboBoxAlarmMode.SelectedIndex != -1))
            {
                if (comboBoxAlarmMode.SelectedIndex == 0)
                {
                    alarmHandlingHumidityUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);
                    alarmHandlingTemperatureUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.AllZonesInRange);

                    // An out parameter must be assigned by the called method, so the objects
                    // created just above are always replaced by the sub-control's results.
                    isValid &= m_ThresholdRangeSingleTemperature.ApplyThresholdSettingsFromForm(out alarmHandlingTemperatureUserSpec);
                }
                else if (comboBoxAlarmMode.SelectedIndex == 1)
                {
                    alarmHandlingTemperatureUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.AllZonesInRange);
                    alarmHandlingHumidityUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.AllZonesInRange);

                    isValid &= m_ThresholdRangeSingleTemperatureHumidity.ApplyThresholdSettingsFromForm(out alarmHandlingTemperatureUserSpec, out alarmHandlingHumidityUserSpec);
                }
                else if (comboBoxAlarmMode.SelectedIndex == 2)
                {
                    alarmHandlingHumidityUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);
                    alarmHandlingTemperatureUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.ZonesAverageInRange);

                    isValid &= m_ThresholdRangeMulti.ApplyThresholdSettingsFromForm(out alarmHandlingTemperatureUserSpec);
                }
            }
            else
            {
                // An unchecked box, position 3 or no selection sends both sensors as Disabled,
                // which removes the ranges on save.
                alarmHandlingHumidityUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);
                alarmHandlingTemperatureUserSpec = m_Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Disabled);
            }


            // MKT is stored on the temperature object only, whatever alarm mode is chosen.
            alarmHandlingTemperatureUserSpec.AlarmOnMKT = checkBoxEnableMKT.Checked;

            if (alarmHandlingTemperatureUserSpec.AlarmOnMKT.Value)
            {
                try
                {
                    // Both limits are rounded to one decimal with midpoints away from zero, for
                    // example 2.25 becomes 2.3 and -2.25 becomes -2.3.
                    double MKTLower = Math.Round(double.Parse(textBoxMinMKT.Text, CultureInfo.CurrentCulture), 1, MidpointRounding.AwayFromZero);
                    double MKTUpper = Math.Round(double.Parse(textBoxMaxMKT.Text, CultureInfo.CurrentCulture), 1, MidpointRounding.AwayFromZero);

                    // The lower limit must be strictly below the upper one after rounding: 20.04
                    // and 20.0 both become 20.0 and are rejected. The limits are still written,
                    // but the method returns false.
                    if (MKTLower >= MKTUpper)
                    {
                        MessageBox.Show(ResourceApplication.DialogMinMktLowerMaxMkt, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isValid = false;
                    }

                    alarmHandlingTemperatureUserSpec.MKTLowerThreshold = MKTLower;
                    alarmHandlingTemperatureUserSpec.MKTUpperThreshold = MKTUpper;
                }
                catch (Exception e)
                {
                    // Any parse error shows the dialog, logs the exception and leaves both MKT
                    // thresholds unset.
                    MessageBox.Show(ResourceApplication.DialogThresholdRangeInvalidValue, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorHandler.LogInternalError(e);
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Builds a new alarm handling object holding only the duration flag and length; it returns
        /// false only when the duration text or its unit cannot be read.
        /// </summary>
        private bool GetAlarmHandlingDuration(out IAlarmHandlingUserSpecified alarmHandlingUserSpecified)
        {
            alarmHandlingUserSpecified = m_Controller.CreateNewIAlarmHandlingUserSpecified();

            alarmHandlingUserSpecified.AlarmOnTransitDuration = checkBoxEnableDuration.Checked;

            if (alarmHandlingUserSpecified.AlarmOnTransitDuration != null && alarmHandlingUserSpecified.AlarmOnTransitDuration.Value)
            {
                try
                {
                    double maximumTransitDuration = double.Parse(textBoxMaxDuration.Text, CultureInfo.CurrentCulture);
                    // Default rounding is to even, so 1.25 becomes 1.2; with hours as the unit,
                    // 1.5 becomes 90 minutes.
                    maximumTransitDuration = Math.Round(maximumTransitDuration, 1);

                    // With no unit selected, SelectedItem is null and ToString throws; the catch
                    // below turns that into the invalid-value dialog.
                    var mode = comboBoxMaxDurationUnit.SelectedItem.ToString();

                    TimeSpan timeSpan;
                    if (mode == ResourceMenu.UnitTimeMinutes)
                    {
                        timeSpan = TimeSpan.FromMinutes(maximumTransitDuration);
                    }
                    else if (mode == ResourceMenu.UnitTimeHours)
                    {
                        timeSpan = TimeSpan.FromHours(maximumTransitDuration);
                    }
                    else if (mode == ResourceMenu.UnitTimeDays)
                    {
                        timeSpan = TimeSpan.FromDays(maximumTransitDuration);
                    }
                    else
                    {
                        throw new InvalidOperationException("Unspecified if case");
                    }

                    alarmHandlingUserSpecified.MaximumTransitDuration = timeSpan;
                }
                catch (Exception e)
                {
                    MessageBox.Show(ResourceApplication.DialogThresholdRangeInvalidValue, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorHandler.LogInternalError(e);
                    return false;
                }
            }

            return true;
        }
        #endregion
        #region Data Handling

        public bool SaveDataToModel()
        {
            bool isSaved = true;

            // In manual mode both readers run before anything is sent, so both can show their
            // error dialogs in one save.
            if (m_ThresholdModeUserSpecified == ThresholdModeEnum.UserSpecified)
            {
                IAlarmHandlingSensorUserSpecified alarmHandlingTemperatureUserSpec, alarmHandlingHumiditySpec;
                IAlarmHandlingUserSpecified alarmHandlingUserSpecified;

                bool isThresholdValid = GetAlarmHandlingTemperatureAndHumidity(out alarmHandlingTemperatureUserSpec, out alarmHandlingHumiditySpec);
                bool isDurationValid = GetAlarmHandlingDuration(out alarmHandlingUserSpecified);

                // Invalid ranges or MKT limits stop the whole manual save. Invalid duration input
                // still saves the mode and sensors but withholds the duration and returns false.
                if (isThresholdValid)
                {
                    m_Controller.SetThresholdMode(m_ThresholdModeUserSpecified);

                    if (alarmHandlingTemperatureUserSpec != null) m_Controller.SetThresholdSettingsTemperature(alarmHandlingTemperatureUserSpec);
                    if (alarmHandlingHumiditySpec != null) m_Controller.SetThresholdSettingsHumidity(alarmHandlingHumiditySpec);

                    if (isDurationValid)
                    {
                        m_Controller.SetThresholdSettingsDuration(alarmHandlingUserSpecified);
                    }
                    else
                    {
                        isSaved = false;
                    }
                }
                else
                {
                    isSaved = false;
                }

                // Reloads the working settings. Once the model is in UserSpecified mode this takes
                // the saved user values instead of a file's values.
                RetrieveThresholdFromFileAsCurrentUserThreshold(m_SelectedIndex);
            }
            else
            {
                // In file mode the save writes only the shown master ID and the mode, and it
                // always returns true.
                m_Controller.SetMaster(m_SelectedIndex);

                m_Controller.SetThresholdMode(m_ThresholdModeUserSpecified);
            }

            return isSaved;
        }

        /// <summary>
        /// Suppresses the handling of model changes while all report views save their data
        /// </summary>
        public void BeginSaveAllViewReportData()
        {
            m_DoRequestAllViewReportData = true;
        }

        /// <summary>
        /// Changes skipped while the flag was set are not replayed; the working settings stay as
        /// they are until the next threshold notification.
        /// </summary>
        public void EndSaveAllViewReportData()
        {
            m_DoRequestAllViewReportData = false;
        }

        #endregion

        #region WinFormsDesigner

        /// <summary>
        /// Builds the layout, with texts and positions taken from the resources. The alarm-mode
        /// combo box gets four entries whose positions 0 to 3 are the ones the handlers map to
        /// modes. The master combo box's two handlers are attached here, before the constructor
        /// attaches any of its own.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ViewReportThreshold));
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEnableTemperatureHumidity = new System.Windows.Forms.CheckBox();
            this.comboBoxAlarmMode = new System.Windows.Forms.ComboBox();
            this.labelAlarmMode = new System.Windows.Forms.Label();
            this.panelThresholdModeDetails = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonThresholdsManual = new System.Windows.Forms.RadioButton();
            this.radioButtonThresholdsMaster = new System.Windows.Forms.RadioButton();
            this.comboBoxMasterIndex = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEnableMKT = new System.Windows.Forms.CheckBox();
            this.labelMaxMKTUnit = new System.Windows.Forms.Label();
            this.labelMaxMKT = new System.Windows.Forms.Label();
            this.labelMinMKT = new System.Windows.Forms.Label();
            this.textBoxMaxMKT = new System.Windows.Forms.TextBox();
            this.textBoxMinMKT = new System.Windows.Forms.TextBox();
            this.labelMinMKTUnit = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEnableDuration = new System.Windows.Forms.CheckBox();
            this.comboBoxMaxDurationUnit = new System.Windows.Forms.ComboBox();
            this.labelMaxDuration = new System.Windows.Forms.Label();
            this.textBoxMaxDuration = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelDummyForScrollBar = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Name = "label1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkBoxEnableTemperatureHumidity, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxAlarmMode, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelAlarmMode, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelThresholdModeDetails, 0, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkBoxEnableTemperatureHumidity
            // 
            resources.ApplyResources(this.checkBoxEnableTemperatureHumidity, "checkBoxEnableTemperatureHumidity");
            this.checkBoxEnableTemperatureHumidity.Name = "checkBoxEnableTemperatureHumidity";
            this.checkBoxEnableTemperatureHumidity.UseVisualStyleBackColor = true;
            // 
            // comboBoxAlarmMode
            // 
            this.comboBoxAlarmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmMode.FormattingEnabled = true;
            this.comboBoxAlarmMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxAlarmMode.Items"),
            resources.GetString("comboBoxAlarmMode.Items1"),
            resources.GetString("comboBoxAlarmMode.Items2"),
            resources.GetString("comboBoxAlarmMode.Items3")});
            resources.ApplyResources(this.comboBoxAlarmMode, "comboBoxAlarmMode");
            this.comboBoxAlarmMode.Name = "comboBoxAlarmMode";
            // 
            // labelAlarmMode
            // 
            resources.ApplyResources(this.labelAlarmMode, "labelAlarmMode");
            this.labelAlarmMode.Name = "labelAlarmMode";
            // 
            // panelThresholdModeDetails
            // 
            resources.ApplyResources(this.panelThresholdModeDetails, "panelThresholdModeDetails");
            this.panelThresholdModeDetails.Name = "panelThresholdModeDetails";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.radioButtonThresholdsManual);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonThresholdsMaster);
            this.flowLayoutPanel1.Controls.Add(this.comboBoxMasterIndex);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // radioButtonThresholdsManual
            // 
            resources.ApplyResources(this.radioButtonThresholdsManual, "radioButtonThresholdsManual");
            this.radioButtonThresholdsManual.Name = "radioButtonThresholdsManual";
            this.radioButtonThresholdsManual.TabStop = true;
            this.radioButtonThresholdsManual.UseVisualStyleBackColor = true;
            // 
            // radioButtonThresholdsMaster
            // 
            resources.ApplyResources(this.radioButtonThresholdsMaster, "radioButtonThresholdsMaster");
            this.radioButtonThresholdsMaster.Name = "radioButtonThresholdsMaster";
            this.radioButtonThresholdsMaster.TabStop = true;
            this.radioButtonThresholdsMaster.UseVisualStyleBackColor = true;
            // 
            // comboBoxMasterIndex
            // 
            this.comboBoxMasterIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMasterIndex.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMasterIndex, "comboBoxMasterIndex");
            this.comboBoxMasterIndex.Name = "comboBoxMasterIndex";
            this.comboBoxMasterIndex.SelectedIndexChanged += MasterIndexBox_SelectedIndexChanged;
            this.comboBoxMasterIndex.MouseHover += MasterIndexBox_MouseHover;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.checkBoxEnableMKT, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelMaxMKTUnit, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelMaxMKT, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelMinMKT, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.textBoxMaxMKT, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.textBoxMinMKT, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelMinMKTUnit, 1, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // checkBoxEnableMKT
            // 
            resources.ApplyResources(this.checkBoxEnableMKT, "checkBoxEnableMKT");
            this.checkBoxEnableMKT.Name = "checkBoxEnableMKT";
            this.checkBoxEnableMKT.UseVisualStyleBackColor = true;
            // 
            // labelMaxMKTUnit
            // 
            resources.ApplyResources(this.labelMaxMKTUnit, "labelMaxMKTUnit");
            this.labelMaxMKTUnit.Name = "labelMaxMKTUnit";
            // 
            // labelMaxMKT
            // 
            resources.ApplyResources(this.labelMaxMKT, "labelMaxMKT");
            this.labelMaxMKT.Name = "labelMaxMKT";
            // 
            // labelMinMKT
            // 
            resources.ApplyResources(this.labelMinMKT, "labelMinMKT");
            this.labelMinMKT.Name = "labelMinMKT";
            // 
            // textBoxMaxMKT
            // 
            resources.ApplyResources(this.textBoxMaxMKT, "textBoxMaxMKT");
            this.textBoxMaxMKT.Name = "textBoxMaxMKT";
            // 
            // textBoxMinMKT
            // 
            resources.ApplyResources(this.textBoxMinMKT, "textBoxMinMKT");
            this.textBoxMinMKT.Name = "textBoxMinMKT";
            // 
            // labelMinMKTUnit
            // 
            resources.ApplyResources(this.labelMinMKTUnit, "labelMinMKTUnit");
            this.labelMinMKTUnit.Name = "labelMinMKTUnit";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.checkBoxEnableDuration, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.comboBoxMaxDurationUnit, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelMaxDuration, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.textBoxMaxDuration, 0, 2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // checkBoxEnableDuration
            // 
            resources.ApplyResources(this.checkBoxEnableDuration, "checkBoxEnableDuration");
            this.checkBoxEnableDuration.Name = "checkBoxEnableDuration";
            this.checkBoxEnableDuration.UseVisualStyleBackColor = true;
            // 
            // comboBoxMaxDurationUnit
            // 
            this.comboBoxMaxDurationUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxDurationUnit.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMaxDurationUnit, "comboBoxMaxDurationUnit");
            this.comboBoxMaxDurationUnit.Name = "comboBoxMaxDurationUnit";
            // 
            // labelMaxDuration
            // 
            resources.ApplyResources(this.labelMaxDuration, "labelMaxDuration");
            this.labelMaxDuration.Name = "labelMaxDuration";
            // 
            // textBoxMaxDuration
            // 
            resources.ApplyResources(this.textBoxMaxDuration, "textBoxMaxDuration");
            this.textBoxMaxDuration.Name = "textBoxMaxDuration";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label4.Name = "label4";
            // 
            // labelDummyForScrollBar
            // 
            resources.ApplyResources(this.labelDummyForScrollBar, "labelDummyForScrollBar");
            this.labelDummyForScrollBar.Name = "labelDummyForScrollBar";
            // 
            // ViewReportThreshold
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.labelDummyForScrollBar);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "ViewReportThreshold";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxEnableTemperatureHumidity;
        /// <summary>
        /// Its selected position, not its text, drives all mode logic: 0, 1 and 2 select a range
        /// sub-control, and 3 or -1 select none.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAlarmMode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonThresholdsManual;
        private System.Windows.Forms.RadioButton radioButtonThresholdsMaster;
        private System.Windows.Forms.Label labelAlarmMode;
        private System.Windows.Forms.Panel panelThresholdModeDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelDummyForScrollBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox checkBoxEnableMKT;
        private System.Windows.Forms.Label labelMaxMKTUnit;
        private System.Windows.Forms.Label labelMaxMKT;
        private System.Windows.Forms.Label labelMinMKT;
        private System.Windows.Forms.TextBox textBoxMaxMKT;
        private System.Windows.Forms.TextBox textBoxMinMKT;
        private System.Windows.Forms.Label labelMinMKTUnit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox checkBoxEnableDuration;
        private System.Windows.Forms.ComboBox comboBoxMaxDurationUnit;
        private System.Windows.Forms.Label labelMaxDuration;
        private System.Windows.Forms.TextBox textBoxMaxDuration;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds PDF IDs as four-digit strings; handlers turn the selected text back into the
        /// numeric ID.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxMasterIndex;
        private System.Windows.Forms.Label label1;


        #endregion

    }
}
