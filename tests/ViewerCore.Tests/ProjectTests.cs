using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Controller;
using FENRETOR.Viewer.Model;
using Xunit;

namespace ViewerCore.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void NewAndCloseRightAfterStartAskNothing()
        {
            using (Viewer v = new Viewer())
            using (Dialogs dialogs = new Dialogs())
            {
                Assert.True(v.Controller.CreateNewProject());
                v.Controller.CloseProject();

                Assert.True(v.Model.IsProjectClosed);
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void ProjectIsSavedClosedAndOpenedAgainWithItsSettings()
        {
            using (Viewer v = new Viewer())
            using (Dialogs dialogs = new Dialogs())
            {
                DateTime start = new DateTime(2026, 1, 1);
                v.Controller.SaveCurrentZoom("Week 1", start, start.AddDays(7), 0, 30, 0, 100, false);
                v.Controller.SetCurrentZoomName("Week 1");
                v.Controller.AddMemoEntryForCurrentView("door opened");
                v.Controller.SetThresholdMode(ThresholdModeEnum.Manual);
                string file = v.File("trip." + ApplicationGlobals.ViewerProjectFileEnding);

                // The path SaveProjectAs takes once its file dialog returns the name.
                SaveProjectResult saved = (SaveProjectResult)Viewer.Call(v.Controller, "SaveProject", file);

                Assert.Equal(SaveProjectResult.Ok, saved);
                Assert.True(File.Exists(file), "saved file");
                Assert.Equal("trip." + ApplicationGlobals.ViewerProjectFileEnding, v.Model.ProjectName);
                Assert.False(v.Controller.IsProjectSettingChanged());

                v.Controller.CloseProject();

                Assert.Contains(DataProjectEventArgs.DataProjectChangeType.ProjectClosed, v.Changes);
                Assert.Empty(v.Model.ZoomDictionary);
                Assert.Empty(v.Model.AllViewMemoEntries);
                Assert.Equal(ThresholdModeEnum.Master, v.Model.ThresholdMode);

                // Opening reads the file behind the version check (its XPath is a hidden string).
                ProjectSettings settings;
                Assert.True(new ProjectSettings().LoadFromFile(file, v.Model, out settings), "loaded");
                settings.SetDataToApplication(v.Model, new BackgroundWorker { WorkerReportsProgress = true });

                Assert.Equal(new[] { "Week 1" }, v.Model.ZoomDictionary.Keys);
                Assert.Equal("door opened", v.Model.AllViewMemoEntries.Single().Text);
                Assert.Equal(ThresholdModeEnum.Manual, v.Model.ThresholdMode);
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void ReportTemplateIsSavedAndLoaded()
        {
            using (Viewer v = new Viewer())
            using (Dialogs dialogs = new Dialogs())
            {
                IModel model = v.Model;
                string key = null;
                foreach (KeyValuePair<string, object> setting in model.ReportSettingsStandardReadonly)
                {
                    if (setting.Value is bool)
                        key = setting.Key;
                }
                bool original = (bool)model.ReportSettingsStandardReadonly[key];
                string file = v.File("standard." + ApplicationGlobals.ViewerReportTemplateFileEnding);

                // What SaveReportTemplateAs does once its file dialog returns the name.
                Assert.Equal(SaveReportTemplateResult.Ok, v.Model.SaveReportTemplateAs(file));
                v.Controller.SetReportSettingStandard(new Dictionary<string, object> { { key, !original } });
                Assert.Equal(!original, (bool)model.ReportSettingsStandardReadonly[key]);

                IReportTemplate template;
                Assert.True(new ReportTemplateStandard().TryLoadFromXml(file, v.Model, out template));
                template.SetDataToApplication(v.Model);

                Assert.Equal(original, (bool)model.ReportSettingsStandardReadonly[key]);
                Assert.Equal(ReportType.Standard, model.CurrentReportType);
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void CancelledLoadClosesItsProgressDialogAfterTheLeftProjectIsSaved()
        {
            using (Viewer v = new Viewer())
            using (Dialogs dialogs = new Dialogs(f => Dialogs.Press(f, "Yes")))
            {
                string file = v.File("trip." + ApplicationGlobals.ViewerProjectFileEnding);
                Assert.Equal(SaveProjectResult.Ok, (SaveProjectResult)Viewer.Call(v.Controller, "SaveProject", file));
                DateTime start = new DateTime(2026, 1, 1);
                v.Controller.SaveCurrentZoom("Week 1", start, start.AddDays(7), 0, 30, 0, 100, false);

                // The load's progress dialog and batch as OpenProject and its worker start them; the
                // worker then reports the load cancelled (a load gets no further here: the version
                // check reads a hidden string).
                BackgroundWorker load = Viewer.Get<BackgroundWorker>(v.Controller, "backgroundWorkerLoadProject");
                Form progress = (Form)Activator.CreateInstance(typeof(MVCController).Assembly.GetType("FENRETOR.Viewer.Controller.FormProgress"),
                    BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { load, "Load" }, null);
                Viewer.Set(v.Controller, "_dlg_progress", progress);
                progress.Show();
                v.Controller.StartUpdateData();
                Viewer.Call(v.Controller, "backgroundWorkerLoadProject_RunWorkerCompleted", load, new RunWorkerCompletedEventArgs(null, null, true));

                // Closing the partial project asked to save it, saved it behind its own progress
                // dialog, and the load's dialog closed.
                Assert.Single(dialogs.Seen);
                Assert.Contains("Week 1", File.ReadAllText(file));
                Assert.True(v.Model.IsProjectClosed);
                Assert.False(progress.Visible, "load progress dialog still open");
            }
        }
    }
}
