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
    /// The jobs of part 006's dialogs and panes, each through the dialog's own buttons and the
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

        [Fact]
        public void ThresholdDialogSetsUserSpecifiedMktLimitsThroughTheController()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            using (DialogThresholdRange dialog = new DialogThresholdRange(viewer.Model, viewer.Controller))
            {
                dialog.Show();
                Viewer.Get<RadioButton>(dialog, "RadioButtonThresholdsManual").Checked = true;
                Viewer.Get<CheckBox>(dialog, "CheckBoxTemperatureHumidity").Checked = false;
                Viewer.Get<CheckBox>(dialog, "CheckBoxEnableMKT").Checked = true;
                Viewer.Get<TextBox>(dialog, "TextBoxMinMKT").Text = Number(20.5);
                Viewer.Get<TextBox>(dialog, "TextBoxMaxMKT").Text = Number(25);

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
                dialog.Show();
                Viewer.Get<RadioButton>(dialog, "RadioButtonThresholdsManual").Checked = true;
                Viewer.Get<CheckBox>(dialog, "CheckBoxTemperatureHumidity").Checked = false;
                Viewer.Get<CheckBox>(dialog, "CheckBoxEnableMKT").Checked = true;
                Viewer.Get<TextBox>(dialog, "TextBoxMinMKT").Text = Number(30);
                Viewer.Get<TextBox>(dialog, "TextBoxMaxMKT").Text = Number(25);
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
        public void AddPasswordRefusesAnEmptyOrKnownDescription()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            using (DialogOptionsPasswordListPane pane = new DialogOptionsPasswordListPane(viewer.Model))
            {
                pane.AddPassword("Logger A", "secret-1");
                DataTable table = Viewer.Get<DataTable>(pane, "_PasswordListTable");
                using (DialogAddPassword dialog = new DialogAddPassword(table))
                {
                    Viewer.Get<TextBox>(dialog, "textBoxPassword").Text = "secret-2";
                    Assert.False(MessageBoxes.Click(dialog, "buttonOk"));
                    Viewer.Get<TextBox>(dialog, "textBoxDescription").Text = "Logger A";
                    Assert.False(MessageBoxes.Click(dialog, "buttonOk"));
                    Viewer.Get<TextBox>(dialog, "textBoxDescription").Text = "Logger B";
                    Assert.True(MessageBoxes.Click(dialog, "buttonOk"));

                    Assert.Equal(new[] { ResourceApplication.ErrorCouldNotAddNewPasswortToList, ResourceApplication.ErrorCouldNotAddNewPasswortToList }, messages.Seen);
                    Assert.Equal(new KeyValuePair<string, string>("Logger B", "secret-2"), dialog._Password);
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
        public void EnterTextRefusesATextLongerThanTheMaximum()
        {
            using (MessageBoxes messages = new MessageBoxes())
            using (DialogEnterText dialog = new DialogEnterText(5, "old"))
            {
                Viewer.Get<TextBox>(dialog, "textBox").Text = "too long";
                Assert.False(MessageBoxes.Click(dialog, "buttonOk"));
                Viewer.Get<TextBox>(dialog, "textBox").Text = "short";
                Assert.True(MessageBoxes.Click(dialog, "buttonOk"));

                Assert.Equal(new[] { string.Format(CultureInfo.CurrentCulture, ResourceApplication.DialogMarkerTextLargerThanMax, 5) }, messages.Seen);
                Assert.Equal("short", dialog.TextBoxText);
            }
        }

        [Fact]
        public void ManualValueRefusesAnythingButANumber()
        {
            using (Viewer viewer = new Viewer())
            using (MessageBoxes messages = new MessageBoxes())
            using (DialogAddManualValue dialog = new DialogAddManualValue(viewer.Controller, ApplicationGlobals.ManualIDOffset + 1, 1, string.Empty, "gap"))
            {
                Assert.False(MessageBoxes.Click(dialog, "buttonOk"));
                Viewer.Get<TextBox>(dialog, "textBoxValue").Text = Number(4.5);
                Assert.True(MessageBoxes.Click(dialog, "buttonOk"));

                Assert.Equal(new[] { ResourceApplication.DialogThresholdRangeInvalidValue }, messages.Seen);
                Assert.Equal(4.5, dialog.ConstValue);
                Assert.Equal("gap", dialog.Statement);
            }
        }

        [Fact]
        public void ChooseColumnsMovesTheSelectedColumnToTheHiddenList()
        {
            using (DialogChooseColumns dialog = new DialogChooseColumns())
            {
                dialog.ShowList = new List<string> { "File", "Unit" };
                dialog.HideList = new List<string> { "Line 1" };
                dialog.Show();
                Viewer.Get<ListBox>(dialog, "listBoxShow").SelectedItem = "Unit";
                Viewer.Get<Button>(dialog, "buttonHide").PerformClick();

                Assert.Equal(new List<string> { "File" }, dialog.ShowList);
                Assert.Equal(new List<string> { "Line 1", "Unit" }, dialog.HideList);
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
    }
}
