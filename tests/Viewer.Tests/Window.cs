using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using FENRETOR.Libero.DataConverter;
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
        internal void AddRecording(int id)
        {
            this.Controller.StartUpdateData();
            AddRecording(this.Model, id, this.File("coldroom" + id + ".pdf"));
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

        internal static Control Find(Control parent, string name)
        {
            foreach (Control child in parent.Controls)
            {
                if (child.Name == name)
                    return child;
                Control found = Find(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal static T FindOf<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    return (T)child;
                T found = FindOf<T>(child);
                if (found != null)
                    return found;
            }
            return null;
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

    /// <summary>
    /// Closes every form that opens while a call runs (message boxes, dialogs) and keeps their
    /// texts; a handler may act on a form before it is closed.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        internal readonly List<string> Seen = new List<string>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 200 };

        /// <summary>
        /// Acts on the next forms; a form it does not handle is closed.
        /// </summary>
        internal Func<Form, bool> Handle;

        internal Dialogs(Func<Form, bool> handle = null)
        {
            this.Handle = handle;
            this._timer.Tick += (s, e) =>
            {
                foreach (Form form in new List<Form>(GetOpenForms()))
                {
                    if (form is FormApplication || form.GetType().Name == "FormProgress" || !form.Visible)
                        continue;
                    this.Seen.Add(form.GetType().Name + ": " + TextOf(form));
                    if (this.Handle == null || !this.Handle(form))
                        form.Close();
                }
            };
            this._timer.Start();
        }

        /// <summary>
        /// A handler that types the text into the form's text box and presses its OK button.
        /// </summary>
        internal static Func<Form, bool> Enter(string text)
        {
            return form =>
            {
                TextBox box = Window.FindOf<TextBox>(form);
                Button ok = Window.Find(form, "buttonOk") as Button;
                if (box == null || ok == null)
                    return false;
                box.Text = text;
                Press(ok);
                return true;
            };
        }

        /// <summary>
        /// A handler that presses the first button whose text is one of the answers.
        /// </summary>
        internal static bool Press(Form form, params string[] answers)
        {
            foreach (string answer in answers)
            {
                foreach (Button button in Buttons(form))
                {
                    if (button.Text.Replace("&", string.Empty) == answer)
                    {
                        Press(button);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Presses the button from the message loop, so that forms it opens are handled too.
        /// </summary>
        internal static void Press(Button button)
        {
            button.BeginInvoke(new Action(button.PerformClick));
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button)
                    yield return (Button)child;
                foreach (Button b in Buttons(child))
                    yield return b;
            }
        }

        private static IEnumerable<Form> GetOpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        internal static string TextOf(Control control)
        {
            string text = control.Text;
            // Mono's message box draws its message itself.
            System.Reflection.FieldInfo message = control.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (message != null)
                text += " | " + message.GetValue(control);
            foreach (Control child in control.Controls)
                text += " | " + TextOf(child);
            return text;
        }

        public void Dispose()
        {
            this._timer.Stop();
            this._timer.Dispose();
        }
    }
}
