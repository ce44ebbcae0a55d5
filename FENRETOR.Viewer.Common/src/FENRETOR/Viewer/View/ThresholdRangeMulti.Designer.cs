using FENRETOR.Viewer.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
	public class ThresholdRangeMulti : UserControl
	{
		private IController controller;

		private IContainer components;

		private GroupBox groupBox1;

		private Panel panel2;

		private CheckBox checkBoxZone1Enable;

		private Label labelZ1;

		private TextBox textBoxZone1Threshold;

		private ComboBox comboBoxNoViolationsZ1;

		private ComboBox comboBoxEventTypeZ1;

		private ComboBox comboBoxAlarmDelayTimeUnitZ1;

		private TextBox textBoxAlarmDelayZone1;

		private TextBox textBoxZone6Threshold;

		private TextBox textBoxZone5Threshold;

		private TextBox textBoxZone3Threshold;

		private TextBox textBoxZone2Threshold;

		private ComboBox comboBoxNoViolationsZ6;

		private ComboBox comboBoxNoViolationsZ5;

		private ComboBox comboBoxNoViolationsZ3;

		private ComboBox comboBoxNoViolationsZ2;

		private ComboBox comboBoxEventTypeZ6;

		private ComboBox comboBoxEventTypeZ5;

		private ComboBox comboBoxEventTypeZ3;

		private ComboBox comboBoxEventTypeZ2;

		private ComboBox comboBoxAlarmDelayTimeUnitZ6;

		private ComboBox comboBoxAlarmDelayTimeUnitZ5;

		private ComboBox comboBoxAlarmDelayTimeUnitZ3;

		private ComboBox comboBoxAlarmDelayTimeUnitZ2;

		private TextBox textBoxAlarmDelayZone6;

		private TextBox textBoxAlarmDelayZone5;

		private TextBox textBoxAlarmDelayZone3;

		private TextBox textBoxAlarmDelayZone2;

		private CheckBox checkBoxZone6Enable;

		private CheckBox checkBoxZone2Enable;

		private Label labelZ6;

		private Label labelZ5;

		private Label labelZ4;

		private Label labelZ3;

		private Label labelZ2;

		private PictureBox pictureBoxZ5;

		private PictureBox pictureBoxZ3;

		private PictureBox pictureBoxZ2;

		private PictureBox pictureBoxZ1;

		private Label label10;

		private Label label9;

		private Label label8;

		private Label label7;

		private Label labelZ4Text;

		private Label label11;

		private PictureBox pictureBoxZ4;

		private CheckBox checkBoxZone3And5Coupled;

		private PictureBox pictureBoxZ6;

		private PictureBox pictureBoxZ7;

		private PictureBox pictureBoxZ0;

		private Label labelZ7;

		private Label labelZ0;

		private CheckBox checkBoxZone0Enable;

		private CheckBox checkBoxZone7Enable;

		private ComboBox comboBoxEventTypeZ0;

		private ComboBox comboBoxAlarmDelayTimeUnitZ7;

		private ComboBox comboBoxAlarmDelayTimeUnitZ0;

		private TextBox textBoxAlarmDelayZone7;

		private TextBox textBoxZone7Threshold;

		private TextBox textBoxAlarmDelayZone0;

		private TextBox textBoxZone0Threshold;

		private ComboBox comboBoxEventTypeZ7;

		private ComboBox comboBoxNoViolationsZ7;

		private ComboBox comboBoxNoViolationsZ0;

		public ThresholdRangeMulti(FENRETOR.Viewer.Common.IModel model, IController controller)
		{
			this.controller = controller;
			this.InitializeComponent();
			this.InitializeComboBoxItems();
			this.ApplyZoneColors(model);
			this.InitializeZoneStates();
		}

		public bool ApplyThresholdSettingsFromForm(out FENRETOR.Viewer.Common.IAlarmHandlingSensorUserSpecified alarmHandlingSensorView)
		{
			alarmHandlingSensorView = this.controller.CreateNewAlarmHandlingSensorUserSpecified(FENRETOR.Viewer.Common.AlarmModeEnum.Zones);
			try
			{
				FENRETOR.Viewer.Common.ZoneEnabledEnum zone0Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.No;
				double zone0Threshold = 0;
				TimeSpan zone0Delay = TimeSpan.Zero;
				FENRETOR.Viewer.Common.ZoneModeEnum zone0Mode = FENRETOR.Viewer.Common.ZoneModeEnum.Unknown;
				bool zone0Unlimited = false;
				uint? zone0Violations = default(uint?);
				if (this.checkBoxZone0Enable.Checked)
				{
					zone0Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes;
					zone0Threshold = Math.Round(double.Parse(this.textBoxZone0Threshold.Text), 1, MidpointRounding.AwayFromZero);
					zone0Delay = this.ParseDuration(this.comboBoxAlarmDelayTimeUnitZ0.SelectedItem.ToString(), this.textBoxAlarmDelayZone0.Text);
					if (this.comboBoxNoViolationsZ0.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited)
					{
						zone0Unlimited = true;
					}
					else
					{
						zone0Violations = new uint?(uint.Parse(this.comboBoxNoViolationsZ0.SelectedItem.ToString()));
					}
					zone0Mode = this.GetZoneMode(this.comboBoxEventTypeZ0.SelectedItem.ToString());
				}
				FENRETOR.Viewer.Common.ZoneEnabledEnum zone1Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.No;
				double zone1Threshold = 0;
				TimeSpan zone1Delay = TimeSpan.Zero;
				FENRETOR.Viewer.Common.ZoneModeEnum zone1Mode = FENRETOR.Viewer.Common.ZoneModeEnum.Unknown;
				bool zone1Unlimited = false;
				uint? zone1Violations = default(uint?);
				if (this.checkBoxZone1Enable.Checked)
				{
					zone1Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes;
					zone1Threshold = Math.Round(double.Parse(this.textBoxZone1Threshold.Text), 1, MidpointRounding.AwayFromZero);
					zone1Delay = this.ParseDuration(this.comboBoxAlarmDelayTimeUnitZ1.SelectedItem.ToString(), this.textBoxAlarmDelayZone1.Text);
					if (this.comboBoxNoViolationsZ1.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited)
					{
						zone1Unlimited = true;
					}
					else
					{
						zone1Violations = new uint?(uint.Parse(this.comboBoxNoViolationsZ1.SelectedItem.ToString()));
					}
					zone1Mode = this.GetZoneMode(this.comboBoxEventTypeZ1.SelectedItem.ToString());
				}
				if (zone0Enabled == FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes && zone1Enabled == FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes && zone0Threshold <= zone1Threshold)
				{
					MessageBox.Show(string.Format(CultureInfo.CurrentCulture, FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangePar1BiggerPar2, "H4", "H3"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				FENRETOR.Viewer.Common.ZoneEnabledEnum zone2Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.No;
				double zone2Threshold = 0;
				TimeSpan zone2Delay = TimeSpan.Zero;
				FENRETOR.Viewer.Common.ZoneModeEnum zone2Mode = FENRETOR.Viewer.Common.ZoneModeEnum.Unknown;
				bool zone2Unlimited = false;
				uint? zone2Violations = default(uint?);
				if (this.checkBoxZone2Enable.Checked)
				{
					zone2Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes;
					zone2Threshold = Math.Round(double.Parse(this.textBoxZone2Threshold.Text), 1, MidpointRounding.AwayFromZero);
					zone2Delay = this.ParseDuration(this.comboBoxAlarmDelayTimeUnitZ2.SelectedItem.ToString(), this.textBoxAlarmDelayZone2.Text);
					if (this.comboBoxNoViolationsZ2.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited)
					{
						zone2Unlimited = true;
					}
					else
					{
						zone2Violations = new uint?(uint.Parse(this.comboBoxNoViolationsZ2.SelectedItem.ToString()));
					}
					zone2Mode = this.GetZoneMode(this.comboBoxEventTypeZ2.SelectedItem.ToString());
				}
				if (zone1Enabled == FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes && zone2Enabled == FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes && zone1Threshold <= zone2Threshold)
				{
					MessageBox.Show(string.Format(CultureInfo.CurrentCulture, FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangePar1BiggerPar2, "H3", "H2"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				double zone3Threshold = Math.Round(double.Parse(this.textBoxZone3Threshold.Text), 1, MidpointRounding.AwayFromZero);
				TimeSpan zone3Delay = this.ParseDuration(this.comboBoxAlarmDelayTimeUnitZ3.SelectedItem.ToString(), this.textBoxAlarmDelayZone3.Text);
				bool zone3Unlimited = false;
				uint? zone3Violations = default(uint?);
				if (this.comboBoxNoViolationsZ3.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited)
				{
					zone3Unlimited = true;
				}
				else
				{
					zone3Violations = new uint?(uint.Parse(this.comboBoxNoViolationsZ3.SelectedItem.ToString()));
				}
				FENRETOR.Viewer.Common.ZoneModeEnum zone3Mode = this.GetZoneMode(this.comboBoxEventTypeZ3.SelectedItem.ToString());
				if (zone2Enabled == FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes && zone2Threshold <= zone3Threshold)
				{
					MessageBox.Show(string.Format(CultureInfo.CurrentCulture, FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangePar1BiggerPar2, "H2", "H1"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				double zone5Threshold = Math.Round(double.Parse(this.textBoxZone5Threshold.Text), 1, MidpointRounding.AwayFromZero);
				TimeSpan zone5Delay = this.ParseDuration(this.comboBoxAlarmDelayTimeUnitZ5.SelectedItem.ToString(), this.textBoxAlarmDelayZone5.Text);
				bool zone5Unlimited = false;
				uint? zone5Violations = default(uint?);
				if (this.comboBoxNoViolationsZ5.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited)
				{
					zone5Unlimited = true;
				}
				else
				{
					zone5Violations = new uint?(uint.Parse(this.comboBoxNoViolationsZ5.SelectedItem.ToString()));
				}
				FENRETOR.Viewer.Common.ZoneModeEnum zone5Mode = this.GetZoneMode(this.comboBoxEventTypeZ5.SelectedItem.ToString());
				if (zone3Threshold <= zone5Threshold)
				{
					MessageBox.Show(string.Format(CultureInfo.CurrentCulture, FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangePar1BiggerPar2, "H1", "L1"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				FENRETOR.Viewer.Common.ZoneEnabledEnum zone6Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.No;
				double zone6Threshold = 0;
				TimeSpan zone6Delay = TimeSpan.Zero;
				FENRETOR.Viewer.Common.ZoneModeEnum zone6Mode = FENRETOR.Viewer.Common.ZoneModeEnum.Unknown;
				bool zone6Unlimited = false;
				uint? zone6Violations = default(uint?);
				if (this.checkBoxZone6Enable.Checked)
				{
					zone6Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes;
					zone6Threshold = Math.Round(double.Parse(this.textBoxZone6Threshold.Text), 1, MidpointRounding.AwayFromZero);
					zone6Delay = this.ParseDuration(this.comboBoxAlarmDelayTimeUnitZ6.SelectedItem.ToString(), this.textBoxAlarmDelayZone6.Text);
					if (this.comboBoxNoViolationsZ6.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited)
					{
						zone6Unlimited = true;
					}
					else
					{
						zone6Violations = new uint?(uint.Parse(this.comboBoxNoViolationsZ6.SelectedItem.ToString()));
					}
					zone6Mode = this.GetZoneMode(this.comboBoxEventTypeZ6.SelectedItem.ToString());
				}
				if (zone6Enabled == FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes && zone5Threshold <= zone6Threshold)
				{
					MessageBox.Show(string.Format(CultureInfo.CurrentCulture, FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangePar1BiggerPar2, "L1", "L2"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				FENRETOR.Viewer.Common.ZoneEnabledEnum zone7Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.No;
				double zone7Threshold = 0;
				TimeSpan zone7Delay = TimeSpan.Zero;
				FENRETOR.Viewer.Common.ZoneModeEnum zone7Mode = FENRETOR.Viewer.Common.ZoneModeEnum.Unknown;
				bool zone7Unlimited = false;
				uint? zone7Violations = default(uint?);
				if (this.checkBoxZone7Enable.Checked)
				{
					zone7Enabled = FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes;
					zone7Threshold = Math.Round(double.Parse(this.textBoxZone7Threshold.Text), 1, MidpointRounding.AwayFromZero);
					zone7Delay = this.ParseDuration(this.comboBoxAlarmDelayTimeUnitZ7.SelectedItem.ToString(), this.textBoxAlarmDelayZone7.Text);
					if (this.comboBoxNoViolationsZ7.SelectedItem.ToString() == FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited)
					{
						zone7Unlimited = true;
					}
					else
					{
						zone7Violations = new uint?(uint.Parse(this.comboBoxNoViolationsZ7.SelectedItem.ToString()));
					}
					zone7Mode = this.GetZoneMode(this.comboBoxEventTypeZ7.SelectedItem.ToString());
				}
				if (zone7Enabled == FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes && zone6Threshold <= zone7Threshold)
				{
					MessageBox.Show(string.Format(CultureInfo.CurrentCulture, FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangePar1BiggerPar2, "L2", "L3"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				alarmHandlingSensorView.ID = 0;
				alarmHandlingSensorView.AlarmMode = FENRETOR.Viewer.Common.AlarmModeEnum.Zones;
				alarmHandlingSensorView.CoupledZone3And5 = (this.checkBoxZone3And5Coupled.Checked ? FENRETOR.Viewer.Common.CoupledZone3And5Enum.Yes : FENRETOR.Viewer.Common.CoupledZone3And5Enum.No);
				List<FENRETOR.Viewer.Common.IAlarmHandlingSensorZoneUserSpecified> alarmHandlingSensorZoneUserSpecifieds = new List<FENRETOR.Viewer.Common.IAlarmHandlingSensorZoneUserSpecified>();
				alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneZero, zone0Enabled, new double?(zone0Threshold), new TimeSpan?(zone0Delay), new bool?(zone0Unlimited), zone0Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone0Mode)));
				alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneOne, zone1Enabled, new double?(zone1Threshold), new TimeSpan?(zone1Delay), new bool?(zone1Unlimited), zone1Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone1Mode)));
				alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneTwo, zone2Enabled, new double?(zone2Threshold), new TimeSpan?(zone2Delay), new bool?(zone2Unlimited), zone2Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone2Mode)));
				alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneThree, FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes, new double?(zone3Threshold), new TimeSpan?(zone3Delay), new bool?(zone3Unlimited), zone3Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone3Mode)));
				switch (alarmHandlingSensorView.CoupledZone3And5)
				{
				case FENRETOR.Viewer.Common.CoupledZone3And5Enum.Yes:
					alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneFive, FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes, new double?(zone5Threshold), new TimeSpan?(zone3Delay), new bool?(zone3Unlimited), zone3Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone3Mode)));
					break;
				default:
					alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneFive, FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes, new double?(zone5Threshold), new TimeSpan?(zone5Delay), new bool?(zone5Unlimited), zone5Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone5Mode)));
					break;
				}
				alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneSix, zone6Enabled, new double?(zone6Threshold), new TimeSpan?(zone6Delay), new bool?(zone6Unlimited), zone6Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone6Mode)));
				alarmHandlingSensorZoneUserSpecifieds.Add(this.controller.CreateNewAlarmHandlingSensorZoneUserSpecified(FENRETOR.Viewer.Common.ZoneNumber.ZoneSeven, zone7Enabled, new double?(zone7Threshold), new TimeSpan?(zone7Delay), new bool?(zone7Unlimited), zone7Violations, new FENRETOR.Viewer.Common.ZoneModeEnum?(zone7Mode)));
				alarmHandlingSensorView.MergeToInitiatedAlarmHandlingSensorZoneList(alarmHandlingSensorZoneUserSpecifieds);
			}
			catch (Exception exception)
			{
				MessageBox.Show(FENRETOR.Viewer.Common.ResourceApplication.DialogThresholdRangeInvalidValue, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				FENRETOR.Viewer.Common.ErrorHandler.LogInternalError(exception);
				return false;
			}
			return true;
		}

		public void ApplyThresholdSettingsToForm(FENRETOR.Viewer.Common.IAlarmHandlingSensor ahs)
		{
			this.checkBoxZone3And5Coupled.Checked = ahs.CoupledZone3And5 == FENRETOR.Viewer.Common.CoupledZone3And5Enum.Yes;
			FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone0 = ahs.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneZero);
			switch (zone0.ZoneEnabled)
			{
			case FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes:
			{
				this.checkBoxZone0Enable.Checked = true;
				this.textBoxZone0Threshold.Text = zone0.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);
				string zone0Unit = string.Empty;
				string zone0Value = string.Empty;
				this.SplitDuration(zone0.AllowedDuration.Value, out zone0Unit, out zone0Value);
				this.comboBoxAlarmDelayTimeUnitZ0.SelectedItem = zone0Unit;
				this.textBoxAlarmDelayZone0.Text = zone0Value;
				this.comboBoxEventTypeZ0.SelectedItem = this.GetEventType(zone0);
				this.comboBoxNoViolationsZ0.SelectedItem = this.GetViolations(zone0);
				break;
			}
			default:
				this.checkBoxZone0Enable.Checked = false;
				break;
			}
			FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone1 = ahs.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneOne);
			switch (zone1.ZoneEnabled)
			{
			case FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes:
			{
				this.checkBoxZone1Enable.Checked = true;
				this.textBoxZone1Threshold.Text = zone1.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);
				string zone1Unit = string.Empty;
				string zone1Value = string.Empty;
				this.SplitDuration(zone1.AllowedDuration.Value, out zone1Unit, out zone1Value);
				this.comboBoxAlarmDelayTimeUnitZ1.SelectedItem = zone1Unit;
				this.textBoxAlarmDelayZone1.Text = zone1Value;
				this.comboBoxEventTypeZ1.SelectedItem = this.GetEventType(zone1);
				this.comboBoxNoViolationsZ1.SelectedItem = this.GetViolations(zone1);
				break;
			}
			default:
				this.checkBoxZone1Enable.Checked = false;
				break;
			}
			FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone2 = ahs.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneTwo);
			switch (zone2.ZoneEnabled)
			{
			case FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes:
			{
				this.checkBoxZone2Enable.Checked = true;
				this.textBoxZone2Threshold.Text = zone2.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);
				string zone2Unit = string.Empty;
				string zone2Value = string.Empty;
				this.SplitDuration(zone2.AllowedDuration.Value, out zone2Unit, out zone2Value);
				this.comboBoxAlarmDelayTimeUnitZ2.SelectedItem = zone2Unit;
				this.textBoxAlarmDelayZone2.Text = zone2Value;
				this.comboBoxEventTypeZ2.SelectedItem = this.GetEventType(zone2);
				this.comboBoxNoViolationsZ2.SelectedItem = this.GetViolations(zone2);
				break;
			}
			default:
				this.checkBoxZone2Enable.Checked = false;
				break;
			}
			FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone3 = ahs.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneThree);
			this.textBoxZone3Threshold.Text = zone3.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);
			string zone3Unit = string.Empty;
			string zone3Value = string.Empty;
			this.SplitDuration(zone3.AllowedDuration.Value, out zone3Unit, out zone3Value);
			this.comboBoxAlarmDelayTimeUnitZ3.SelectedItem = zone3Unit;
			this.textBoxAlarmDelayZone3.Text = zone3Value;
			this.comboBoxEventTypeZ3.SelectedItem = this.GetEventType(zone3);
			this.comboBoxNoViolationsZ3.SelectedItem = this.GetViolations(zone3);
			FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone5 = ahs.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneFive);
			this.SetZone5Coupled(ahs.CoupledZone3And5 == FENRETOR.Viewer.Common.CoupledZone3And5Enum.Yes);
			this.textBoxZone5Threshold.Text = zone5.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);
			string zone5Unit = string.Empty;
			string zone5Value = string.Empty;
			this.SplitDuration(zone5.AllowedDuration.Value, out zone5Unit, out zone5Value);
			this.comboBoxAlarmDelayTimeUnitZ5.SelectedItem = zone5Unit;
			this.textBoxAlarmDelayZone5.Text = zone5Value;
			this.comboBoxEventTypeZ5.SelectedItem = this.GetEventType(zone5);
			this.comboBoxNoViolationsZ5.SelectedItem = this.GetViolations(zone5);
			FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone6 = ahs.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneSix);
			switch (zone6.ZoneEnabled)
			{
			case FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes:
			{
				this.checkBoxZone6Enable.Checked = true;
				this.textBoxZone6Threshold.Text = zone6.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);
				string zone6Unit = string.Empty;
				string zone6Value = string.Empty;
				this.SplitDuration(zone6.AllowedDuration.Value, out zone6Unit, out zone6Value);
				this.comboBoxAlarmDelayTimeUnitZ6.SelectedItem = zone6Unit;
				this.textBoxAlarmDelayZone6.Text = zone6Value;
				this.comboBoxEventTypeZ6.SelectedItem = this.GetEventType(zone6);
				this.comboBoxNoViolationsZ6.SelectedItem = this.GetViolations(zone6);
				break;
			}
			default:
				this.checkBoxZone6Enable.Checked = false;
				break;
			}
			FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone7 = ahs.GetAlarmHandlingSensorZoneByZoneNumber(FENRETOR.Viewer.Common.ZoneNumber.ZoneSeven);
			switch (zone7.ZoneEnabled)
			{
			case FENRETOR.Viewer.Common.ZoneEnabledEnum.Yes:
			{
				this.checkBoxZone7Enable.Checked = true;
				this.textBoxZone7Threshold.Text = zone7.Threshold.Value.ToString("0.0", CultureInfo.CurrentCulture);
				string zone7Unit = string.Empty;
				string zone7Value = string.Empty;
				this.SplitDuration(zone7.AllowedDuration.Value, out zone7Unit, out zone7Value);
				this.comboBoxAlarmDelayTimeUnitZ7.SelectedItem = zone7Unit;
				this.textBoxAlarmDelayZone7.Text = zone7Value;
				this.comboBoxEventTypeZ7.SelectedItem = this.GetEventType(zone7);
				this.comboBoxNoViolationsZ7.SelectedItem = this.GetViolations(zone7);
				break;
			}
			default:
				this.checkBoxZone7Enable.Checked = false;
				break;
			}
		}

		private string GetViolations(FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone)
		{
			string result;
			if (zone.UnlimitedViolationsAllowed.Value)
			{
				result = FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited;
			}
			else
			{
				uint value = zone.AllowedViolations.Value;
				result = value.ToString();
			}
			return result;
		}

		private string GetEventType(FENRETOR.Viewer.Common.IAlarmHandlingSensorZone zone)
		{
			string result = string.Empty;
			switch (zone.ZoneMode.Value)
			{
			case FENRETOR.Viewer.Common.ZoneModeEnum.Cumulative:
				result = FENRETOR.Viewer.Common.ResourceMenu.EventTypeCumulative;
				break;
			case FENRETOR.Viewer.Common.ZoneModeEnum.Single:
				result = FENRETOR.Viewer.Common.ResourceMenu.EventTypeSingle;
				break;
			default:
				FENRETOR.Viewer.Common.ErrorHandler.LogInternalError("Unspecified switch case at DialogThresholdRangeMulti.GetEventType");
				break;
			}
			return result;
		}

		private FENRETOR.Viewer.Common.ZoneModeEnum GetZoneMode(string eventType)
		{
			FENRETOR.Viewer.Common.ZoneModeEnum result = FENRETOR.Viewer.Common.ZoneModeEnum.Unknown;
			if (eventType == FENRETOR.Viewer.Common.ResourceMenu.EventTypeCumulative)
			{
				result = FENRETOR.Viewer.Common.ZoneModeEnum.Cumulative;
			}
			else if (eventType == FENRETOR.Viewer.Common.ResourceMenu.EventTypeSingle)
			{
				result = FENRETOR.Viewer.Common.ZoneModeEnum.Single;
			}
			else
			{
				FENRETOR.Viewer.Common.ErrorHandler.LogInternalError("Unspecified switch case at DialogThresholdRangeMulti.GetEventType");
			}
			return result;
		}

		private void InitializeComboBoxItems()
		{
			string[] timeUnits = new string[3]
			{
				FENRETOR.Viewer.Common.ResourceMenu.UnitTimeMinutes,
				FENRETOR.Viewer.Common.ResourceMenu.UnitTimeHours,
				FENRETOR.Viewer.Common.ResourceMenu.UnitTimeDays
			};
			this.comboBoxAlarmDelayTimeUnitZ0.Items.AddRange((object[])timeUnits);
			this.comboBoxAlarmDelayTimeUnitZ1.Items.AddRange((object[])timeUnits);
			this.comboBoxAlarmDelayTimeUnitZ2.Items.AddRange((object[])timeUnits);
			this.comboBoxAlarmDelayTimeUnitZ3.Items.AddRange((object[])timeUnits);
			this.comboBoxAlarmDelayTimeUnitZ5.Items.AddRange((object[])timeUnits);
			this.comboBoxAlarmDelayTimeUnitZ6.Items.AddRange((object[])timeUnits);
			this.comboBoxAlarmDelayTimeUnitZ7.Items.AddRange((object[])timeUnits);
			string[] eventTypes = new string[2]
			{
				FENRETOR.Viewer.Common.ResourceMenu.EventTypeSingle,
				FENRETOR.Viewer.Common.ResourceMenu.EventTypeCumulative
			};
			this.comboBoxEventTypeZ0.Items.AddRange((object[])eventTypes);
			this.comboBoxEventTypeZ1.Items.AddRange((object[])eventTypes);
			this.comboBoxEventTypeZ2.Items.AddRange((object[])eventTypes);
			this.comboBoxEventTypeZ3.Items.AddRange((object[])eventTypes);
			this.comboBoxEventTypeZ5.Items.AddRange((object[])eventTypes);
			this.comboBoxEventTypeZ6.Items.AddRange((object[])eventTypes);
			this.comboBoxEventTypeZ7.Items.AddRange((object[])eventTypes);
			string[] violations = new string[18]
			{
				FENRETOR.Viewer.Common.ResourceMenu.ViolationsUnlimited,
				"0",
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9",
				"10",
				"15",
				"20",
				"25",
				"30",
				"40",
				"50"
			};
			this.comboBoxNoViolationsZ0.Items.AddRange((object[])violations);
			this.comboBoxNoViolationsZ1.Items.AddRange((object[])violations);
			this.comboBoxNoViolationsZ2.Items.AddRange((object[])violations);
			this.comboBoxNoViolationsZ3.Items.AddRange((object[])violations);
			this.comboBoxNoViolationsZ5.Items.AddRange((object[])violations);
			this.comboBoxNoViolationsZ6.Items.AddRange((object[])violations);
			this.comboBoxNoViolationsZ7.Items.AddRange((object[])violations);
		}

		private void ApplyZoneColors(FENRETOR.Viewer.Common.IModel model)
		{
			this.pictureBoxZ0.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[0];
			this.labelZ0.BackColor = this.pictureBoxZ0.BackColor;
			this.checkBoxZone0Enable.BackColor = this.pictureBoxZ0.BackColor;
			this.pictureBoxZ1.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[1];
			this.labelZ1.BackColor = this.pictureBoxZ1.BackColor;
			this.checkBoxZone1Enable.BackColor = this.pictureBoxZ1.BackColor;
			this.pictureBoxZ2.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[2];
			this.labelZ2.BackColor = this.pictureBoxZ2.BackColor;
			this.checkBoxZone2Enable.BackColor = this.pictureBoxZ2.BackColor;
			this.pictureBoxZ3.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[3];
			this.labelZ3.BackColor = this.pictureBoxZ3.BackColor;
			this.pictureBoxZ4.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[4];
			this.labelZ4.BackColor = this.pictureBoxZ4.BackColor;
			this.labelZ4Text.BackColor = this.pictureBoxZ4.BackColor;
			this.pictureBoxZ5.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[5];
			this.labelZ5.BackColor = this.pictureBoxZ5.BackColor;
			this.pictureBoxZ6.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[6];
			this.labelZ6.BackColor = this.pictureBoxZ6.BackColor;
			this.checkBoxZone6Enable.BackColor = this.pictureBoxZ6.BackColor;
			this.pictureBoxZ7.BackColor = ApplicationSettingsProfile.Instance.AlarmZoneColors[7];
			this.labelZ7.BackColor = this.pictureBoxZ7.BackColor;
			this.checkBoxZone7Enable.BackColor = this.pictureBoxZ7.BackColor;
		}

		private void InitializeZoneStates()
		{
			this.checkBoxZone0Enable.Checked = false;
			this.checkBoxZone0Enable.Enabled = false;
			this.UpdateZone0();
			this.checkBoxZone1Enable.Checked = false;
			this.checkBoxZone1Enable.Enabled = false;
			this.UpdateZone1();
			this.checkBoxZone2Enable.Checked = false;
			this.UpdateZone2();
			this.ResetZone3();
			this.checkBoxZone3And5Coupled.Checked = true;
			this.UpdateZone5();
			this.checkBoxZone6Enable.Checked = false;
			this.UpdateZone6();
			this.checkBoxZone7Enable.Checked = false;
			this.checkBoxZone7Enable.Enabled = false;
			this.UpdateZone7();
			this.checkBoxZone3And5Coupled.Checked = true;
		}

		private void UpdateZone0()
		{
			bool @checked = this.checkBoxZone0Enable.Checked;
			this.EnableZone0Controls(@checked);
			if (!@checked)
			{
				this.textBoxZone0Threshold.Text = "0.0";
				this.textBoxAlarmDelayZone0.Text = "0";
				this.comboBoxAlarmDelayTimeUnitZ0.SelectedIndex = 0;
				this.comboBoxEventTypeZ0.SelectedIndex = 0;
				this.comboBoxNoViolationsZ0.SelectedIndex = 0;
			}
		}

		private void UpdateZone1()
		{
			bool @checked = this.checkBoxZone1Enable.Checked;
			this.EnableZone1Controls(@checked);
			if (!@checked)
			{
				this.textBoxZone1Threshold.Text = "0.0";
				this.textBoxAlarmDelayZone1.Text = "0";
				this.comboBoxAlarmDelayTimeUnitZ1.SelectedIndex = 0;
				this.comboBoxEventTypeZ1.SelectedIndex = 0;
				this.comboBoxNoViolationsZ1.SelectedIndex = 0;
			}
		}

		private void UpdateZone2()
		{
			bool @checked = this.checkBoxZone2Enable.Checked;
			this.EnableZone2Controls(@checked);
			if (!@checked)
			{
				this.textBoxZone2Threshold.Text = "0.0";
				this.textBoxAlarmDelayZone2.Text = "0";
				this.comboBoxAlarmDelayTimeUnitZ2.SelectedIndex = 0;
				this.comboBoxEventTypeZ2.SelectedIndex = 0;
				this.comboBoxNoViolationsZ2.SelectedIndex = 0;
			}
		}

		private void ResetZone3()
		{
			this.textBoxZone3Threshold.Text = "0.0";
			this.comboBoxAlarmDelayTimeUnitZ3.SelectedIndex = 0;
			this.comboBoxEventTypeZ3.SelectedIndex = 0;
			this.comboBoxNoViolationsZ3.SelectedIndex = 0;
		}

		private void UpdateZone5()
		{
			bool coupled = this.checkBoxZone3And5Coupled.Checked;
			this.SetZone5Coupled(coupled);
			if (coupled)
			{
				this.textBoxZone5Threshold.Text = "0.0";
				this.textBoxAlarmDelayZone5.Text = "0";
				this.comboBoxAlarmDelayTimeUnitZ5.SelectedIndex = 0;
				this.comboBoxEventTypeZ5.SelectedIndex = 0;
				this.comboBoxNoViolationsZ5.SelectedIndex = 0;
			}
		}

		private void UpdateZone6()
		{
			bool @checked = this.checkBoxZone6Enable.Checked;
			this.EnableZone6Controls(@checked);
			if (!@checked)
			{
				this.textBoxZone6Threshold.Text = "0.0";
				this.textBoxAlarmDelayZone6.Text = "0";
				this.comboBoxAlarmDelayTimeUnitZ6.SelectedIndex = 0;
				this.comboBoxEventTypeZ6.SelectedIndex = 0;
				this.comboBoxNoViolationsZ6.SelectedIndex = 0;
			}
		}

		private void UpdateZone7()
		{
			bool @checked = this.checkBoxZone7Enable.Checked;
			this.EnableZone7Controls(@checked);
			if (!@checked)
			{
				this.textBoxZone7Threshold.Text = "0.0";
				this.textBoxAlarmDelayZone7.Text = "0";
				this.comboBoxAlarmDelayTimeUnitZ7.SelectedIndex = 0;
				this.comboBoxEventTypeZ7.SelectedIndex = 0;
				this.comboBoxNoViolationsZ7.SelectedIndex = 0;
			}
		}

		private void EnableZone0Controls(bool enabled)
		{
			this.textBoxZone0Threshold.Enabled = enabled;
			this.textBoxAlarmDelayZone0.Enabled = enabled;
			this.comboBoxAlarmDelayTimeUnitZ0.Enabled = enabled;
			this.comboBoxEventTypeZ0.Enabled = enabled;
			this.comboBoxNoViolationsZ0.Enabled = enabled;
		}

		private void EnableZone1Controls(bool enabled)
		{
			this.textBoxZone1Threshold.Enabled = enabled;
			this.textBoxAlarmDelayZone1.Enabled = enabled;
			this.comboBoxAlarmDelayTimeUnitZ1.Enabled = enabled;
			this.comboBoxEventTypeZ1.Enabled = enabled;
			this.comboBoxNoViolationsZ1.Enabled = enabled;
		}

		private void EnableZone2Controls(bool enabled)
		{
			this.textBoxZone2Threshold.Enabled = enabled;
			this.textBoxAlarmDelayZone2.Enabled = enabled;
			this.comboBoxAlarmDelayTimeUnitZ2.Enabled = enabled;
			this.comboBoxEventTypeZ2.Enabled = enabled;
			this.comboBoxNoViolationsZ2.Enabled = enabled;
		}

		private void EnableZone6Controls(bool enabled)
		{
			this.textBoxZone6Threshold.Enabled = enabled;
			this.textBoxAlarmDelayZone6.Enabled = enabled;
			this.comboBoxAlarmDelayTimeUnitZ6.Enabled = enabled;
			this.comboBoxEventTypeZ6.Enabled = enabled;
			this.comboBoxNoViolationsZ6.Enabled = enabled;
		}

		private void EnableZone7Controls(bool enabled)
		{
			this.textBoxZone7Threshold.Enabled = enabled;
			this.textBoxAlarmDelayZone7.Enabled = enabled;
			this.comboBoxAlarmDelayTimeUnitZ7.Enabled = enabled;
			this.comboBoxEventTypeZ7.Enabled = enabled;
			this.comboBoxNoViolationsZ7.Enabled = enabled;
		}

		private void SetZone5Coupled(bool coupled)
		{
			this.textBoxAlarmDelayZone5.Enabled = !coupled;
			this.comboBoxAlarmDelayTimeUnitZ5.Enabled = !coupled;
			this.comboBoxEventTypeZ5.Enabled = !coupled;
			this.comboBoxNoViolationsZ5.Enabled = !coupled;
		}

		private void CheckBoxZone3And5Coupled_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxZone3And5Coupled.Checked)
			{
				this.SetZone5Coupled(true);
			}
			else
			{
				this.SetZone5Coupled(false);
			}
		}

		private void CheckBoxZone0Enable_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateZone0();
		}

		private void CheckBoxZone1Enable_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateZone1();
			if (this.checkBoxZone1Enable.Checked)
			{
				this.checkBoxZone0Enable.Enabled = true;
			}
			else
			{
				this.checkBoxZone0Enable.Checked = false;
				this.checkBoxZone0Enable.Enabled = false;
			}
			this.UpdateZone0();
		}

		private void CheckBoxZone2Enable_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateZone2();
			if (this.checkBoxZone2Enable.Checked)
			{
				this.checkBoxZone1Enable.Enabled = true;
			}
			else
			{
				this.checkBoxZone1Enable.Checked = false;
				this.checkBoxZone1Enable.Enabled = false;
			}
			this.UpdateZone1();
		}

		private void CheckBoxZone6Enable_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateZone6();
			if (this.checkBoxZone6Enable.Checked)
			{
				this.checkBoxZone7Enable.Enabled = true;
			}
			else
			{
				this.checkBoxZone7Enable.Checked = false;
				this.checkBoxZone7Enable.Enabled = false;
			}
			this.UpdateZone7();
		}

		private void CheckBoxZone7Enable_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateZone7();
		}

		private void SplitDuration(TimeSpan duration, out string unit, out string value)
		{
			unit = string.Empty;
			value = string.Empty;
			int totalMinutes = (int)duration.TotalMinutes;
			int totalHours = (int)duration.TotalHours;
			if (totalMinutes >= 60)
			{
				if (totalMinutes % 60 <= 0)
				{
					if (totalHours >= 24)
					{
						if (totalHours % 24 <= 0)
						{
							unit = FENRETOR.Viewer.Common.ResourceMenu.UnitTimeDays;
							value = duration.TotalDays.ToString();
							return;
						}
					}
					unit = FENRETOR.Viewer.Common.ResourceMenu.UnitTimeHours;
					value = duration.TotalHours.ToString();
					return;
				}
			}
			unit = FENRETOR.Viewer.Common.ResourceMenu.UnitTimeMinutes;
			value = duration.TotalMinutes.ToString();
		}

		private TimeSpan ParseDuration(string unit, string value)
		{
			TimeSpan zero = TimeSpan.Zero;
			try
			{
				if (unit == FENRETOR.Viewer.Common.ResourceMenu.UnitTimeMinutes)
				{
					zero = TimeSpan.FromMinutes(double.Parse(value));
				}
				else if (unit == FENRETOR.Viewer.Common.ResourceMenu.UnitTimeHours)
				{
					zero = TimeSpan.FromHours(double.Parse(value));
				}
				else
				{
					if (!(unit == FENRETOR.Viewer.Common.ResourceMenu.UnitTimeDays))
					{
						throw new InvalidOperationException("Unspecified if case");
					}
					zero = TimeSpan.FromDays(double.Parse(value));
				}
			}
			catch (Exception exception)
			{
				FENRETOR.Viewer.Common.ErrorHandler.ShowErrorMessage(FENRETOR.Viewer.Common.ResourceApplication.ErrorDialogThresholdRangeInvalidAlarmDelayInput, exception);
				throw;
			}
			return zero;
		}

		private void ShowToolTip(object sender, string text)
		{
			ToolTip toolTip = new ToolTip();
			Control control = (Control)sender;
			toolTip.SetToolTip(control, text);
		}

		private void PictureBoxZ1_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone1);
		}

		private void LabelZ1_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone1);
		}

		private void LabelZ2_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone2);
		}

		private void PictureBoxZ2_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone2);
		}

		private void LabelZ3_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone3);
		}

		private void PictureBoxZ3_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone3);
		}

		private void LabelZ4_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone4);
		}

		private void PictureBoxZ4_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone4);
		}

		private void LabelZ5_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone5);
		}

		private void PictureBoxZ5_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone5);
		}

		private void LabelZ6_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone6);
		}

		private void PictureBoxZ6_MouseHover(object sender, EventArgs e)
		{
			this.ShowToolTip(sender, FENRETOR.Viewer.Common.ResourceApplication.UserControlThresholdZone6);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.panel2 = new Panel();
			this.comboBoxNoViolationsZ7 = new ComboBox();
			this.comboBoxNoViolationsZ0 = new ComboBox();
			this.comboBoxEventTypeZ7 = new ComboBox();
			this.comboBoxEventTypeZ0 = new ComboBox();
			this.comboBoxAlarmDelayTimeUnitZ7 = new ComboBox();
			this.comboBoxAlarmDelayTimeUnitZ0 = new ComboBox();
			this.textBoxAlarmDelayZone7 = new TextBox();
			this.textBoxZone7Threshold = new TextBox();
			this.textBoxAlarmDelayZone0 = new TextBox();
			this.textBoxZone0Threshold = new TextBox();
			this.checkBoxZone7Enable = new CheckBox();
			this.checkBoxZone0Enable = new CheckBox();
			this.labelZ7 = new Label();
			this.labelZ0 = new Label();
			this.pictureBoxZ7 = new PictureBox();
			this.pictureBoxZ0 = new PictureBox();
			this.checkBoxZone3And5Coupled = new CheckBox();
			this.labelZ4Text = new Label();
			this.label11 = new Label();
			this.label10 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.label7 = new Label();
			this.textBoxZone6Threshold = new TextBox();
			this.textBoxZone5Threshold = new TextBox();
			this.textBoxZone3Threshold = new TextBox();
			this.textBoxZone2Threshold = new TextBox();
			this.comboBoxNoViolationsZ6 = new ComboBox();
			this.comboBoxNoViolationsZ5 = new ComboBox();
			this.comboBoxNoViolationsZ3 = new ComboBox();
			this.comboBoxNoViolationsZ2 = new ComboBox();
			this.comboBoxEventTypeZ6 = new ComboBox();
			this.comboBoxEventTypeZ5 = new ComboBox();
			this.comboBoxEventTypeZ3 = new ComboBox();
			this.comboBoxEventTypeZ2 = new ComboBox();
			this.comboBoxAlarmDelayTimeUnitZ6 = new ComboBox();
			this.comboBoxAlarmDelayTimeUnitZ5 = new ComboBox();
			this.comboBoxAlarmDelayTimeUnitZ3 = new ComboBox();
			this.comboBoxAlarmDelayTimeUnitZ2 = new ComboBox();
			this.textBoxAlarmDelayZone6 = new TextBox();
			this.textBoxAlarmDelayZone5 = new TextBox();
			this.textBoxAlarmDelayZone3 = new TextBox();
			this.textBoxAlarmDelayZone2 = new TextBox();
			this.checkBoxZone6Enable = new CheckBox();
			this.checkBoxZone2Enable = new CheckBox();
			this.labelZ6 = new Label();
			this.labelZ5 = new Label();
			this.labelZ4 = new Label();
			this.labelZ3 = new Label();
			this.labelZ2 = new Label();
			this.textBoxZone1Threshold = new TextBox();
			this.comboBoxNoViolationsZ1 = new ComboBox();
			this.comboBoxEventTypeZ1 = new ComboBox();
			this.comboBoxAlarmDelayTimeUnitZ1 = new ComboBox();
			this.textBoxAlarmDelayZone1 = new TextBox();
			this.checkBoxZone1Enable = new CheckBox();
			this.labelZ1 = new Label();
			this.pictureBoxZ6 = new PictureBox();
			this.pictureBoxZ5 = new PictureBox();
			this.pictureBoxZ4 = new PictureBox();
			this.pictureBoxZ3 = new PictureBox();
			this.pictureBoxZ2 = new PictureBox();
			this.pictureBoxZ1 = new PictureBox();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.pictureBoxZ7).BeginInit();
			((ISupportInitialize)this.pictureBoxZ0).BeginInit();
			((ISupportInitialize)this.pictureBoxZ6).BeginInit();
			((ISupportInitialize)this.pictureBoxZ5).BeginInit();
			((ISupportInitialize)this.pictureBoxZ4).BeginInit();
			((ISupportInitialize)this.pictureBoxZ3).BeginInit();
			((ISupportInitialize)this.pictureBoxZ2).BeginInit();
			((ISupportInitialize)this.pictureBoxZ1).BeginInit();
			this.SuspendLayout();
			this.groupBox1.Controls.Add(this.panel2);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FENRETOR.Viewer.View.ThresholdRangeMulti));
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.panel2.BackColor = SystemColors.Window;
			this.panel2.Controls.Add(this.comboBoxNoViolationsZ7);
			this.panel2.Controls.Add(this.comboBoxNoViolationsZ0);
			this.panel2.Controls.Add(this.comboBoxEventTypeZ7);
			this.panel2.Controls.Add(this.comboBoxEventTypeZ0);
			this.panel2.Controls.Add(this.comboBoxAlarmDelayTimeUnitZ7);
			this.panel2.Controls.Add(this.comboBoxAlarmDelayTimeUnitZ0);
			this.panel2.Controls.Add(this.textBoxAlarmDelayZone7);
			this.panel2.Controls.Add(this.textBoxZone7Threshold);
			this.panel2.Controls.Add(this.textBoxAlarmDelayZone0);
			this.panel2.Controls.Add(this.textBoxZone0Threshold);
			this.panel2.Controls.Add(this.checkBoxZone7Enable);
			this.panel2.Controls.Add(this.checkBoxZone0Enable);
			this.panel2.Controls.Add(this.labelZ7);
			this.panel2.Controls.Add(this.labelZ0);
			this.panel2.Controls.Add(this.pictureBoxZ7);
			this.panel2.Controls.Add(this.pictureBoxZ0);
			this.panel2.Controls.Add(this.checkBoxZone3And5Coupled);
			this.panel2.Controls.Add(this.labelZ4Text);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.textBoxZone6Threshold);
			this.panel2.Controls.Add(this.textBoxZone5Threshold);
			this.panel2.Controls.Add(this.textBoxZone3Threshold);
			this.panel2.Controls.Add(this.textBoxZone2Threshold);
			this.panel2.Controls.Add(this.comboBoxNoViolationsZ6);
			this.panel2.Controls.Add(this.comboBoxNoViolationsZ5);
			this.panel2.Controls.Add(this.comboBoxNoViolationsZ3);
			this.panel2.Controls.Add(this.comboBoxNoViolationsZ2);
			this.panel2.Controls.Add(this.comboBoxEventTypeZ6);
			this.panel2.Controls.Add(this.comboBoxEventTypeZ5);
			this.panel2.Controls.Add(this.comboBoxEventTypeZ3);
			this.panel2.Controls.Add(this.comboBoxEventTypeZ2);
			this.panel2.Controls.Add(this.comboBoxAlarmDelayTimeUnitZ6);
			this.panel2.Controls.Add(this.comboBoxAlarmDelayTimeUnitZ5);
			this.panel2.Controls.Add(this.comboBoxAlarmDelayTimeUnitZ3);
			this.panel2.Controls.Add(this.comboBoxAlarmDelayTimeUnitZ2);
			this.panel2.Controls.Add(this.textBoxAlarmDelayZone6);
			this.panel2.Controls.Add(this.textBoxAlarmDelayZone5);
			this.panel2.Controls.Add(this.textBoxAlarmDelayZone3);
			this.panel2.Controls.Add(this.textBoxAlarmDelayZone2);
			this.panel2.Controls.Add(this.checkBoxZone6Enable);
			this.panel2.Controls.Add(this.checkBoxZone2Enable);
			this.panel2.Controls.Add(this.labelZ6);
			this.panel2.Controls.Add(this.labelZ5);
			this.panel2.Controls.Add(this.labelZ4);
			this.panel2.Controls.Add(this.labelZ3);
			this.panel2.Controls.Add(this.labelZ2);
			this.panel2.Controls.Add(this.textBoxZone1Threshold);
			this.panel2.Controls.Add(this.comboBoxNoViolationsZ1);
			this.panel2.Controls.Add(this.comboBoxEventTypeZ1);
			this.panel2.Controls.Add(this.comboBoxAlarmDelayTimeUnitZ1);
			this.panel2.Controls.Add(this.textBoxAlarmDelayZone1);
			this.panel2.Controls.Add(this.checkBoxZone1Enable);
			this.panel2.Controls.Add(this.labelZ1);
			this.panel2.Controls.Add(this.pictureBoxZ6);
			this.panel2.Controls.Add(this.pictureBoxZ5);
			this.panel2.Controls.Add(this.pictureBoxZ4);
			this.panel2.Controls.Add(this.pictureBoxZ3);
			this.panel2.Controls.Add(this.pictureBoxZ2);
			this.panel2.Controls.Add(this.pictureBoxZ1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			this.comboBoxNoViolationsZ7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoViolationsZ7.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxNoViolationsZ7, "comboBoxNoViolationsZ7");
			this.comboBoxNoViolationsZ7.Name = "comboBoxNoViolationsZ7";
			this.comboBoxNoViolationsZ0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoViolationsZ0.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxNoViolationsZ0, "comboBoxNoViolationsZ0");
			this.comboBoxNoViolationsZ0.Name = "comboBoxNoViolationsZ0";
			this.comboBoxEventTypeZ7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEventTypeZ7.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEventTypeZ7, "comboBoxEventTypeZ7");
			this.comboBoxEventTypeZ7.Name = "comboBoxEventTypeZ7";
			this.comboBoxEventTypeZ0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEventTypeZ0.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEventTypeZ0, "comboBoxEventTypeZ0");
			this.comboBoxEventTypeZ0.Name = "comboBoxEventTypeZ0";
			this.comboBoxAlarmDelayTimeUnitZ7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlarmDelayTimeUnitZ7.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAlarmDelayTimeUnitZ7, "comboBoxAlarmDelayTimeUnitZ7");
			this.comboBoxAlarmDelayTimeUnitZ7.Name = "comboBoxAlarmDelayTimeUnitZ7";
			this.comboBoxAlarmDelayTimeUnitZ0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlarmDelayTimeUnitZ0.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAlarmDelayTimeUnitZ0, "comboBoxAlarmDelayTimeUnitZ0");
			this.comboBoxAlarmDelayTimeUnitZ0.Name = "comboBoxAlarmDelayTimeUnitZ0";
			resources.ApplyResources(this.textBoxAlarmDelayZone7, "textBoxAlarmDelayZone7");
			this.textBoxAlarmDelayZone7.Name = "textBoxAlarmDelayZone7";
			resources.ApplyResources(this.textBoxZone7Threshold, "textBoxZone7Threshold");
			this.textBoxZone7Threshold.Name = "textBoxZone7Threshold";
			resources.ApplyResources(this.textBoxAlarmDelayZone0, "textBoxAlarmDelayZone0");
			this.textBoxAlarmDelayZone0.Name = "textBoxAlarmDelayZone0";
			resources.ApplyResources(this.textBoxZone0Threshold, "textBoxZone0Threshold");
			this.textBoxZone0Threshold.Name = "textBoxZone0Threshold";
			resources.ApplyResources(this.checkBoxZone7Enable, "checkBoxZone7Enable");
			this.checkBoxZone7Enable.Name = "checkBoxZone7Enable";
			this.checkBoxZone7Enable.UseVisualStyleBackColor = true;
			this.checkBoxZone7Enable.CheckedChanged += new EventHandler(this.CheckBoxZone7Enable_CheckedChanged);
			resources.ApplyResources(this.checkBoxZone0Enable, "checkBoxZone0Enable");
			this.checkBoxZone0Enable.Name = "checkBoxZone0Enable";
			this.checkBoxZone0Enable.UseVisualStyleBackColor = true;
			this.checkBoxZone0Enable.CheckedChanged += new EventHandler(this.CheckBoxZone0Enable_CheckedChanged);
			resources.ApplyResources(this.labelZ7, "labelZ7");
			this.labelZ7.Name = "labelZ7";
			resources.ApplyResources(this.labelZ0, "labelZ0");
			this.labelZ0.Name = "labelZ0";
			this.pictureBoxZ7.BackColor = Color.Silver;
			resources.ApplyResources(this.pictureBoxZ7, "pictureBoxZ7");
			this.pictureBoxZ7.Name = "pictureBoxZ7";
			this.pictureBoxZ7.TabStop = false;
			this.pictureBoxZ0.BackColor = Color.FromArgb(224, 224, 224);
			resources.ApplyResources(this.pictureBoxZ0, "pictureBoxZ0");
			this.pictureBoxZ0.Name = "pictureBoxZ0";
			this.pictureBoxZ0.TabStop = false;
			resources.ApplyResources(this.checkBoxZone3And5Coupled, "checkBoxZone3And5Coupled");
			this.checkBoxZone3And5Coupled.Name = "checkBoxZone3And5Coupled";
			this.checkBoxZone3And5Coupled.UseVisualStyleBackColor = true;
			this.checkBoxZone3And5Coupled.CheckedChanged += new EventHandler(this.CheckBoxZone3And5Coupled_CheckedChanged);
			resources.ApplyResources(this.labelZ4Text, "labelZ4Text");
			this.labelZ4Text.Name = "labelZ4Text";
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			resources.ApplyResources(this.textBoxZone6Threshold, "textBoxZone6Threshold");
			this.textBoxZone6Threshold.Name = "textBoxZone6Threshold";
			resources.ApplyResources(this.textBoxZone5Threshold, "textBoxZone5Threshold");
			this.textBoxZone5Threshold.Name = "textBoxZone5Threshold";
			resources.ApplyResources(this.textBoxZone3Threshold, "textBoxZone3Threshold");
			this.textBoxZone3Threshold.Name = "textBoxZone3Threshold";
			resources.ApplyResources(this.textBoxZone2Threshold, "textBoxZone2Threshold");
			this.textBoxZone2Threshold.Name = "textBoxZone2Threshold";
			this.comboBoxNoViolationsZ6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoViolationsZ6.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxNoViolationsZ6, "comboBoxNoViolationsZ6");
			this.comboBoxNoViolationsZ6.Name = "comboBoxNoViolationsZ6";
			this.comboBoxNoViolationsZ5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoViolationsZ5.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxNoViolationsZ5, "comboBoxNoViolationsZ5");
			this.comboBoxNoViolationsZ5.Name = "comboBoxNoViolationsZ5";
			this.comboBoxNoViolationsZ3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoViolationsZ3.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxNoViolationsZ3, "comboBoxNoViolationsZ3");
			this.comboBoxNoViolationsZ3.Name = "comboBoxNoViolationsZ3";
			this.comboBoxNoViolationsZ2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoViolationsZ2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxNoViolationsZ2, "comboBoxNoViolationsZ2");
			this.comboBoxNoViolationsZ2.Name = "comboBoxNoViolationsZ2";
			this.comboBoxEventTypeZ6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEventTypeZ6.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEventTypeZ6, "comboBoxEventTypeZ6");
			this.comboBoxEventTypeZ6.Name = "comboBoxEventTypeZ6";
			this.comboBoxEventTypeZ5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEventTypeZ5.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEventTypeZ5, "comboBoxEventTypeZ5");
			this.comboBoxEventTypeZ5.Name = "comboBoxEventTypeZ5";
			this.comboBoxEventTypeZ3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEventTypeZ3.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEventTypeZ3, "comboBoxEventTypeZ3");
			this.comboBoxEventTypeZ3.Name = "comboBoxEventTypeZ3";
			this.comboBoxEventTypeZ2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEventTypeZ2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEventTypeZ2, "comboBoxEventTypeZ2");
			this.comboBoxEventTypeZ2.Name = "comboBoxEventTypeZ2";
			this.comboBoxAlarmDelayTimeUnitZ6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlarmDelayTimeUnitZ6.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAlarmDelayTimeUnitZ6, "comboBoxAlarmDelayTimeUnitZ6");
			this.comboBoxAlarmDelayTimeUnitZ6.Name = "comboBoxAlarmDelayTimeUnitZ6";
			this.comboBoxAlarmDelayTimeUnitZ5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlarmDelayTimeUnitZ5.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAlarmDelayTimeUnitZ5, "comboBoxAlarmDelayTimeUnitZ5");
			this.comboBoxAlarmDelayTimeUnitZ5.Name = "comboBoxAlarmDelayTimeUnitZ5";
			this.comboBoxAlarmDelayTimeUnitZ3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlarmDelayTimeUnitZ3.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAlarmDelayTimeUnitZ3, "comboBoxAlarmDelayTimeUnitZ3");
			this.comboBoxAlarmDelayTimeUnitZ3.Name = "comboBoxAlarmDelayTimeUnitZ3";
			this.comboBoxAlarmDelayTimeUnitZ2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlarmDelayTimeUnitZ2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAlarmDelayTimeUnitZ2, "comboBoxAlarmDelayTimeUnitZ2");
			this.comboBoxAlarmDelayTimeUnitZ2.Name = "comboBoxAlarmDelayTimeUnitZ2";
			resources.ApplyResources(this.textBoxAlarmDelayZone6, "textBoxAlarmDelayZone6");
			this.textBoxAlarmDelayZone6.Name = "textBoxAlarmDelayZone6";
			resources.ApplyResources(this.textBoxAlarmDelayZone5, "textBoxAlarmDelayZone5");
			this.textBoxAlarmDelayZone5.Name = "textBoxAlarmDelayZone5";
			resources.ApplyResources(this.textBoxAlarmDelayZone3, "textBoxAlarmDelayZone3");
			this.textBoxAlarmDelayZone3.Name = "textBoxAlarmDelayZone3";
			resources.ApplyResources(this.textBoxAlarmDelayZone2, "textBoxAlarmDelayZone2");
			this.textBoxAlarmDelayZone2.Name = "textBoxAlarmDelayZone2";
			resources.ApplyResources(this.checkBoxZone6Enable, "checkBoxZone6Enable");
			this.checkBoxZone6Enable.Name = "checkBoxZone6Enable";
			this.checkBoxZone6Enable.UseVisualStyleBackColor = true;
			this.checkBoxZone6Enable.CheckedChanged += new EventHandler(this.CheckBoxZone6Enable_CheckedChanged);
			resources.ApplyResources(this.checkBoxZone2Enable, "checkBoxZone2Enable");
			this.checkBoxZone2Enable.Name = "checkBoxZone2Enable";
			this.checkBoxZone2Enable.UseVisualStyleBackColor = true;
			this.checkBoxZone2Enable.CheckedChanged += new EventHandler(this.CheckBoxZone2Enable_CheckedChanged);
			resources.ApplyResources(this.labelZ6, "labelZ6");
			this.labelZ6.Name = "labelZ6";
			this.labelZ6.MouseHover += new EventHandler(this.LabelZ6_MouseHover);
			resources.ApplyResources(this.labelZ5, "labelZ5");
			this.labelZ5.Name = "labelZ5";
			this.labelZ5.MouseHover += new EventHandler(this.LabelZ5_MouseHover);
			resources.ApplyResources(this.labelZ4, "labelZ4");
			this.labelZ4.Name = "labelZ4";
			this.labelZ4.MouseHover += new EventHandler(this.LabelZ4_MouseHover);
			resources.ApplyResources(this.labelZ3, "labelZ3");
			this.labelZ3.Name = "labelZ3";
			this.labelZ3.MouseHover += new EventHandler(this.LabelZ3_MouseHover);
			resources.ApplyResources(this.labelZ2, "labelZ2");
			this.labelZ2.Name = "labelZ2";
			this.labelZ2.MouseHover += new EventHandler(this.LabelZ2_MouseHover);
			resources.ApplyResources(this.textBoxZone1Threshold, "textBoxZone1Threshold");
			this.textBoxZone1Threshold.Name = "textBoxZone1Threshold";
			this.comboBoxNoViolationsZ1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNoViolationsZ1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxNoViolationsZ1, "comboBoxNoViolationsZ1");
			this.comboBoxNoViolationsZ1.Name = "comboBoxNoViolationsZ1";
			this.comboBoxEventTypeZ1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxEventTypeZ1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxEventTypeZ1, "comboBoxEventTypeZ1");
			this.comboBoxEventTypeZ1.Name = "comboBoxEventTypeZ1";
			this.comboBoxAlarmDelayTimeUnitZ1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxAlarmDelayTimeUnitZ1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAlarmDelayTimeUnitZ1, "comboBoxAlarmDelayTimeUnitZ1");
			this.comboBoxAlarmDelayTimeUnitZ1.Name = "comboBoxAlarmDelayTimeUnitZ1";
			resources.ApplyResources(this.textBoxAlarmDelayZone1, "textBoxAlarmDelayZone1");
			this.textBoxAlarmDelayZone1.Name = "textBoxAlarmDelayZone1";
			resources.ApplyResources(this.checkBoxZone1Enable, "checkBoxZone1Enable");
			this.checkBoxZone1Enable.Name = "checkBoxZone1Enable";
			this.checkBoxZone1Enable.UseVisualStyleBackColor = true;
			this.checkBoxZone1Enable.CheckedChanged += new EventHandler(this.CheckBoxZone1Enable_CheckedChanged);
			resources.ApplyResources(this.labelZ1, "labelZ1");
			this.labelZ1.Name = "labelZ1";
			this.labelZ1.MouseHover += new EventHandler(this.LabelZ1_MouseHover);
			this.pictureBoxZ6.BackColor = Color.FromArgb(224, 224, 224);
			resources.ApplyResources(this.pictureBoxZ6, "pictureBoxZ6");
			this.pictureBoxZ6.Name = "pictureBoxZ6";
			this.pictureBoxZ6.TabStop = false;
			this.pictureBoxZ6.MouseHover += new EventHandler(this.PictureBoxZ6_MouseHover);
			this.pictureBoxZ5.BackColor = Color.Silver;
			resources.ApplyResources(this.pictureBoxZ5, "pictureBoxZ5");
			this.pictureBoxZ5.Name = "pictureBoxZ5";
			this.pictureBoxZ5.TabStop = false;
			this.pictureBoxZ5.MouseHover += new EventHandler(this.PictureBoxZ5_MouseHover);
			this.pictureBoxZ4.BackColor = Color.FromArgb(224, 224, 224);
			resources.ApplyResources(this.pictureBoxZ4, "pictureBoxZ4");
			this.pictureBoxZ4.Name = "pictureBoxZ4";
			this.pictureBoxZ4.TabStop = false;
			this.pictureBoxZ4.MouseHover += new EventHandler(this.PictureBoxZ4_MouseHover);
			this.pictureBoxZ3.BackColor = Color.Silver;
			resources.ApplyResources(this.pictureBoxZ3, "pictureBoxZ3");
			this.pictureBoxZ3.Name = "pictureBoxZ3";
			this.pictureBoxZ3.TabStop = false;
			this.pictureBoxZ3.MouseHover += new EventHandler(this.PictureBoxZ3_MouseHover);
			this.pictureBoxZ2.BackColor = Color.FromArgb(224, 224, 224);
			resources.ApplyResources(this.pictureBoxZ2, "pictureBoxZ2");
			this.pictureBoxZ2.Name = "pictureBoxZ2";
			this.pictureBoxZ2.TabStop = false;
			this.pictureBoxZ2.MouseHover += new EventHandler(this.PictureBoxZ2_MouseHover);
			this.pictureBoxZ1.BackColor = Color.Silver;
			resources.ApplyResources(this.pictureBoxZ1, "pictureBoxZ1");
			this.pictureBoxZ1.Name = "pictureBoxZ1";
			this.pictureBoxZ1.TabStop = false;
			this.pictureBoxZ1.MouseHover += new EventHandler(this.PictureBoxZ1_MouseHover);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.BackColor = SystemColors.Window;
			base.Controls.Add(this.groupBox1);
			base.Name = "ThresholdRangeMulti";
			resources.ApplyResources(this, "$this");
			this.groupBox1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)this.pictureBoxZ7).EndInit();
			((ISupportInitialize)this.pictureBoxZ0).EndInit();
			((ISupportInitialize)this.pictureBoxZ6).EndInit();
			((ISupportInitialize)this.pictureBoxZ5).EndInit();
			((ISupportInitialize)this.pictureBoxZ4).EndInit();
			((ISupportInitialize)this.pictureBoxZ3).EndInit();
			((ISupportInitialize)this.pictureBoxZ2).EndInit();
			((ISupportInitialize)this.pictureBoxZ1).EndInit();
			this.ResumeLayout(false);
		}
	}
}
