using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;
using Xunit;

namespace ViewerView.Tests
{
    /// <summary>
    /// The jobs of FENRETOR.Viewer.View's dialogs and panes, each through the dialog's own buttons and the
    /// controller and model that the Viewer joins to it.
    /// </summary>
    public class DialogTests
    {
        static DialogTests()
        {
            // The settings profile stays out of the user's own folder.
            string folder = Path.Combine(Path.GetTempPath(), "ViewerView.Tests." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("FENRETOR_VIEWER_USERDATA", folder);
        }

        private static string Number(double value)
        {
            return value.ToString("0.0", CultureInfo.CurrentCulture);
        }

        /// <summary>Shows the dialog and enters manual MKT limits for the temperature alone.</summary>
        private static void EnterManualMktLimits(DialogThresholdRange dialog, string min, string max)
        {
            dialog.Show();
            Viewer.Get<RadioButton>(dialog, "RadioButtonThresholdsManual").Checked = true;
            Viewer.Get<CheckBox>(dialog, "CheckBoxTemperatureHumidity").Checked = false;
            Viewer.Get<CheckBox>(dialog, "CheckBoxEnableMKT").Checked = true;
            Viewer.Get<TextBox>(dialog, "TextBoxMinMKT").Text = min;
            Viewer.Get<TextBox>(dialog, "TextBoxMaxMKT").Text = max;
        }

        [Fact]
        public void ThresholdDialogSetsUserSpecifiedMktLimitsThroughTheController()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            using (DialogThresholdRange dialog = new DialogThresholdRange(viewer.Model, viewer.Controller))
            {
                EnterManualMktLimits(dialog, Number(20.5), Number(25));

                Assert.True(MessageBoxes.Click(dialog, "ButtonOK"));
                Assert.Empty(messages.Seen);
                Assert.Equal(ThresholdModeEnum.Manual, viewer.Model.ThresholdMode);
                Assert.Equal(20.5, viewer.Model.UserSpecifiedTempThreshold.MKTLowerThreshold);
                Assert.Equal(25.0, viewer.Model.UserSpecifiedTempThreshold.MKTUpperThreshold);
            }
        }

        [Fact]
        public void ThresholdDialogRefusesMktLimitsInTheWrongOrderOrNoNumber()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            using (DialogThresholdRange dialog = new DialogThresholdRange(viewer.Model, viewer.Controller))
            {
                EnterManualMktLimits(dialog, Number(30), Number(25));
                Assert.False(MessageBoxes.Click(dialog, "ButtonOK"));

                Viewer.Get<TextBox>(dialog, "TextBoxMinMKT").Text = "abc";
                Assert.False(MessageBoxes.Click(dialog, "ButtonOK"));

                Assert.Equal(new[] { ResourceApplication.DialogMinMktLowerMaxMkt, ResourceApplication.DialogThresholdRangeInvalidValue }, messages.Seen);
                Assert.Equal(ThresholdModeEnum.Master, viewer.Model.ThresholdMode);
                Assert.True(dialog.Visible);
            }
        }

        [Fact]
        public void TimeZoneDialogGivesTheZoneChosenByHand()
        {
            using (Viewer viewer = new Viewer())
            using (DialogSetTimeZone dialog = new DialogSetTimeZone(viewer.Model))
            {
                Viewer.Get<RadioButton>(dialog, "radioButtonManual").Checked = true;
                Viewer.Get<ComboBox>(dialog, "comboBoxTimeZones").SelectedItem = ResourceMenu.TimeZoneUTCPlus5_30;
                Viewer.Get<CheckBox>(dialog, "checkBoxDaylightSaving").Checked = true;

                Assert.True(dialog.TimeZoneManual);
                Assert.Equal(TimeZoneEnum.Plus5_30, dialog.TimeZone);
            }
        }

        [Fact]
        public void PasswordListIsStoredEncodedAndReadBack()
        {
            using (Viewer viewer = new Viewer())
            {
                ApplicationSettingsProfile profile = ApplicationSettingsProfile.Instance;
                using (DialogOptionsPasswordListPane pane = new DialogOptionsPasswordListPane(viewer.Model))
                {
                    pane.AddPassword("Logger A", "secret-1");
                    pane.ApplyProfileFromForm(profile);
                }

                string stored = profile.UserPasswordDic["Logger A"];
                Assert.NotEqual("secret-1", stored);

                using (DialogOptionsPasswordListPane pane = new DialogOptionsPasswordListPane(viewer.Model))
                {
                    pane.ApplyProfileToForm(profile);
                    DataTable table = Viewer.Get<DataTable>(pane, "_PasswordListTable");
                    Assert.Equal("secret-1", table.Rows[0]["RealPassword"]);
                    Assert.Equal("********", table.Rows[0][ResourceApplication.ApplicationSettingsPasswordListColumnPassword]);
                }
            }
        }

