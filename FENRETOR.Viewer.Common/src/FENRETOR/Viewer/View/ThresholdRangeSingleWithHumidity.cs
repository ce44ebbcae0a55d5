/*
 * A user control for one temperature range and one humidity range that share a single alarm delay.
 * ApplyThresholdSettingsToForm copies the upper limit from zone three and the lower limit from
 * zone five of each sensor into the text boxes. It takes the delay only from the upper temperature
 * zone, and GetTimeSpanValues picks a display unit for it. ApplyThresholdSettingsFromForm reverses
 * this: it parses and checks the boxes, then builds two MinMax sensor objects through the
 * controller, writing the same delay into all four zones. Units are matched by comparing against
 * the same resource strings the constructor puts into the unit combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// User control to edit a single temperature and humidity threshold range with an alarm delay.
    /// </summary>
    public partial class ThresholdRangeSingleWithHumidity : UserControl
    {
        /// <summary>
        /// Reference to the controller instance.
        /// </summary>
        private FENRETOR.Viewer.Common.IController controller;

        /// <summary>
        /// Reference to the model instance.
        /// </summary>
        private FENRETOR.Viewer.Common.IModel model;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="controller">Instance of the application's controller.</param>
        /// <param name="model">Instance of the application's model.</param>
        public ThresholdRangeSingleWithHumidity(FENRETOR.Viewer.Common.IController controller, FENRETOR.Viewer.Common.IModel model)
        {
            // The controller is needed later, because ApplyThresholdSettingsFromForm creates every
            // sensor and zone object through it.
            this.controller = controller;
            this.model = model;

            // InitializeComponent must run first: it creates comboBoxAlarmDelayTimeUnit, so adding
            // items before it would throw a NullReferenceException.
            this.InitializeComponent();

            // These three strings are the only ones GetTimeSpanValues returns and the only ones
            // ApplyThresholdSettingsFromForm accepts. A differently worded item would throw
            // InvalidOperationException there, and setting SelectedItem to an unmatched string
            // would leave the selection unchanged.
            this.comboBoxAlarmDelayTimeUnit.Items.AddRange(new object[] {
            FENRETOR.Viewer.Common.ResourceMenu.UnitTimeMinutes,
            FENRETOR.Viewer.Common.ResourceMenu.UnitTimeHours,
            FENRETOR.Viewer.Common.ResourceMenu.UnitTimeDays});
            // Selecting the first item guarantees that SelectedItem is never null.
            // ApplyThresholdSettingsFromForm calls ToString on it without a null check.
            this.comboBoxAlarmDelayTimeUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates the current application threshold settings in the UI components.
        /// </summary>
        /// <param name="ahsTemperature">IAlarmHandlingSensor for temperature.</param>
        /// <param name="ahsHumidity">IAlarmHandlingSensor for humidity.</param>
        public void ApplyThresholdSettingsToForm(FENRETOR.Viewer.Common.IAlarmHandlingSensor ahsTemperature, FENRETOR.Viewer.Common.IAlarmHandlingSensor ahsHumidity)
        {
            // If the upper temperature zone has no AllowedDuration, the delay box keeps this
            // "0.0". The unit combo box then keeps whatever it showed before.
            this.textBoxUpperThresholdTemperature.Text = "0.0";
            this.textBoxLowerThresholdTemperature.Text = "0.0";
            this.textBoxAlarmDelayTime.Text = "0.0";

            this.labelUnitTemp1.Text = FENRETOR.Viewer.Common.ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            this.labelUnitTemp2.Text = FENRETOR.Viewer.Common.ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            // Zone three holds the upper limit and zone five the lower, which is the same mapping
            // that ApplyThresholdSettingsFromForm writes back.
            FENRETOR.Viewer.Common.IAlarmHandlingSensorZone ahszUpperTemperature = ahsTemperature.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneThree);
            // Formatting and the later Double.Parse both use the current culture, so the text
            // round-trips; for example, 8 shows as "8.0" or "8,0" depending on the culture.
            this.textBoxUpperThresholdTemperature.Text = ahszUpperTemperature.Threshold.Value.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);

            FENRETOR.Viewer.Common.IAlarmHandlingSensorZone ahszLowerTemperature = ahsTemperature.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneFive);
            this.textBoxLowerThresholdTemperature.Text = ahszLowerTemperature.Threshold.Value.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);

            // Only the upper temperature zone supplies the delay. Saving writes that one value
            // into all four zones, so the other zones are assumed to match it.
            if(ahszUpperTemperature.AllowedDuration.HasValue)
            {
                string unit = string.Empty;
                string value = string.Empty;
                this.GetTimeSpanValues(ahszUpperTemperature.AllowedDuration.Value, out unit, out value);
                this.comboBoxAlarmDelayTimeUnit.SelectedItem = unit;
                this.textBoxAlarmDelayTime.Text = value;
            }

            // The humidity labels always show the relative humidity unit, whatever temperature
            // unit the application profile selects.
            this.labelUnitRH1.Text = FENRETOR.Viewer.Common.ResourceApplication.UnitRelativeHumidity;
            this.labelUnitRH2.Text = FENRETOR.Viewer.Common.ResourceApplication.UnitRelativeHumidity;
            this.textBoxUpperThresholdHumidity.Text = "0.0";
            this.textBoxLowerThresholdHumidity.Text = "0.0";

            FENRETOR.Viewer.Common.IAlarmHandlingSensorZone ahszUpperHumidity = ahsHumidity.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneThree);
            this.textBoxUpperThresholdHumidity.Text = ahszUpperHumidity.Threshold.Value.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);

            FENRETOR.Viewer.Common.IAlarmHandlingSensorZone ahszLowerHumidity = ahsHumidity.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneFive);
            this.textBoxLowerThresholdHumidity.Text = ahszLowerHumidity.Threshold.Value.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Calculate and returns the most approperiate declaration for the input size of the timespan (to display it to the user).
        /// </summary>
        /// <param name="ts">The time span.</param>
        /// <param name="unit">Unit. Either <code>ResourceMenu.UnitTimeMinute</code>, <code>ResourceMenu.UnitTimeHours</code> or <code>ResourceMenu.UnitTimeDays</code>.</param>
        /// <param name="value">Value.</param>
        private void GetTimeSpanValues(TimeSpan ts, out string unit, out string value)
        {
            // Out parameters must be assigned on every path. These defaults are replaced in every
            // branch below.
            unit = string.Empty;
            value = string.Empty;

            // This picks the largest unit that gives a value of at least 1 and shows the span exactly
            // with one decimal. For example, 36 hours gives 1.5 days, 25 hours gives 25.0 hours,
            // 90 minutes gives 1.5 hours and 45 seconds gives 0.8 minutes.
            if(ts >= TimeSpan.FromDays(1) && ts.Ticks % TimeSpan.FromMinutes(144).Ticks == 0)
            {
                // 144 minutes is 0.1 day, so the divisibility test ensures TotalDays has at most
                // one decimal and "0.0" loses nothing.
                unit = FENRETOR.Viewer.Common.ResourceMenu.UnitTimeDays;
                value = ts.TotalDays.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);
            }
            else if(ts >= TimeSpan.FromHours(1) && ts.Ticks % TimeSpan.FromMinutes(6).Ticks == 0)
            {
                // 6 minutes is 0.1 hour. For example, 150 minutes is exact and gives 2.5 hours,
                // while 100 minutes falls through to minutes.
                unit = FENRETOR.Viewer.Common.ResourceMenu.UnitTimeHours;
                value = ts.TotalHours.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);
            }
            else
            {
                // The fallback may round: 10 seconds is 0.1666 minutes and shows as "0.2". A zero
                // span shows as "0.0" minutes.
                unit = FENRETOR.Viewer.Common.ResourceMenu.UnitTimeMinutes;
                value = ts.TotalMinutes.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Updates the current application threshold settings with the current UI control values. 
        /// Note that the input arguments will be overwritten.
        /// If an invalid value is found, error messages will be shown.
        /// </summary>
        /// <param name="alarmHandlingSensorViewTemperature">Temperature setting.</param>
        /// <param name="alarmHandlingSensorViewHumidity">Humidity setting.</param>
        /// <returns>True if there are no invalid values in the UI control, false otherwise.</returns>
        public bool ApplyThresholdSettingsFromForm(out FENRETOR.Viewer.Common.IAlarmHandlingSensorUserSpecified alarmHandlingSensorViewTemperature, 
            out FENRETOR.Viewer.Common.IAlarmHandlingSensorUserSpecified alarmHandlingSensorViewHumidity)
        {
            // Both objects are created before the try block, so the out parameters are set even
            // when false is returned. In that case they may be only partly filled and should not
            // be used.
            alarmHandlingSensorViewTemperature = this.controller.CreateNewAlarmHandlingSensorUserSpecified(FENRETOR.Viewer.Common.AlarmModeEnum.MinMax);
            alarmHandlingSensorViewHumidity = controller.CreateNewAlarmHandlingSensorUserSpecified(FENRETOR.Viewer.Common.AlarmModeEnum.MinMax);
            try
            {
                // Empty or non-numeric text makes Double.Parse throw FormatException, which
                // reaches the catch below. Values are rounded away from zero to one decimal, so
                // "20.25" becomes 20.3.
                double lowerThresholdTemp = Math.Round(Double.Parse(this.textBoxLowerThresholdTemperature.Text), 1, MidpointRounding.AwayFromZero);
                double upperThresholdTemp = Math.Round(Double.Parse(this.textBoxUpperThresholdTemperature.Text), 1, MidpointRounding.AwayFromZero);

                // The limits are compared after rounding. For example, a lower limit of 20.04 and
                // an upper limit of 20.01 both become 20.0 and are rejected as equal.
                if(lowerThresholdTemp >= upperThresholdTemp)
                {
                    MessageBox.Show(FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangeLowerBiggerUpper, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                double allowedDuration = Double.Parse(this.textBoxAlarmDelayTime.Text);
                // This rounding uses the default banker's rounding, unlike the thresholds, so 2.25
                // becomes 2.2.
                allowedDuration = Math.Round(allowedDuration, 1);
                TimeSpan allowedDurationSpan;
                // The unit is recognized only by string equality with the resource texts. An
                // unmatched item throws, and the catch turns that into the invalid-value dialog.
                if (comboBoxAlarmDelayTimeUnit.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.UnitTimeMinutes)
                {
                    // A value too large for TimeSpan throws OverflowException, which is also
                    // caught below.
                    allowedDurationSpan = TimeSpan.FromMinutes(allowedDuration);
                }
                else if (comboBoxAlarmDelayTimeUnit.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.UnitTimeHours)
                {
                    allowedDurationSpan = TimeSpan.FromHours(allowedDuration);
                }
                else if (comboBoxAlarmDelayTimeUnit.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.UnitTimeDays)
                {
                    allowedDurationSpan = TimeSpan.FromDays(allowedDuration);
                }
                else
                {
                    throw new System.InvalidOperationException("Unspecified if case");
                }

                // The temperature object is fully filled before humidity is parsed. If humidity
                // then fails, false is returned with the temperature object already built.
                alarmHandlingSensorViewTemperature.ID = 0;
                alarmHandlingSensorViewTemperature.AlarmMode = FENRETOR.Viewer.Common.AlarmModeEnum.MinMax;
                alarmHandlingSensorViewTemperature.CoupledZone3And5 = FENRETOR.Viewer.Common.CoupledZone3And5Enum.No;

                List<FENRETOR.Viewer.Common.IAlarmHandlingSensorZoneUserSpecified> alarmHandlingSensorZoneUserSpecifiedList = new List<FENRETOR.Viewer.Common.IAlarmHandlingSensorZoneUserSpecified>();
                alarmHandlingSensorZoneUserSpecifiedList = new List<FENRETOR.Viewer.Common.IAlarmHandlingSensorZoneUserSpecified>();
                // Both zones are enabled, in single mode, and share the one delay span; upper goes
                // to zone three and lower to zone five.
                alarmHandlingSensorZoneUserSpecifiedList.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneThree, FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes, upperThresholdTemp, allowedDurationSpan, true, null, FENRETOR.Viewer.Common.ZoneModeEnum.Single));
                alarmHandlingSensorZoneUserSpecifiedList.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneFive, FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes, lowerThresholdTemp, allowedDurationSpan, true, null, FENRETOR.Viewer.Common.ZoneModeEnum.Single));
                alarmHandlingSensorViewTemperature.MergeToInitiatedAlarmHandlingSensorZoneList(alarmHandlingSensorZoneUserSpecifiedList);

                double lowerThresholdHumidity = Math.Round(Double.Parse(this.textBoxLowerThresholdHumidity.Text), 1, MidpointRounding.AwayFromZero);
                double upperThresholdHumidity = Math.Round(Double.Parse(this.textBoxUpperThresholdHumidity.Text), 1, MidpointRounding.AwayFromZero);

                if (lowerThresholdHumidity >= upperThresholdHumidity)
                {
                    MessageBox.Show(FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangeLowerBiggerUpper, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                alarmHandlingSensorViewHumidity.ID = 0;
                alarmHandlingSensorViewHumidity.AlarmMode = FENRETOR.Viewer.Common.AlarmModeEnum.MinMax;
                alarmHandlingSensorViewHumidity.CoupledZone3And5 = FENRETOR.Viewer.Common.CoupledZone3And5Enum.No;

                // A fresh list ensures the humidity object receives only its own two zones and not
                // the temperature ones.
                alarmHandlingSensorZoneUserSpecifiedList = new List<FENRETOR.Viewer.Common.IAlarmHandlingSensorZoneUserSpecified>();
                // Humidity reuses the temperature delay because the form has only one delay field.
                alarmHandlingSensorZoneUserSpecifiedList.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneThree, FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes, upperThresholdHumidity, allowedDurationSpan, true, null, FENRETOR.Viewer.Common.ZoneModeEnum.Single));
                alarmHandlingSensorZoneUserSpecifiedList.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneFive, FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes, lowerThresholdHumidity, allowedDurationSpan, true, null, FENRETOR.Viewer.Common.ZoneModeEnum.Single));
                alarmHandlingSensorViewHumidity.MergeToInitiatedAlarmHandlingSensorZoneList(alarmHandlingSensorZoneUserSpecifiedList);
            }
            catch (Exception e)
            {
                // Every failure in the try block ends up here: FormatException, OverflowException,
                // the unit InvalidOperationException, or an exception from a controller call. The
                // user sees one generic dialog, while LogInternalError records the exception
                // message and stack trace.
                MessageBox.Show(FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangeInvalidValue, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                FENRETOR.Viewer.Common.ErrorHandler.LogInternalError(e);
                return false;
            }

            // True is returned only when all four limits and the delay parsed and both ranges
            // passed the lower-below-upper check.
            return true;
        }
    }
}
