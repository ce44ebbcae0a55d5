/*
 * Presents a modal dialog for editing alarm thresholds. The user picks either manual thresholds or
 * a master entry from a list of four-digit IDs. The dialog covers temperature/humidity alarm
 * ranges, MKT limits and a maximum transit duration. The constructor caches alarm-handling objects
 * from the controller, hosts three threshold sub-panels and loads the form. The pending mode lives
 * in m_thresholdModeTmp and reaches the controller only on OK. After each load,
 * SetManualConnectedComboBoxEnabling, SetMKTEnabling and SetDurationEnabling re-derive which
 * controls are usable. OK reads the form back through GetFieldsFromMKTForm and
 * GetDurationFromForm, pushes the results through the controller, and closes only when every check
 * passed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FENRETOR.Viewer.Common;
using System.Collections.Generic;
using Infragistics.Win;
using ToolTip = System.Windows.Forms.ToolTip;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// ComboBoxAlarmMode's selected index serves as a mode code throughout the class: 0 is single
    /// temperature, 1 is single temperature with humidity, 2 is multi (zones) and 3 is no alarm.
    /// SetManualMode writes these codes, and GetFieldsFromMKTForm and
    /// OnComboBoxAlarmModeSelectedValueChanged read them back.
    /// </summary>
    public class DialogThresholdRange : Form
    {
        #region fields

        /// <summary>
        /// Read side: thresholds, master IDs, file names and the committed ThresholdMode and
        /// MasterIndex all come from here.
        /// </summary>
        private IModel m_model;
        /// <summary>
        /// Write side, and the factory for new or copied alarm-handling objects; every change
        /// leaves the dialog through this controller.
        /// </summary>
        private IController m_controller;

        /// <summary>
        /// Only one of these three sub-panels is visible at a time: this one for code 0, the
        /// humidity panel for code 1, the multi panel for code 2, and none for code 3.
        /// </summary>
        private ThresholdRangeSingle m_thresholdRangeSingle;
        private ThresholdRangeSingleWithHumidity m_thresholdRangeSingleWithHumidity;
        private ThresholdRangeMulti m_thresholdRangeMulti;

        /// <summary>
        /// Working set edited in manual mode, filled either from the controller's copies of the
        /// user-specified handling or from the model for a master index.
        /// OnComboBoxAlarmModeSelectedValueChanged reads the AlarmMode of the two sensor fields, so
        /// it expects both to be filled.
        /// </summary>
        private IAlarmHandling m_AlarmHandling;
        private IAlarmHandlingSensor m_AlarmHandlingTemperature;
        private IAlarmHandlingSensor m_AlarmHandlingHumidity;
        /// <summary>
        /// Mode chosen in the dialog but not yet committed; OnButtonOkClicked passes it to
        /// SetThresholdMode.
        /// </summary>
        private ThresholdModeEnum m_thresholdModeTmp;
        /// <summary>
        /// Starts at 0 and is updated only by OnComboBoxMasterIndexChanged while the pending mode
        /// is not manual. GetAlarmHanlingMasterTemperatureHumidity treats 0 as "no master chosen".
        /// </summary>
        private int m_masterIndex;

        #endregion
        
        #region ctor
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="model">The Model Device</param>
        /// <param name="controller">The Controller</param>
        public DialogThresholdRange(IModel model,
                                    IController controller)
        {
            this.m_model = model;
            this.m_controller = controller;

            // Must run before ApplyThresholdSettingsToForm, because the manual branch there reads
            // the three cached handling fields.
            this.GetUserSpecifiedHandling();

            // Created before InitializeComponent but added to FlowLayoutPanelThresholdModeDetails
            // only afterwards, since that panel exists only once the designer code has run.
            this.m_thresholdRangeSingle = new ThresholdRangeSingle(controller, model);
            this.m_thresholdRangeSingleWithHumidity = new ThresholdRangeSingleWithHumidity(controller, model);
            this.m_thresholdRangeMulti = new ThresholdRangeMulti(model, controller);

            this.InitializeComponent();
            // The unit items must exist before ApplyThresholdSettingsToForm sets SelectedItem to a
            // unit string; otherwise no unit can be selected.
            this.InitialiseMaxDurationComboBox();
            
            this.FlowLayoutPanelThresholdModeDetails.Controls.Add(this.m_thresholdRangeSingle);
            this.FlowLayoutPanelThresholdModeDetails.Controls.Add(this.m_thresholdRangeSingleWithHumidity);
            this.FlowLayoutPanelThresholdModeDetails.Controls.Add(this.m_thresholdRangeMulti);

            // Seeds the pending mode from the committed one, so the form opens showing the
            // device's current choice.
            this.m_thresholdModeTmp = model.ThresholdMode;
            // The radio-button handlers are attached only below, so setting Checked during this
            // first load does not run RadioButton_CheckedChanged. ComboBoxAlarmMode's
            // SelectedIndexChanged is already wired in InitializeComponent, so index changes made
            // while loading do raise it.
            this.ApplyThresholdSettingsToForm();

            // Attached after the first load, so the CheckState values set while loading cannot
            // force the alarm mode to code 3 at this stage.
            this.CheckBoxTemperatureHumidity.CheckedChanged += new EventHandler(this.CheckBoxTemperatureHumidity_CheckedChanged);

            this.RadioButtonThresholdsManual.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            this.RadioButtonThresholdsMaster.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            this.CheckBoxEnableMKT.CheckedChanged += new EventHandler(this.CheckBoxEnableMKT_CheckedChanged);
            this.SetMKTEnabling();
            
            this.CheckBoxEnableDuration.CheckedChanged += new EventHandler(this.CheckBoxEnableDuration_CheckedChanged);
            this.SetDurationEnabling();
            // Runs last. Selecting the model's MasterIndex in the list raises
            // OnComboBoxMasterIndexChanged, which in master mode reloads the form for that ID and
            // stores it in m_masterIndex.
            this.InitializeMKTComboBoxPDF();
            
        }
        #endregion
        #region Event handling

        /// <summary>
        /// Switches between manual and master threshold mode.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Empty args</param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A switch raises CheckedChanged on both radio buttons (one turning off, one turning
            // on). Acting only for the checked sender makes the work run once per switch.
            if (((RadioButton)sender).Checked)
            {                
                // Manual radioButton
                if ((RadioButton)sender == this.RadioButtonThresholdsManual)
                {
                    // Sends the last master index to the controller at once, before OK. It then
                    // loads that master's handling into the cache so manual editing starts from
                    // it; otherwise the cache falls back to the user-specified copies.
                    this.m_controller.SetMaster(this.m_masterIndex);
                    this.GetAlarmHanlingMasterTemperatureHumidity(this.m_masterIndex);
                    this.m_thresholdModeTmp = ThresholdModeEnum.Manual;
                    this.ApplyThresholdSettingsToForm(this.m_masterIndex);
                }
                // Master radioButton
                else
                {
                    this.m_thresholdModeTmp = ThresholdModeEnum.Master;
                    // Leaving manual mode discards any manual edits held in the cache by reloading
                    // the user-specified copies.
                    this.GetUserSpecifiedHandling();
                    this.ApplyThresholdSettingsToForm();
                }

                // Rebuilds the master ID list and reselects the model's MasterIndex; in master
                // mode that selection reloads the form for that ID.
                this.InitializeMKTComboBoxPDF();
            }
        }

        /// <summary>
        /// Takes master values only when the committed model mode, not the pending one, is Master
        /// and m_masterIndex is nonzero. Both callers pass m_masterIndex itself. If the model has
        /// no humidity sensor for that index, the humidity field keeps its previous object.
        /// </summary>
        private void GetAlarmHanlingMasterTemperatureHumidity(int masterIndex)
        {
            ThresholdModeEnum thresholdMode = this.m_model.ThresholdMode;

            if(thresholdMode == ThresholdModeEnum.Master)
            {
                if(this.m_masterIndex != 0)
                {
                    this.m_AlarmHandling = this.m_model.GetAlarmHandling(masterIndex);
                    this.m_AlarmHandlingTemperature = 
                            this.m_model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Temperature, masterIndex);

                    if (this.m_model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Humidity, masterIndex) != null)
                    {
                        this.m_AlarmHandlingHumidity = 
                                this.m_model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Humidity, masterIndex);
                    }
                    return;
                }
            }

            //set UserSpecifiedHandling
            this.GetUserSpecifiedHandling();
        }

        /// <summary>
        /// Replaces all three cached objects with the controller's CopyDeep results for the model's
        /// user-specified handling. The form therefore edits those results rather than the model's
        /// own objects.
        /// </summary>
        private void GetUserSpecifiedHandling()
        {
            this.m_AlarmHandling = this.m_controller.AlarmHandlingUserSpecifiedCopyDeep(this.m_model.UserSpecifiedAlarmHandling);
            this.m_AlarmHandlingTemperature = this.m_controller.AlarmHandlingSensorUserSpecifiedCopyDeep(this.m_model.UserSpecifiedTempThreshold);
            this.m_AlarmHandlingHumidity = this.m_controller.AlarmHandlingSensorUserSpecifiedCopyDeep(this.m_model.UserSpecifiedHumidityThreshold);
        }
        
        private void CheckBoxEnableMKT_CheckedChanged(object sender, EventArgs e)
        {
            this.SetMKTEnabling();
        }

        /// <summary>
        /// The MKT checkbox can be used only in manual mode. The MKT fields are enabled only when
        /// the mode is manual and the box is checked. In master mode the checkbox keeps its Checked
        /// value but is greyed out.
        /// </summary>
        private void SetMKTEnabling()
        {
            bool enable = false;

            if (this.m_thresholdModeTmp == ThresholdModeEnum.Manual)
            {
                this.CheckBoxEnableMKT.Enabled = true;

                if (this.CheckBoxEnableMKT.Checked)
                {
                    enable = true;
                }
            }
            else
            {
                this.CheckBoxEnableMKT.Enabled = false;
            }

            this.LabelMinMKT.Enabled = enable;
            this.LabelMaxMKT.Enabled = enable;
            this.TextBoxMinMKT.Enabled = enable;
            this.LabelMinMKTUnit.Enabled = enable;
            this.TextBoxMaxMKT.Enabled = enable;
            this.LabelMaxMKTUnit.Enabled = enable;
        }

        private void CheckBoxEnableDuration_CheckedChanged(object sender, EventArgs e)
        {
            this.SetDurationEnabling();
        }

        /// <summary>
        /// Applies the same rule to the transit-duration controls: usable only in manual mode, and
        /// only when the box is checked.
        /// </summary>
        private void SetDurationEnabling()
        {
            bool enable = false;

            if (this.m_thresholdModeTmp == ThresholdModeEnum.Manual)
            {
                this.CheckBoxEnableDuration.Enabled = true;

                if (this.CheckBoxEnableDuration.Checked == true)
                {
                    enable = true;
                }
            }
            else
            {
                this.CheckBoxEnableDuration.Enabled = false;
            }

            this.LabelMaxDuration.Enabled = enable;
            this.TextBoxMaxDuration.Enabled = enable;
            this.ComboBoxMaxDurationUnit.Enabled = enable;
        }

        /// <summary>
        /// Determines whether the CheckBoxTemperatureHumidity should be active or exclusive to ManualSettings.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Empty args</param>
        private void CheckBoxTemperatureHumidity_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking forces code 3 (no alarm). That change raises
            // OnComboBoxAlarmModeSelectedValueChanged, which in manual mode resets both cached
            // sensors to None. Re-checking does not restore the earlier code; the combo stays at 3
            // until the user picks a mode.
            bool check = this.CheckBoxTemperatureHumidity.Checked;

            if (!check)
            {  
                this.ComboBoxAlarmMode.SelectedIndex = 3;
            }
            
            this.SetManualConnectedComboBoxEnabling();
        }

        /// <summary>
        /// In manual mode the mode combo and the detail panel follow the checkbox. In master mode,
        /// and for any other value, all four controls are disabled whatever the checkbox shows.
        /// </summary>
        private void SetManualConnectedComboBoxEnabling()
        {
            switch(this.m_thresholdModeTmp)
            {
                case ThresholdModeEnum.Manual:
                    this.CheckBoxTemperatureHumidity.Enabled = true;
                    if (this.CheckBoxTemperatureHumidity.Checked)
                    {
                        this.LabelAlarmMode.Enabled = true;
                        this.ComboBoxAlarmMode.Enabled = true;
                        this.FlowLayoutPanelThresholdModeDetails.Enabled = true;
                    }
                    else
                    {
                        this.LabelAlarmMode.Enabled = false;
                        this.ComboBoxAlarmMode.Enabled = false;
                        this.FlowLayoutPanelThresholdModeDetails.Enabled = false;
                    }
                    break;
                case ThresholdModeEnum.Master:
                default:
                    this.CheckBoxTemperatureHumidity.Enabled = false;
                    this.LabelAlarmMode.Enabled = false;
                    this.ComboBoxAlarmMode.Enabled = false;
                    this.FlowLayoutPanelThresholdModeDetails.Enabled = false;

                    break;
            }
        }

        private void ApplyThresholdSettingsToForm()
        {
            // Uses the model's committed MasterIndex; the overload below lets callers pass another
            // index.
            this.ApplyThresholdSettingsToForm(this.m_model.MasterIndex);
        }

        /// <summary>
        /// The locals start as "off" and zero and are filled per mode, then copied into the MKT and
        /// duration controls. In master mode everything comes from the model at masterIndex. In
        /// manual mode the cache is preferred. loadFromModel stays true only if the cache yielded
        /// nothing: no duration flag, temperature not Multi, no humidity or both sensors None, and
        /// MKT not on. Example: cached temperature Single with humidity None shows code 0 and skips
        /// the model; with both None, no duration and MKT off, the model's values are loaded
        /// instead.
        /// </summary>
        private void ApplyThresholdSettingsToForm(int masterIndex)
        {
            bool alarmOnTransitDuration = false;
            TimeSpan maximumTransitDuration = TimeSpan.Zero;
            bool alarmOnMKT = false;
            double mktUpperThreshold = 0d;
            double mktLowerThreshold = 0d;

            switch (this.m_thresholdModeTmp)
            {
                case ThresholdModeEnum.Master:
                    this.RadioButtonThresholdsMaster.Checked = true;
                    this.ComboBoxMasterIndex.Enabled = true;
                    this.SetFields(ref alarmOnTransitDuration,
                                   ref maximumTransitDuration,
                                   ref alarmOnMKT,
                                   ref mktUpperThreshold,
                                   ref mktLowerThreshold,
                                   masterIndex);
                    break;
                case ThresholdModeEnum.Manual:
                    this.RadioButtonThresholdsManual.Checked = true;
                    this.ComboBoxMasterIndex.Enabled = false;

                    bool loadFromModel = true;

                    if (this.m_AlarmHandling != null)
                    {
                        if (this.m_AlarmHandling.AlarmOnTransitDuration.HasValue)
                        {
                            alarmOnTransitDuration = this.m_AlarmHandling.AlarmOnTransitDuration.Value;

                            if (alarmOnTransitDuration)
                            {
                                // MaximumTransitDuration is read only when the flag is true, so a
                                // cached object whose flag is false needs no duration value.
                                maximumTransitDuration = this.m_AlarmHandling.MaximumTransitDuration.Value;
                            }

                            loadFromModel = false;
                        }
                    }

                    if (this.m_AlarmHandlingTemperature != null)
                    {
                        // Multi temperature goes to the one-argument SetManualMode, because the
                        // two-argument overload throws for Multi.
                        if (this.m_AlarmHandlingTemperature.AlarmMode == AlarmModeEnum.Multi)
                        {
                            this.SetManualMode(this.m_AlarmHandlingTemperature);
                            loadFromModel = false;
                        }
                        else if (this.m_AlarmHandlingHumidity != null)
                        {
                            this.SetManualMode(this.m_AlarmHandlingTemperature, this.m_AlarmHandlingHumidity);

                            if ((this.m_AlarmHandlingTemperature.AlarmMode != AlarmModeEnum.None)
                                    || (this.m_AlarmHandlingHumidity.AlarmMode != AlarmModeEnum.None))
                            {
                                loadFromModel = false;
                            }
                        }

                        // MKT limits are taken from the cache only when the flag is true; a false
                        // flag leaves zeros and does not stop the model fallback.
                        if (this.m_AlarmHandlingTemperature.AlarmOnMKT.HasValue)
                        {
                            if (this.m_AlarmHandlingTemperature.AlarmOnMKT.Value)
                            {
                                alarmOnMKT = this.m_AlarmHandlingTemperature.AlarmOnMKT.Value;
                                mktUpperThreshold = this.m_AlarmHandlingTemperature.MKTUpperThreshold.Value;
                                mktLowerThreshold = this.m_AlarmHandlingTemperature.MKTLowerThreshold.Value;
                                loadFromModel = false;
                            }
                        }
                    }

                    // This fallback reads the model at its own MasterIndex through the
                    // five-argument overload, not at the masterIndex passed in.
                    if (loadFromModel)
                    {
                        this.SetFields(ref alarmOnTransitDuration,
                                       ref maximumTransitDuration,
                                       ref alarmOnMKT,
                                       ref mktUpperThreshold,
                                       ref mktLowerThreshold);
                    }
                    break;
                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }

            this.CheckBoxEnableMKT.Checked = alarmOnMKT;
            // Formatted in the current culture with one decimal (20 becomes "20.0", or "20,0"
            // where the comma is the decimal mark), matching the culture GetFieldsFromMKTForm
            // parses with.
            this.TextBoxMinMKT.Text = mktLowerThreshold.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);
            this.LabelMinMKTUnit.Text = ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            this.TextBoxMaxMKT.Text = mktUpperThreshold.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);
            this.LabelMaxMKTUnit.Text = ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            this.CheckBoxEnableDuration.Checked = alarmOnTransitDuration;

            string durationUnit = string.Empty;
            string durationValue = string.Empty;
            // Splits the TimeSpan into a unit string and a value string. SelectedItem only takes
            // effect when the unit equals one of the strings added by
            // InitialiseMaxDurationComboBox.
            ViewGlobals.CalcTimeAndUnitOfAllowedDuration(maximumTransitDuration, out durationUnit, out durationValue);
            this.ComboBoxMaxDurationUnit.SelectedItem = durationUnit;
            this.TextBoxMaxDuration.Text = durationValue;

            // Run after the Checked values above are set, so the enabled state reflects the values
            // just loaded.
            this.SetManualConnectedComboBoxEnabling();
            this.SetMKTEnabling();
            this.SetDurationEnabling();
        }

        /// <summary>
        /// Forwards the model's committed MasterIndex to the full overload.
        /// </summary>
        private void SetFields(ref bool AlarmOnTransitDuration, 
                               ref TimeSpan MaximumTransitDuration, 
                               ref bool AlarmOnMKT, 
                               ref double MKTUpperThreshold, 
                               ref double MKTLowerThreshold)
        {
            this.SetFields(ref AlarmOnTransitDuration, 
                            ref MaximumTransitDuration, 
                            ref AlarmOnMKT, 
                            ref MKTUpperThreshold, 
                            ref MKTLowerThreshold, 
                            this.m_model.MasterIndex);
        }

        /// <summary>
        /// Fills the ref values from the model at masterIndex and leaves any value the model lacks
        /// unchanged, so the caller's defaults survive. A missing temperature sensor is replaced by
        /// a new None sensor, which displays as code 3. If the humidity sensor exists and
        /// temperature is Multi, the two-argument SetManualMode throws InvalidOperationException.
        /// </summary>
        private void SetFields(ref bool AlarmOnTransitDuration,
                               ref TimeSpan MaximumTransitDuration, 
                               ref bool AlarmOnMKT, 
                               ref double MKTUpperThreshold, 
                               ref double MKTLowerThreshold, 
                               int masterIndex)
        {
            
            IAlarmHandlingSensor alarmHandlingSensorTemperature = 
                    this.m_model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Temperature, masterIndex);
            
            IAlarmHandlingSensor alarmHandlingSensorHumidity = 
                    this.m_model.GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType.Humidity, masterIndex);
            
            IAlarmHandling alarmHandling = this.m_model.GetAlarmHandling(masterIndex);

            if (alarmHandling != null)
            {
                if (alarmHandling.AlarmOnTransitDuration.HasValue)
                {
                    AlarmOnTransitDuration = alarmHandling.AlarmOnTransitDuration.Value;

                    if (AlarmOnTransitDuration == true)
                    {
                        MaximumTransitDuration = alarmHandling.MaximumTransitDuration.Value;
                    }
                }
            }

            if (alarmHandlingSensorTemperature == null)
            {
                alarmHandlingSensorTemperature = 
                        this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
            }
            
            if (alarmHandlingSensorHumidity == null)
            {
                this.SetManualMode(alarmHandlingSensorTemperature);
            }
            else
            {
                this.SetManualMode(alarmHandlingSensorTemperature, alarmHandlingSensorHumidity);
            }

            // When AlarmOnMKT has a value, the flag and both limits are copied even if the flag is
            // false.
            if (alarmHandlingSensorTemperature.AlarmOnMKT.HasValue)
            {
                AlarmOnMKT = alarmHandlingSensorTemperature.AlarmOnMKT.Value;
                MKTUpperThreshold = alarmHandlingSensorTemperature.MKTUpperThreshold.Value;
                MKTLowerThreshold = alarmHandlingSensorTemperature.MKTLowerThreshold.Value;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Maps the temperature mode to checkbox state, mode code and visible sub-panel: Single
        /// gives 0, Multi gives 2, and None or any other value gives 3. Only the panel that becomes
        /// visible receives values. In manual mode, changing SelectedIndex re-enters this method
        /// through OnComboBoxAlarmModeSelectedValueChanged. Because the panel is filled after the
        /// index is set, the argument's values overwrite whatever that nested call showed.
        /// </summary>
        private void SetManualMode(IAlarmHandlingSensor alarmHandlingSensorTemperature)
        {
            AlarmModeEnum alarmModeTemperature = alarmHandlingSensorTemperature.AlarmMode;

            switch (alarmModeTemperature)
            {
                case AlarmModeEnum.Single:
                    this.CheckBoxTemperatureHumidity.CheckState = CheckState.Checked;
                    this.ComboBoxAlarmMode.SelectedIndex = 0;
                    this.m_thresholdRangeSingle.ApplyThresholdSettingsToForm(alarmHandlingSensorTemperature);
                    this.m_thresholdRangeSingle.Visible       = true;
                    this.m_thresholdRangeSingleWithHumidity.Visible = false;
                    this.m_thresholdRangeMulti.Visible        = false;
                    break;
                case AlarmModeEnum.Multi:
                    this.CheckBoxTemperatureHumidity.CheckState = CheckState.Checked;
                    this.ComboBoxAlarmMode.SelectedIndex = 2;
                    this.m_thresholdRangeMulti.ApplyThresholdSettingsToForm(alarmHandlingSensorTemperature);
                    this.m_thresholdRangeSingle.Visible       = false;
                    this.m_thresholdRangeSingleWithHumidity.Visible = false;
                    this.m_thresholdRangeMulti.Visible        = true;
                    break;
                default:
                    // Unchecking also raises CheckBoxTemperatureHumidity_CheckedChanged once that
                    // handler is attached, which sets code 3 as well.
                    this.CheckBoxTemperatureHumidity.CheckState = CheckState.Unchecked;
                    this.ComboBoxAlarmMode.SelectedIndex = 3;
                    this.m_thresholdRangeSingle.Visible       = false;
                    this.m_thresholdRangeSingleWithHumidity.Visible = false;
                    this.m_thresholdRangeMulti.Visible        = false;
                    break;
            }
        }

        /// <summary>
        /// A Single humidity sensor takes precedence and yields code 1 even when temperature is
        /// None. Failing that, Single temperature yields code 0, and anything else yields code 3.
        /// </summary>
        private void SetManualMode(IAlarmHandlingSensor alarmHandlingSensorTemperature,
                                   IAlarmHandlingSensor alarmHandlingSensorHumidity)
        {
            AlarmModeEnum alarmModeTemperature = alarmHandlingSensorTemperature.AlarmMode;

            if (alarmModeTemperature == AlarmModeEnum.Multi)
            {
                throw new InvalidOperationException("Can't combine zones and humidity settings");
            }

            AlarmModeEnum alarmModeHumidity = alarmHandlingSensorHumidity.AlarmMode;

            if (alarmModeHumidity == AlarmModeEnum.Single)
            {
                this.CheckBoxTemperatureHumidity.CheckState = CheckState.Checked;
                this.ComboBoxAlarmMode.SelectedIndex = 1;
                this.m_thresholdRangeSingleWithHumidity.ApplyThresholdSettingsToForm(alarmHandlingSensorTemperature,
                                                                                     alarmHandlingSensorHumidity);
                this.m_thresholdRangeSingleWithHumidity.Visible = true;
                this.m_thresholdRangeSingle.Visible       = false;
                this.m_thresholdRangeMulti.Visible        = false;
            }
            else if (alarmHandlingSensorTemperature.AlarmMode == AlarmModeEnum.Single)
            {
                this.CheckBoxTemperatureHumidity.CheckState = CheckState.Checked;
                this.ComboBoxAlarmMode.SelectedIndex = 0;
                this.m_thresholdRangeSingle.ApplyThresholdSettingsToForm(alarmHandlingSensorTemperature);
                this.m_thresholdRangeSingle.Visible       = true;
                this.m_thresholdRangeSingleWithHumidity.Visible = false;
                this.m_thresholdRangeMulti.Visible        = false;
            }
            else
            {
                this.CheckBoxTemperatureHumidity.CheckState = CheckState.Unchecked;
                this.ComboBoxAlarmMode.SelectedIndex = 3;
                this.m_thresholdRangeSingle.Visible       = false;
                this.m_thresholdRangeSingleWithHumidity.Visible = false;
                this.m_thresholdRangeMulti.Visible        = false;
            }
        }


        /// <summary>
        /// Returns the temperature and humidity sensors for the current mode code plus the MKT
        /// limits, and reports whether every input was valid. In each branch, the objects created
        /// before the out call are replaced by what the sub-panel returns. The humidity object
        /// stays the created None sensor for codes 0 and 2. If the checkbox is unchecked or the
        /// code is 3, both sensors are fresh None objects.
        /// </summary>
        private bool GetFieldsFromMKTForm(out IAlarmHandlingSensorUserSpecified alarmHandlingSensorTemperature, 
                                          out IAlarmHandlingSensorUserSpecified alarmHandlingSensorHumidity)
        {
            alarmHandlingSensorTemperature = null;
            alarmHandlingSensorHumidity = null;

            bool verified = true;

            if ((this.CheckBoxTemperatureHumidity.Checked == true) 
                    && (this.ComboBoxAlarmMode.SelectedIndex != 3))
            {
                if (this.ComboBoxAlarmMode.SelectedIndex == 0)
                {
                    alarmHandlingSensorHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
                    alarmHandlingSensorTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Single);

                    verified &= this.m_thresholdRangeSingle.ApplyThresholdSettingsFromForm(out alarmHandlingSensorTemperature);
                }
                else if (this.ComboBoxAlarmMode.SelectedIndex == 1)
                {
                    alarmHandlingSensorTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Single);
                    alarmHandlingSensorHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Single);

                    verified &= this.m_thresholdRangeSingleWithHumidity.ApplyThresholdSettingsFromForm(out alarmHandlingSensorTemperature, 
                                                                                                       out alarmHandlingSensorHumidity);
                }
                else if (this.ComboBoxAlarmMode.SelectedIndex == 2)
                {
                    alarmHandlingSensorHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
                    alarmHandlingSensorTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Multi);

                    verified &= this.m_thresholdRangeMulti.ApplyThresholdSettingsFromForm(out alarmHandlingSensorTemperature);
                }
            }
            else
            {
                alarmHandlingSensorHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
                alarmHandlingSensorTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
            }

            // The MKT flag is always written onto the temperature sensor, true or false, so the
            // checkbox state is carried even when no limits are parsed.
            alarmHandlingSensorTemperature.AlarmOnMKT = this.CheckBoxEnableMKT.Checked;

            if (alarmHandlingSensorTemperature.AlarmOnMKT.Value == true)
            {
                try
                {
                    // Both limits are parsed in the current culture and rounded to one decimal
                    // away from zero (for example "20.25" becomes 20.3). A parse failure throws
                    // into the catch below, which shows the invalid-value message and logs the
                    // error.
                    double mKTLowerThreshold = Math.Round(double.Parse(this.TextBoxMinMKT.Text,
                                                                 System.Globalization.CultureInfo.CurrentCulture),
                                                                 1,
                                                                 MidpointRounding.AwayFromZero);
                    
                    double mKTUpperThreshold = Math.Round(double.Parse(this.TextBoxMaxMKT.Text,
                                                                 System.Globalization.CultureInfo.CurrentCulture),
                                                                 1,
                                                                 MidpointRounding.AwayFromZero);

                    // Equal limits also fail: 25.0 and 25.0 show the message and return false,
                    // though the values are still stored on the sensor.
                    if (mKTLowerThreshold >= mKTUpperThreshold)
                    {
                        MessageBox.Show(ResourceApplication.DialogMinMktLowerMaxMkt, string.Empty,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        verified = false;
                    }

                    alarmHandlingSensorTemperature.MKTLowerThreshold = mKTLowerThreshold;
                    alarmHandlingSensorTemperature.MKTUpperThreshold = mKTUpperThreshold;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ResourceApplication.DialogThresholdRangeInvalidValue, string.Empty,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorHandler.LogInternalError(ex);
                    verified = false;
                }
            }

            return verified;
        }

        /// <summary>
        /// Always creates a new duration object. When the box is unchecked it returns true with
        /// only the flag set. When checked, it parses the value, rounds it to one decimal, and
        /// converts it by the selected unit. Any failure shows the invalid-value message and
        /// returns false.
        /// </summary>
        private bool GetDurationFromForm(out IAlarmHandlingUserSpecified alarmHandling)
        {
            alarmHandling = this.m_controller.CreateNewIAlarmHandlingUserSpecified();
            
            alarmHandling.AlarmOnTransitDuration = this.CheckBoxEnableDuration.Checked;

            if (alarmHandling.AlarmOnTransitDuration != null)
            {
                if (alarmHandling.AlarmOnTransitDuration.Value == true)
                {
                    double maximumTransitDuration;
                    TimeSpan timeSpan;

                    try
                    {

                        maximumTransitDuration = double.Parse(this.TextBoxMaxDuration.Text,
                                                              System.Globalization.CultureInfo.CurrentCulture);

                        // Math.Round without a MidpointRounding argument rounds half to even,
                        // unlike the MKT limits: "1.25" hours becomes 1.2 hours, i.e. 1 h 12 min.
                        maximumTransitDuration = Math.Round(maximumTransitDuration, 1);

                        // The unit is matched by comparing the selected text with the same
                        // resource strings InitialiseMaxDurationComboBox added. With no unit
                        // selected, SelectedItem is null and the ToString call throws; the catch
                        // turns that into the same invalid-value message.
                        if (this.ComboBoxMaxDurationUnit.SelectedItem.ToString() == ResourceMenu.UnitTimeMinutes)
                        {
                            timeSpan = TimeSpan.FromMinutes(maximumTransitDuration);
                        }
                        else if (this.ComboBoxMaxDurationUnit.SelectedItem.ToString() == ResourceMenu.UnitTimeHours)
                        {
                            timeSpan = TimeSpan.FromHours(maximumTransitDuration);
                        }
                        else if (this.ComboBoxMaxDurationUnit.SelectedItem.ToString() == ResourceMenu.UnitTimeDays)
                        {
                            timeSpan = TimeSpan.FromDays(maximumTransitDuration);
                        }
                        else
                        {
                            throw new InvalidOperationException("Unspecified if case");
                        }
                        alarmHandling.MaximumTransitDuration = timeSpan;
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ResourceApplication.DialogThresholdRangeInvalidValue, string.Empty,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ErrorHandler.LogInternalError(ex);
                        return false;
                    }
                   
                }
            }

            return true;
        }

        /// <summary>
        /// Visibility follows the code in every mode, but the cache changes only in manual mode.
        /// There, each cached sensor whose AlarmMode differs from what the code needs is replaced
        /// by a new controller object, and the form is refreshed from the cache. Example: switching
        /// 0 to 1 keeps the Single temperature object and its values but swaps a None humidity
        /// sensor for a new Single one.
        /// </summary>
        private void OnComboBoxAlarmModeSelectedValueChanged(object sender, EventArgs e)
        {
            this.SetPanelAlarmModeTemperatureHumidityInvisible();

            if (this.m_thresholdModeTmp == ThresholdModeEnum.Manual)
            {
                int index = this.ComboBoxAlarmMode.SelectedIndex;

                if (index == 0)
                {
                    if (this.m_AlarmHandlingTemperature.AlarmMode != AlarmModeEnum.Single)
                    {
                        this.m_AlarmHandlingTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Single);
                    }
                    if (this.m_AlarmHandlingHumidity.AlarmMode != AlarmModeEnum.None)
                    {
                        this.m_AlarmHandlingHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
                    }

                    this.SetManualMode(this.m_AlarmHandlingTemperature);
                }
                else if (this.ComboBoxAlarmMode.SelectedIndex == 1)
                {
                    if (this.m_AlarmHandlingTemperature.AlarmMode != AlarmModeEnum.Single)
                    {
                        this.m_AlarmHandlingTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Single);
                    }
                    if (this.m_AlarmHandlingHumidity.AlarmMode != AlarmModeEnum.Single)
                    {
                        this.m_AlarmHandlingHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Single);
                    }
                    this.SetManualMode(this.m_AlarmHandlingTemperature, this.m_AlarmHandlingHumidity);
                }
                else if (this.ComboBoxAlarmMode.SelectedIndex == 2)
                {
                    if (this.m_AlarmHandlingTemperature.AlarmMode != AlarmModeEnum.Multi)
                    {
                        this.m_AlarmHandlingTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.Multi);
                    }
                    if (this.m_AlarmHandlingHumidity.AlarmMode != AlarmModeEnum.None)
                    {
                        this.m_AlarmHandlingHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
                    }
                    this.SetManualMode(this.m_AlarmHandlingTemperature);
                }
                else
                {
                    if (this.m_AlarmHandlingTemperature.AlarmMode != AlarmModeEnum.None)
                    {
                        this.m_AlarmHandlingTemperature = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
                    }
                    if (this.m_AlarmHandlingHumidity.AlarmMode != AlarmModeEnum.None)
                    {
                        this.m_AlarmHandlingHumidity = this.m_controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.None);
                    }
                    this.SetManualMode(this.m_AlarmHandlingTemperature);
                }
            }
            
        }

        /// <summary>
        /// Only sets which sub-panel is visible for the current code; despite the name, one panel
        /// stays visible for codes 0 to 2.
        /// </summary>
        private void SetPanelAlarmModeTemperatureHumidityInvisible()
        {
            switch(this.ComboBoxAlarmMode.SelectedIndex)
            {
                case 0:
                    this.m_thresholdRangeSingle.Visible = true;
                    this.m_thresholdRangeSingleWithHumidity.Visible = false;
                    this.m_thresholdRangeMulti.Visible = false;
                    break;
                case 1:
                    this.m_thresholdRangeSingle.Visible = false;
                    this.m_thresholdRangeSingleWithHumidity.Visible = true;
                    this.m_thresholdRangeMulti.Visible = false;
                    break;
                case 2:
                    this.m_thresholdRangeSingle.Visible = false;
                    this.m_thresholdRangeSingleWithHumidity.Visible = false;
                    this.m_thresholdRangeMulti.Visible = true;
                    break;
                default:
                    this.m_thresholdRangeSingle.Visible = false;
                    this.m_thresholdRangeSingleWithHumidity.Visible = false;
                    this.m_thresholdRangeMulti.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Active only outside manual mode. The item text such as "0007" converts to 7, the form
        /// reloads for that ID, and the ID is then remembered for SetMaster. In manual mode a
        /// selection here changes nothing.
        /// </summary>
        private void OnComboBoxMasterIndexChanged(object sender, EventArgs e)
        {
            if (this.m_thresholdModeTmp != ThresholdModeEnum.Manual)
            {
                int masterIndex = Convert.ToInt32(this.ComboBoxMasterIndex.SelectedItem);
                this.m_AlarmHandling = this.m_model.GetAlarmHandling(masterIndex);
                this.ApplyThresholdSettingsToForm(masterIndex);
                this.m_masterIndex = masterIndex;
            }
        }
        
        private void OnMasterFileComboBoxCellDraw(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            string text = this.ComboBoxMasterIndex.GetItemText(this.ComboBoxMasterIndex.Items[e.Index]);

            e.DrawBackground();

            using (SolidBrush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
            }

            // Show the full text of the item as a tool tip when the mouse is over the item.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                this.toolTipMasterFileCombobox.Show(text, this.ComboBoxMasterIndex, e.Bounds.Right, e.Bounds.Bottom);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Shows the file name for the selected ID, converting text such as "0007" to 7 for
        /// GetFileNameOfPDF; with no selection nothing is shown.
        /// </summary>
        private void OnComboBoxMasterIndexMouseHover(object sender, EventArgs e)
        {
            ToolTip tt = new ToolTip();
            ComboBox box = sender as ComboBox;

            if (box.SelectedItem == null)
            {
                return;
            }

            string comboBoxText = box.SelectedItem.ToString();

            string tempFile = this.m_model.GetFileNameOfPDF(Convert.ToInt32(comboBoxText));
            tt.SetToolTip(this.ComboBoxMasterIndex, tempFile);
        }

        /// <summary>
        /// In manual mode both readers run even after a failure, so every invalid input gets its
        /// message. The mode and sensors are sent only when the sensor/MKT check passed, and the
        /// duration only when its parse passed. If only the duration failed, the dialog stays open
        /// after the mode and sensors have already been passed to the controller.
        /// </summary>
        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            bool verified = true;

            //get alarmSettings
            switch (this.m_thresholdModeTmp)
            {
                case ThresholdModeEnum.Manual:
                    IAlarmHandlingSensorUserSpecified alarmHandlingSensorTemperature;
                    IAlarmHandlingSensorUserSpecified alarmHandlingSensorHumidity;

                    verified &= this.GetFieldsFromMKTForm(out alarmHandlingSensorTemperature,
                                                          out alarmHandlingSensorHumidity);

                    //get durationAlarm
                    IAlarmHandlingUserSpecified alarmHandlingUserSpecified;
                    bool valid  = this.GetDurationFromForm(out alarmHandlingUserSpecified);

                    if (verified)
                    {
                        this.m_controller.SetThresholdMode(this.m_thresholdModeTmp);

                        if (alarmHandlingSensorTemperature != null)
                        {
                            this.m_controller.SetThresholdSettingsTemperature(alarmHandlingSensorTemperature);
                        }
                        
                        if (alarmHandlingSensorHumidity != null)
                        {
                            this.m_controller.SetThresholdSettingsHumidity(alarmHandlingSensorHumidity);
                        }

                        if (valid)
                        {
                            this.m_controller.SetThresholdSettingsDuration(alarmHandlingUserSpecified);
                        }
                        else
                        {
                            verified = false;
                        }
                    }
                    else
                    {
                        verified = false;
                    }

                    // Reloads the cache after the writes, so edits made while the dialog stays
                    // open start from what the model now reports.
                    this.GetAlarmHanlingMasterTemperatureHumidity(this.m_masterIndex);

                    break;
                case ThresholdModeEnum.Master:
                default:
                    // Master mode has nothing to validate: it commits the master index and the
                    // mode, and the dialog closes.
                    this.m_controller.SetMaster(this.m_masterIndex);
                    this.m_controller.SetThresholdMode(this.m_thresholdModeTmp);
                break;
            }

            //close the Form when all is verified
            if (verified)
            {
                // ButtonOK has no DialogResult set, so the form closes only through this call.
                this.Close();
            }

        }

        /// <summary>
        /// ButtonCancel's DialogResult is Cancel, so a dialog shown with ShowDialog closes on it
        /// without work here. Nothing is sent to the controller, apart from any SetMaster already
        /// issued by a radio-button switch.
        /// </summary>
        private void OnButtonCancelClicked(object sender, EventArgs e)
        {
        }

        #endregion

        #region Resource Management

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer-created tool tip, so it is disposed together with the
            // form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogThresholdRange));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.fenretorGroupBox1 = new FenretorGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.RadioButtonThresholdsManual = new System.Windows.Forms.RadioButton();
            this.RadioButtonThresholdsMaster = new System.Windows.Forms.RadioButton();
            this.ComboBoxMasterIndex = new System.Windows.Forms.ComboBox();
            this.fenretorGroupBoxTemperature = new FenretorGroupBox();
            this.CheckBoxTemperatureHumidity = new System.Windows.Forms.CheckBox();
            this.FlowLayoutPanelThresholdModeDetails = new System.Windows.Forms.Panel();
            this.ComboBoxAlarmMode = new System.Windows.Forms.ComboBox();
            this.LabelAlarmMode = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTipMasterFileCombobox = new System.Windows.Forms.ToolTip(this.components);
            this.fenretorGroupBox2 = new FenretorGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxEnableMKT = new System.Windows.Forms.CheckBox();
            this.LabelMaxMKT = new System.Windows.Forms.Label();
            this.LabelMaxMKTUnit = new System.Windows.Forms.Label();
            this.LabelMinMKT = new System.Windows.Forms.Label();
            this.TextBoxMinMKT = new System.Windows.Forms.TextBox();
            this.LabelMinMKTUnit = new System.Windows.Forms.Label();
            this.TextBoxMaxMKT = new System.Windows.Forms.TextBox();
            this.fenretorGroupBox3 = new FenretorGroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxEnableDuration = new System.Windows.Forms.CheckBox();
            this.LabelMaxDuration = new System.Windows.Forms.Label();
            this.ComboBoxMaxDurationUnit = new System.Windows.Forms.ComboBox();
            this.TextBoxMaxDuration = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBox1)).BeginInit();
            this.fenretorGroupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBoxTemperature)).BeginInit();
            this.fenretorGroupBoxTemperature.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBox2)).BeginInit();
            this.fenretorGroupBox2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBox3)).BeginInit();
            this.fenretorGroupBox3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "buttonCancel");
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Name = "buttonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.OnButtonCancelClicked);
            // 
            // ButtonOK
            // 
            resources.ApplyResources(this.ButtonOK, "buttonOK");
            this.ButtonOK.Name = "buttonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.OnButtonOkClicked);
            // 
            // fenretorGroupBox1
            // 
            resources.ApplyResources(this.fenretorGroupBox1, "fenretorGroupBox1");
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            this.fenretorGroupBox1.Appearance = appearance1;
            this.fenretorGroupBox1.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.Color.White;
            this.fenretorGroupBox1.ContentAreaAppearance = appearance6;
            this.fenretorGroupBox1.Controls.Add(this.flowLayoutPanel1);
            this.fenretorGroupBox1.Name = "fenretorGroupBox1";
            this.fenretorGroupBox1.ViewStyle = (Infragistics.Win.Misc.GroupBoxViewStyle)3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.RadioButtonThresholdsManual);
            this.flowLayoutPanel1.Controls.Add(this.RadioButtonThresholdsMaster);
            this.flowLayoutPanel1.Controls.Add(this.ComboBoxMasterIndex);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // RadioButtonThresholdsManual
            // 
            resources.ApplyResources(this.RadioButtonThresholdsManual, "radioButtonThresholdsManual");
            this.RadioButtonThresholdsManual.Name = "radioButtonThresholdsManual";
            this.RadioButtonThresholdsManual.TabStop = true;
            this.RadioButtonThresholdsManual.UseVisualStyleBackColor = true;
            // 
            // RadioButtonThresholdsMaster
            // 
            resources.ApplyResources(this.RadioButtonThresholdsMaster, "radioButtonThresholdsMaster");
            this.RadioButtonThresholdsMaster.Name = "radioButtonThresholdsMaster";
            this.RadioButtonThresholdsMaster.TabStop = true;
            this.RadioButtonThresholdsMaster.UseVisualStyleBackColor = true;
            // 
            // ComboBoxMasterIndex
            // 
            this.ComboBoxMasterIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMasterIndex.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBoxMasterIndex, "comboBoxMasterIndex");
            this.ComboBoxMasterIndex.Name = "comboBoxMasterIndex";
            this.ComboBoxMasterIndex.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxMasterIndexChanged);
            this.ComboBoxMasterIndex.MouseHover += new System.EventHandler(this.OnComboBoxMasterIndexMouseHover);
            // 
            // fenretorGroupBoxTemperature
            // 
            resources.ApplyResources(this.fenretorGroupBoxTemperature, "fenretorGroupBoxTemperature");
            appearance7.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance7.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fenretorGroupBoxTemperature.Appearance = appearance7;
            this.fenretorGroupBoxTemperature.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.White;
            this.fenretorGroupBoxTemperature.ContentAreaAppearance = appearance8;
            this.fenretorGroupBoxTemperature.Controls.Add(this.CheckBoxTemperatureHumidity);
            this.fenretorGroupBoxTemperature.Controls.Add(this.FlowLayoutPanelThresholdModeDetails);
            this.fenretorGroupBoxTemperature.Controls.Add(this.ComboBoxAlarmMode);
            this.fenretorGroupBoxTemperature.Controls.Add(this.LabelAlarmMode);
            this.fenretorGroupBoxTemperature.Name = "fenretorGroupBoxTemperature";
            this.fenretorGroupBoxTemperature.ViewStyle = (Infragistics.Win.Misc.GroupBoxViewStyle)3;
            // 
            // CheckBoxTemperatureHumidity
            // 
            resources.ApplyResources(this.CheckBoxTemperatureHumidity, "checkBoxEnableTemperatureHumidity");
            this.CheckBoxTemperatureHumidity.Name = "checkBoxEnableTemperatureHumidity";
            this.CheckBoxTemperatureHumidity.UseVisualStyleBackColor = true;
            // 
            // FlowLayoutPanelThresholdModeDetails
            // 
            resources.ApplyResources(this.FlowLayoutPanelThresholdModeDetails, "panelThresholdModeDetails");
            this.FlowLayoutPanelThresholdModeDetails.Name = "panelThresholdModeDetails";
            // 
            // ComboBoxAlarmMode
            // 
            this.ComboBoxAlarmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ComboBoxAlarmMode, "comboBoxAlarmMode");
            this.ComboBoxAlarmMode.FormattingEnabled = true;
            this.ComboBoxAlarmMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxAlarmMode.Items"),
            resources.GetString("comboBoxAlarmMode.Items1"),
            resources.GetString("comboBoxAlarmMode.Items2"),
            resources.GetString("comboBoxAlarmMode.Items3")});
            this.ComboBoxAlarmMode.Name = "comboBoxAlarmMode";
            this.ComboBoxAlarmMode.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxAlarmModeSelectedValueChanged);
            // 
            // LabelAlarmMode
            // 
            resources.ApplyResources(this.LabelAlarmMode, "labelAlarmMode");
            this.LabelAlarmMode.Name = "labelAlarmMode";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.ButtonCancel);
            this.flowLayoutPanel2.Controls.Add(this.ButtonOK);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // fenretorGroupBox2
            // 
            resources.ApplyResources(this.fenretorGroupBox2, "fenretorGroupBox2");
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            this.fenretorGroupBox2.Appearance = appearance2;
            this.fenretorGroupBox2.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.Color.White;
            this.fenretorGroupBox2.ContentAreaAppearance = appearance3;
            this.fenretorGroupBox2.Controls.Add(this.tableLayoutPanel4);
            this.fenretorGroupBox2.Name = "fenretorGroupBox2";
            this.fenretorGroupBox2.ViewStyle = (Infragistics.Win.Misc.GroupBoxViewStyle)3;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.CheckBoxEnableMKT, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.LabelMaxMKT, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.LabelMaxMKTUnit, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.LabelMinMKT, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.TextBoxMinMKT, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.LabelMinMKTUnit, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.TextBoxMaxMKT, 3, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // CheckBoxEnableMKT
            // 
            resources.ApplyResources(this.CheckBoxEnableMKT, "checkBoxEnableMKT");
            this.CheckBoxEnableMKT.Name = "checkBoxEnableMKT";
            this.CheckBoxEnableMKT.UseVisualStyleBackColor = true;
            // 
            // LabelMaxMKT
            // 
            resources.ApplyResources(this.LabelMaxMKT, "labelMaxMKT");
            this.LabelMaxMKT.Name = "labelMaxMKT";
            // 
            // LabelMaxMKTUnit
            // 
            resources.ApplyResources(this.LabelMaxMKTUnit, "labelMaxMKTUnit");
            this.LabelMaxMKTUnit.Name = "labelMaxMKTUnit";
            // 
            // LabelMinMKT
            // 
            resources.ApplyResources(this.LabelMinMKT, "labelMinMKT");
            this.LabelMinMKT.Name = "labelMinMKT";
            // 
            // TextBoxMinMKT
            // 
            resources.ApplyResources(this.TextBoxMinMKT, "textBoxMinMKT");
            this.TextBoxMinMKT.Name = "textBoxMinMKT";
            // 
            // LabelMinMKTUnit
            // 
            resources.ApplyResources(this.LabelMinMKTUnit, "labelMinMKTUnit");
            this.LabelMinMKTUnit.Name = "labelMinMKTUnit";
            // 
            // TextBoxMaxMKT
            // 
            resources.ApplyResources(this.TextBoxMaxMKT, "textBoxMaxMKT");
            this.TextBoxMaxMKT.Name = "textBoxMaxMKT";
            // 
            // fenretorGroupBox3
            // 
            resources.ApplyResources(this.fenretorGroupBox3, "fenretorGroupBox3");
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            this.fenretorGroupBox3.Appearance = appearance4;
            this.fenretorGroupBox3.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.Color.White;
            this.fenretorGroupBox3.ContentAreaAppearance = appearance5;
            this.fenretorGroupBox3.Controls.Add(this.tableLayoutPanel5);
            this.fenretorGroupBox3.Name = "fenretorGroupBox3";
            this.fenretorGroupBox3.ViewStyle = (Infragistics.Win.Misc.GroupBoxViewStyle)3;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.CheckBoxEnableDuration, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.LabelMaxDuration, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.ComboBoxMaxDurationUnit, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.TextBoxMaxDuration, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // CheckBoxEnableDuration
            // 
            resources.ApplyResources(this.CheckBoxEnableDuration, "checkBoxEnableDuration");
            this.CheckBoxEnableDuration.Name = "checkBoxEnableDuration";
            this.CheckBoxEnableDuration.UseVisualStyleBackColor = true;
            // 
            // LabelMaxDuration
            // 
            resources.ApplyResources(this.LabelMaxDuration, "labelMaxDuration");
            this.LabelMaxDuration.Name = "labelMaxDuration";
            // 
            // ComboBoxMaxDurationUnit
            // 
            this.ComboBoxMaxDurationUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMaxDurationUnit.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBoxMaxDurationUnit, "comboBoxMaxDurationUnit");
            this.ComboBoxMaxDurationUnit.Name = "comboBoxMaxDurationUnit";
            // 
            // TextBoxMaxDuration
            // 
            resources.ApplyResources(this.TextBoxMaxDuration, "textBoxMaxDuration");
            this.TextBoxMaxDuration.Name = "textBoxMaxDuration";
            // 
            // DialogThresholdRange
            // 
            this.AcceptButton = this.ButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.ButtonCancel;
            this.Controls.Add(this.fenretorGroupBox3);
            this.Controls.Add(this.fenretorGroupBox2);
            this.Controls.Add(this.fenretorGroupBox1);
            this.Controls.Add(this.fenretorGroupBoxTemperature);
            this.Controls.Add(this.flowLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogThresholdRange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBox1)).EndInit();
            this.fenretorGroupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBoxTemperature)).EndInit();
            this.fenretorGroupBoxTemperature.ResumeLayout(false);
            this.fenretorGroupBoxTemperature.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBox2)).EndInit();
            this.fenretorGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fenretorGroupBox3)).EndInit();
            this.fenretorGroupBox3.ResumeLayout(false);
            this.fenretorGroupBox3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region private Methods

        /// <summary>
        /// The unit strings added here are the values GetDurationFromForm compares against and
        /// ApplyThresholdSettingsToForm selects, so all three must use the same strings.
        /// </summary>
        private void InitialiseMaxDurationComboBox()
        {
            this.ComboBoxMaxDurationUnit.Items.AddRange(new object[] { ResourceMenu.UnitTimeMinutes, ResourceMenu.UnitTimeHours, ResourceMenu.UnitTimeDays });
        }

        /// <summary>
        /// Rebuilds the ID list from scratch, writing each ID as at least four digits (7 becomes
        /// "0007", 12345 stays "12345"). It selects the entry equal to the model's MasterIndex. If
        /// no ID matches, nothing is selected and m_masterIndex keeps its previous value.
        /// </summary>
        private void InitializeMKTComboBoxPDF()
        {
            int[] uniquePFDIds = this.m_model.GetUniquePDFIDsOfFiles();

            System.Windows.Forms.ComboBox.ObjectCollection col = this.ComboBoxMasterIndex.Items;

            col.Clear();

            for (int j = 0; j < uniquePFDIds.Length; j++)
            {
                this.ComboBoxMasterIndex.Items.Add(uniquePFDIds[j].ToString("0000", System.Globalization.CultureInfo.CurrentCulture));

                if (this.m_model.MasterIndex == uniquePFDIds[j])
                {
                    this.ComboBoxMasterIndex.SelectedIndex = j;
                }
            }
        }
        #endregion
        #region controls
        /// <summary>
        /// Container created in InitializeComponent; disposing the form disposes what it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer fills four resource items; their order defines the mode codes 0 to 3 used
        /// across the class.
        /// </summary>
        private ComboBox ComboBoxAlarmMode;
        private Label LabelAlarmMode;
        private Button ButtonCancel;
        private Button ButtonOK;
        /// <summary>
        /// Hosts the three threshold sub-panels added in the constructor; disabling it disables
        /// whichever of them is visible.
        /// </summary>
        private Panel FlowLayoutPanelThresholdModeDetails;
        private CheckBox CheckBoxTemperatureHumidity;
        private RadioButton RadioButtonThresholdsMaster;
        private RadioButton RadioButtonThresholdsManual;
        private FenretorGroupBox fenretorGroupBoxTemperature;
        private FlowLayoutPanel flowLayoutPanel1;
        private FenretorGroupBox fenretorGroupBox1;
        private FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Items are the four-digit ID strings from InitializeMKTComboBoxPDF, converted back to
        /// numbers with Convert.ToInt32.
        /// </summary>
        private ComboBox ComboBoxMasterIndex;
        private ToolTip toolTipMasterFileCombobox;
        private FenretorGroupBox fenretorGroupBox2;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox CheckBoxEnableMKT;
        private Label LabelMaxMKTUnit;
        private Label LabelMaxMKT;
        private Label LabelMinMKT;
        private TextBox TextBoxMaxMKT;
        private TextBox TextBoxMinMKT;
        private Label LabelMinMKTUnit;
        private FenretorGroupBox fenretorGroupBox3;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox CheckBoxEnableDuration;
        /// <summary>
        /// Empty after InitializeComponent; InitialiseMaxDurationComboBox adds the three unit
        /// strings.
        /// </summary>
        private ComboBox ComboBoxMaxDurationUnit;
        private Label LabelMaxDuration;
        private TextBox TextBoxMaxDuration;
        #endregion
    }
}
