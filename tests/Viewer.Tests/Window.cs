using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Controller;
using FENRETOR.Viewer.Model;
using FENRETOR.Viewer.View;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Viewer.Tests
{
    /// <summary>
    /// The Viewer as Main joins it (client mutex, model, controller, main window), beginning where
    /// the licence check of DataProject's constructor ends.
    /// </summary>
    internal sealed class Window : ViewerModel, IDisposable
    {
        internal readonly DataProject Model;
        internal readonly MVCController Controller;
        internal readonly FormApplication Form;
        internal readonly string Folder;
        private readonly Mutex _client;

        internal Window()
        {
            this.Folder = Path.Combine(Path.GetTempPath(), "Viewer.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            this.Model = Create();
            this.Model.ResetProjectSettingsChanged();
            AddPaneSettingKeys(this.Model);
            this._client = new Mutex(false, ApplicationGlobals.MutexNameClient);
            this.Controller = new MVCController(this.Model);
            this.Form = new FormApplication(this.Model, this.Controller);
            this.Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The report panes read the model's report settings under plain names, while the model
        /// stores them under hidden-string keys; the settings are given under both, with the
        /// model's own default values.
        /// </summary>
        internal static readonly string[] PaneSettingKeys = { "SelectedZoomNames", "ShowTable", "ShowStatistic", "ShowCurrentChart", "PrintLiberoConfiguration", "MeasuringPointName", "SortPDFBy", "ReportSubTitleKey", "ReportSubTitleValue", "author", "ReportTitle", "ShowAttachmentPage", "AttachmentText", "UserKeyValues" };

        /// <summary>
        /// The project file stores the model's own keys only.
        /// </summary>
        internal static void RemovePaneSettingKeys(DataProject model)
        {
            foreach (string key in PaneSettingKeys)
            {
                ((Dictionary<string, object>)Get(model, "_reportSettingsStandard")).Remove(key);
                ((Dictionary<string, object>)Get(model, "_reportSettingsMapping")).Remove(key);
            }
        }

        internal static void AddPaneSettingKeys(DataProject model)
        {
            Dictionary<string, object> standard = (Dictionary<string, object>)Get(model, "_reportSettingsStandard");
            standard["SelectedZoomNames"] = standard["S38263"];
            standard["ShowTable"] = standard["S34425"];
            standard["ShowStatistic"] = standard["S34314"];
            standard["ShowCurrentChart"] = standard["S34332"];
            standard["PrintLiberoConfiguration"] = standard["S34322"];
            standard["ShowAttachmentPage"] = standard["S34363"];
            standard["AttachmentText"] = standard["S34502"];
            Dictionary<string, object> mapping = (Dictionary<string, object>)Get(model, "_reportSettingsMapping");
            mapping["MeasuringPointName"] = mapping["S34656"];
            mapping["SortPDFBy"] = mapping["S34675"];
            mapping["ReportSubTitleKey"] = mapping["S34565"];
            mapping["ReportSubTitleValue"] = mapping["S34583"];
            mapping["author"] = mapping["S34595"];
            mapping["ReportTitle"] = mapping["S33344"];
            mapping["PrintLiberoConfiguration"] = mapping["S34322"];
            mapping["ShowAttachmentPage"] = mapping["S34363"];
            mapping["AttachmentText"] = mapping["S34502"];
            mapping["UserKeyValues"] = mapping["S34618"];
        }

        internal string File(string name)
        {
            return Path.Combine(this.Folder, name);
        }

        /// <summary>
        /// The recording added as AddPdfFile adds a file read from disk, and the window told.
        /// </summary>
        internal void AddRecording(int id, int startHour = 0)
        {
            this.Controller.StartUpdateData();
            AddRecording(this.Model, id, this.File("coldroom" + id + ".pdf"), startHour);
            Call(this.Model, "TriggerDataProjectChangedEvent", DataProjectEventArgs.DataProjectChangeType.AddFile);
            this.Controller.EndUpdateData();
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a ribbon tool as its control does: a state tool toggles, then the toolbars
        /// manager raises ToolClick.
        /// </summary>
        internal void Click(string toolKey)
        {
            UltraToolbarsManager manager = (UltraToolbarsManager)Get(this.Form, "toolbarsManager");
            ToolBase tool = manager.Tools[toolKey];
            if (tool is StateButtonTool)
                Call(tool, "ToggleByUser");
            Call(manager, "OnToolClick", tool);
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.Form.StopCheckAddFilesThread();
            this.Form.Dispose();
            this._client.Dispose();
            this.Controller.Dispose();
            this.Model.Dispose();
            Directory.Delete(this.Folder, true);
        }
    }
}
