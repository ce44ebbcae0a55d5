/*
 * A WinForms user control that edits one min/max alarm range for a sensor: an upper threshold, a
 * lower threshold and one alarm delay with a selectable time unit. ApplyThresholdSettingsToForm
 * fills the boxes from zone three (upper) and zone five (lower) of an existing sensor and converts
 * the stored delay into a display unit. ApplyThresholdSettingsFromForm goes the other way: it
 * parses and checks the boxes, asks the controller for a new user-specified sensor in MinMax mode
 * and attaches both zones with the same delay. Both methods match the unit combo's items by their
 * resource strings, which the constructor adds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    public class ThresholdRangeSingle : UserControl
    {
        private IController controller;
        private IModel model;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBoxUpperThreshold;
        private Label labelUnitTemp1;
        private Label label6;
        private TextBox textBoxLowerThreshold;
        private Label label7;
        private Label labelUnitTemp2;
        private ComboBox comboBoxAlarmDelayTimeUnit;
        private TextBox textBoxAlarmDelayTime;
        private TableLayoutPanel tableLayoutPanel2;

        public ThresholdRangeSingle(IController controller, IModel model)
        {
            this.controller = controller;
            this.model = model;
            InitializeComponent();
            // The unit strings added here are the same values that ConvertTimeSpanToUnit assigns
            // to SelectedItem and that the save path compares against.
            comboBoxAlarmDelayTimeUnit.Items.AddRange(new object[]
            {
                ResourceMenu.UnitTimeMinutes,
                ResourceMenu.UnitTimeHours,
                ResourceMenu.UnitTimeDays
            });
            // Selecting minutes up front gives the save path a unit to read even if the form was
            // never loaded from a sensor.
            comboBoxAlarmDelayTimeUnit.SelectedIndex = 0;
        }

        public void ApplyThresholdSettingsToForm(IAlarmHandlingSensor ahs)
        {
            // The delay box keeps this default when the upper zone has no allowed duration, and
            // the unit combo then keeps its current selection.
            textBoxUpperThreshold.Text = "0.0";
            textBoxLowerThreshold.Text = "0.0";
            textBoxAlarmDelayTime.Text = "0.0";

            labelUnitTemp1.Text = ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            labelUnitTemp2.Text = ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;

            // Threshold is read through .Value, so each zone must carry a threshold. The delay is
            // taken from zone three only, because saving writes the same delay to both zones.
            IAlarmHandlingSensorZone upperZone = ahs.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
            textBoxUpperThreshold.Text = upperZone.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);

            IAlarmHandlingSensorZone lowerZone = ahs.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
            textBoxLowerThreshold.Text = lowerZone.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);

            if (upperZone.AllowedDuration.HasValue)
            {
                string unit = string.Empty;
                string value = string.Empty;
                ConvertTimeSpanToUnit(upperZone.AllowedDuration.Value, out unit, out value);
                comboBoxAlarmDelayTimeUnit.SelectedItem = unit;
                textBoxAlarmDelayTime.Text = value;
            }
        }

        /// <summary>
        /// A tenth of a day is 144 minutes and a tenth of an hour is 6 minutes, so the tick
        /// remainder tests below check that the span has at most one decimal in that unit. The
        /// minutes branch also formats to one decimal, so 100 seconds shows as 1.7 minutes.
        /// </summary>
        private void ConvertTimeSpanToUnit(TimeSpan duration, out string unit, out string value)
        {
            unit = string.Empty;
            value = string.Empty;

            // The largest unit that fits and shows the span exactly with one decimal is picked, so
            // 36 hours shows as 1.5 days, 25 hours as 25.0 hours and 90 minutes as 1.5 hours. Any
            // other value, including zero, is shown in minutes.
            if (duration >= TimeSpan.FromDays(1d) && duration.Ticks % TimeSpan.FromMinutes(144d).Ticks == 0)
            {
                unit = ResourceMenu.UnitTimeDays;
                value = duration.TotalDays.ToString("0.0", CultureInfo.CurrentCulture);
            }
            else if (duration >= TimeSpan.FromHours(1d) && duration.Ticks % TimeSpan.FromMinutes(6d).Ticks == 0)
            {
                unit = ResourceMenu.UnitTimeHours;
                value = duration.TotalHours.ToString("0.0", CultureInfo.CurrentCulture);
            }
            else
            {
                unit = ResourceMenu.UnitTimeMinutes;
                value = duration.TotalMinutes.ToString("0.0", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Returns false after showing a dialog on any invalid input. The out value is created
        /// before any parsing, so it is non-null even on failure, but its zones are set only when
        /// true is returned.
        /// </summary>
        public bool ApplyThresholdSettingsFromForm(out IAlarmHandlingSensorUserSpecified alarmHandlingSensorView)
        {
            alarmHandlingSensorView = controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.MinMax);
            try
            {
                // Parsing uses the current culture, matching how the thresholds are formatted when
                // loaded. The order check runs after rounding, so 19.96 and 20.04 both become 20.0
                // and are rejected as equal.
                double lowerThreshold = Math.Round(double.Parse(textBoxLowerThreshold.Text), 1, MidpointRounding.AwayFromZero);
                double upperThreshold = Math.Round(double.Parse(textBoxUpperThreshold.Text), 1, MidpointRounding.AwayFromZero);
                if (lowerThreshold >= upperThreshold)
                {
                    MessageBox.Show(ResourceApplication.DialogThresholdRangeLowerBiggerUpper, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                double delay = double.Parse(textBoxAlarmDelayTime.Text);
                // This rounding uses the default to-even mode, so 2.25 becomes 2.2, while the
                // thresholds above round 0.25 steps away from zero.
                delay = Math.Round(delay, 1);

                TimeSpan allowedDuration;
                if (comboBoxAlarmDelayTimeUnit.SelectedItem.ToString() == ResourceMenu.UnitTimeMinutes)
                {
                    allowedDuration = TimeSpan.FromMinutes(delay);
                }
                else if (comboBoxAlarmDelayTimeUnit.SelectedItem.ToString() == ResourceMenu.UnitTimeHours)
                {
                    allowedDuration = TimeSpan.FromHours(delay);
                }
                else if (comboBoxAlarmDelayTimeUnit.SelectedItem.ToString() == ResourceMenu.UnitTimeDays)
                {
                    allowedDuration = TimeSpan.FromDays(delay);
                }
                else
                {
                    // Reached only if the selection is none of the three unit strings; the catch
                    // below turns this into the invalid-value dialog.
                    throw new InvalidOperationException("Unspecified if case");
                }

                alarmHandlingSensorView.ID = 0u;
                alarmHandlingSensorView.AlarmMode = AlarmModeEnum.MinMax;
                alarmHandlingSensorView.CoupledZone3And5 = CoupledZone3And5Enum.No;

                List<IAlarmHandlingSensorZoneUserSpecified> zones = new List<IAlarmHandlingSensorZoneUserSpecified>();
                // Zone three gets the upper limit and zone five the lower, the same mapping used
                // when loading.
                zones.Add(controller.CreateNewAlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneThree, ZoneEnabledEnum.Yes, upperThreshold, allowedDuration, true, null, ZoneModeEnum.Single));
                zones.Add(controller.CreateNewAlarmHandlingSensorZoneUserSpecified(ZoneNumber.ZoneFive, ZoneEnabledEnum.Yes, lowerThreshold, allowedDuration, true, null, ZoneModeEnum.Single));
                alarmHandlingSensorView.MergeToInitiatedAlarmHandlingSensorZoneList(zones);
            }
            catch (Exception ex)
            {
                // Parse errors, a missing unit selection and exceptions from the controller calls
                // all end here with one generic message plus a log entry.
                MessageBox.Show(ResourceApplication.DialogThresholdRangeInvalidValue, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ErrorHandler.LogInternalError(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the designer's components container is disposed here; the child controls are
        /// disposed by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and captions come from the resource file through ApplyResources. In
        /// tableLayoutPanel1 the upper box sits in row 2 and the lower box in row 5, each with its
        /// temperature unit label in column 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThresholdRangeSingle));
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.comboBoxAlarmDelayTimeUnit = new ComboBox();
            this.textBoxAlarmDelayTime = new TextBox();
            this.label5 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.textBoxUpperThreshold = new TextBox();
            this.labelUnitTemp1 = new Label();
            this.textBoxLowerThreshold = new TextBox();
            this.labelUnitTemp2 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.comboBoxAlarmDelayTimeUnit, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxAlarmDelayTime, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // comboBoxAlarmDelayTimeUnit
            // 
            resources.ApplyResources(this.comboBoxAlarmDelayTimeUnit, "comboBoxAlarmDelayTimeUnit");
            this.comboBoxAlarmDelayTimeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAlarmDelayTimeUnit.FormattingEnabled = true;
            this.comboBoxAlarmDelayTimeUnit.Name = "comboBoxAlarmDelayTimeUnit";
            // 
            // textBoxAlarmDelayTime
            // 
            resources.ApplyResources(this.textBoxAlarmDelayTime, "textBoxAlarmDelayTime");
            this.textBoxAlarmDelayTime.Name = "textBoxAlarmDelayTime";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxUpperThreshold, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelUnitTemp1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLowerThreshold, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelUnitTemp2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxUpperThreshold
            // 
            resources.ApplyResources(this.textBoxUpperThreshold, "textBoxUpperThreshold");
            this.textBoxUpperThreshold.Name = "textBoxUpperThreshold";
            // 
            // labelUnitTemp1
            // 
            resources.ApplyResources(this.labelUnitTemp1, "labelUnitTemp1");
            this.labelUnitTemp1.Name = "labelUnitTemp1";
            // 
            // textBoxLowerThreshold
            // 
            resources.ApplyResources(this.textBoxLowerThreshold, "textBoxLowerThreshold");
            this.textBoxLowerThreshold.Name = "textBoxLowerThreshold";
            // 
            // labelUnitTemp2
            // 
            resources.ApplyResources(this.labelUnitTemp2, "labelUnitTemp2");
            this.labelUnitTemp2.Name = "labelUnitTemp2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ThresholdRangeSingle
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox1);
            this.Name = "ThresholdRangeSingle";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