        [Fact]
        public void RenameViewRenamesASavedViewAndRefusesAnEmptyOrUsedName()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            {
                DateTime start = new DateTime(2024, 1, 1);
                Assert.Equal(SaveZoomResult.Ok, viewer.Controller.SaveCurrentZoom("View 1", start, start.AddDays(1), 0, 10, 0, 10, false));
                Assert.Equal(SaveZoomResult.Ok, viewer.Controller.SaveCurrentZoom("View 2", start, start.AddDays(2), 0, 10, 0, 10, false));

                using (DialogRenameView dialog = new DialogRenameView("View 1", viewer.Controller))
                {
                    Viewer.Get<TextBox>(dialog, "textBoxViewName").Text = " ";
                    Assert.False(MessageBoxes.Click(dialog, "buttonOk"));
                    Viewer.Get<TextBox>(dialog, "textBoxViewName").Text = "view 2";
                    Assert.False(MessageBoxes.Click(dialog, "buttonOk"));
                    Viewer.Get<TextBox>(dialog, "textBoxViewName").Text = "Cold room";
                    Assert.True(MessageBoxes.Click(dialog, "buttonOk"));
                }

                Assert.Equal(2, messages.Seen.Count);
                Assert.Contains("view 2", messages.Seen[1]);
                Assert.Contains("Cold room", viewer.Model.ZoomDictionary.Keys);
                Assert.DoesNotContain("View 1", viewer.Model.ZoomDictionary.Keys);
            }
        }

        [Fact]
        public void ReportPanesSaveTheirSettingsIntoTheModel()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.UseReportSettingNamesOfThePanes();
                using (ViewReportStandardAttachment attachment = new ViewReportStandardAttachment(viewer.Model, viewer.Controller))
                using (ViewReportAssessmentGeneral assessment = new ViewReportAssessmentGeneral(viewer.Model, viewer.Controller))
                {
                    Viewer.Get<CheckBox>(attachment, "checkBoxShowAttachmentPage").Checked = true;
                    Viewer.Get<TextBox>(attachment, "textBoxAttachment").Text = "Signed off";
                    Viewer.Get<TextBox>(assessment, "textBoxHeaderText").Text = "Shipment 12";
                    Viewer.Get<CheckBox>(assessment, "checkBoxHideApproval").Checked = true;

                    attachment.BeginSaveAllViewReportData();
                    assessment.BeginSaveAllViewReportData();
                    Assert.True(attachment.SaveDataToModel());
                    Assert.True(assessment.SaveDataToModel());
                    attachment.EndSaveAllViewReportData();
                    assessment.EndSaveAllViewReportData();
                }

                Assert.Equal(true, ((IModel)viewer.Model).ReportSettingsStandardReadonly["ShowAttachmentPage"]);
                Assert.Equal("Signed off", ((IModel)viewer.Model).ReportSettingsStandardReadonly["AttachmentText"]);
                Assert.Equal("Shipment 12", ((IModel)viewer.Model).ReportSettingsAssessmentReadonly["HeaderText"]);
                Assert.Equal(true, ((IModel)viewer.Model).ReportSettingsAssessmentReadonly["HideApproval"]);
            }
        }

        [Fact]
        public void OptionsDialogWritesThePanesIntoTheProfileAndSavesIt()
        {
            using (Viewer viewer = new Viewer())
            using (DialogOptions dialog = new DialogOptions(viewer.Model))
            {
                ApplicationSettingsProfile profile = ApplicationSettingsProfile.Instance;
                bool showUnit = profile.ViewTableShowUnit;
                DialogOptionsGeneralPane general = null;
                foreach (TabPage page in Viewer.Get<TabControl>(dialog, "tabControl").TabPages)
                    if (page.Controls[0] is DialogOptionsGeneralPane)
                        general = (DialogOptionsGeneralPane)page.Controls[0];
                Viewer.Get<CheckBox>(general, "checkBoxTableViewShowUnit").Checked = !showUnit;

                Assert.True(MessageBoxes.Click(dialog, "buttonOk"));
                Assert.Equal(!showUnit, profile.ViewTableShowUnit);
                Assert.Contains("<ViewTableShowUnit>" + (!showUnit).ToString().ToLowerInvariant() + "</ViewTableShowUnit>", File.ReadAllText(ApplicationGlobals.ApplicatinSettingsFile));
            }
        }

        /// <summary>Shows the dialog in manual mode with the given alarm mode (0 single, 1 with humidity, 2 zones).</summary>
        private static void ChooseManualAlarmMode(DialogThresholdRange dialog, int mode)
        {
            dialog.Show();
            Viewer.Get<RadioButton>(dialog, "RadioButtonThresholdsManual").Checked = true;
            Viewer.Get<CheckBox>(dialog, "CheckBoxTemperatureHumidity").Checked = true;
            Viewer.Get<ComboBox>(dialog, "ComboBoxAlarmMode").SelectedIndex = mode;
        }

        [Fact]
        public void ThresholdDialogKeepsAnAlarmDelayOfOneDayAndOneHourWhenOpenedAgain()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            {
                // The temperature alone, then temperature and humidity: each with a delay of 25 hours.
                foreach (int mode in new[] { 0, 1 })
                {
                    using (DialogThresholdRange dialog = new DialogThresholdRange(viewer.Model, viewer.Controller))
                    {
                        ChooseManualAlarmMode(dialog, mode);
                        UserControl range = Viewer.Get<UserControl>(dialog, mode == 0 ? "m_thresholdRangeSingle" : "m_thresholdRangeSingleWithHumidity");
                        Viewer.Get<TextBox>(range, mode == 0 ? "textBoxLowerThreshold" : "textBoxLowerThresholdTemperature").Text = Number(2);
                        Viewer.Get<TextBox>(range, mode == 0 ? "textBoxUpperThreshold" : "textBoxUpperThresholdTemperature").Text = Number(8);
                        if (mode == 1)
                            Viewer.Get<TextBox>(range, "textBoxUpperThresholdHumidity").Text = Number(80);
                        Viewer.Get<ComboBox>(range, "comboBoxAlarmDelayTimeUnit").SelectedItem = ResourceMenu.UnitTimeHours;
                        Viewer.Get<TextBox>(range, "textBoxAlarmDelayTime").Text = Number(25);
                        Assert.True(MessageBoxes.Click(dialog, "ButtonOK"));
                    }

                    // Opened again and confirmed without a change.
                    using (DialogThresholdRange dialog = new DialogThresholdRange(viewer.Model, viewer.Controller))
                        Assert.True(MessageBoxes.Click(dialog, "ButtonOK"));

                    Assert.Equal(TimeSpan.FromHours(25), viewer.Model.UserSpecifiedTempThreshold.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration);
                }
                Assert.Empty(messages.Seen);
            }
        }

        [Fact]
        public void ThresholdDialogRefusesZonesWithABlankAlarmDelay()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            using (DialogThresholdRange dialog = new DialogThresholdRange(viewer.Model, viewer.Controller))
            {
                ChooseManualAlarmMode(dialog, 2);
                ThresholdRangeMulti zones = Viewer.Get<ThresholdRangeMulti>(dialog, "m_thresholdRangeMulti");
                Viewer.Get<TextBox>(zones, "textBoxZone3Threshold").Text = Number(8);
                Viewer.Get<TextBox>(zones, "textBoxZone5Threshold").Text = Number(2);
                Viewer.Get<TextBox>(zones, "textBoxAlarmDelayZone3").Text = string.Empty;

                Assert.False(MessageBoxes.Click(dialog, "ButtonOK"));
                Assert.Contains(ResourceApplication.DialogThresholdRangeInvalidValue, messages.Seen);
                Assert.Equal(ThresholdModeEnum.Master, viewer.Model.ThresholdMode);

                Viewer.Get<TextBox>(zones, "textBoxAlarmDelayZone3").Text = "30";
                Assert.True(MessageBoxes.Click(dialog, "ButtonOK"));
                Assert.Equal(AlarmModeEnum.Zones, viewer.Model.UserSpecifiedTempThreshold.AlarmMode);
                Assert.Equal(TimeSpan.FromMinutes(30), viewer.Model.UserSpecifiedTempThreshold.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration);
            }
        }
    }
}
