using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Controller;
using FENRETOR.Viewer.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ViewerCore.Tests
{
    /// <summary>
    /// The model and controller joined as the Viewer's start joins them, beginning where the
    /// licence check of DataProject's constructor ends.
    /// </summary>
    internal sealed class Viewer : IDisposable
    {
        internal readonly DataProject Model;
        internal readonly MVCController Controller;
        internal readonly List<DataProjectEventArgs.DataProjectChangeType> Changes = new List<DataProjectEventArgs.DataProjectChangeType>();
        internal readonly string Folder;

        internal Viewer(ErrorKind edition = ErrorKind.Code0)
        {
            this.Folder = Path.Combine(Path.GetTempPath(), "ViewerCore.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            this.Model = (DataProject)FormatterServices.GetUninitializedObject(typeof(DataProject));
            Set(this.Model, "_licenseInformation", new string[3]);
            Set(this.Model, "_viewerEdition", edition);
            // What the constructor runs after the check.
            ApplicationSettingsProfile.Instance.ApplicationSettingsProfileChanged += (ApplicationSettingsProfile.ApplicationSettingsProfileChangedEventHandler)
                Delegate.CreateDelegate(typeof(ApplicationSettingsProfile.ApplicationSettingsProfileChangedEventHandler), this.Model, "ApplicationSettingsProfile_ApplicationSettingsProfileChanged");
            Call(this.Model, "SetDefaultValues");
            this.Controller = new MVCController(this.Model);
            this.Controller.UpdateView += (s, e) => this.Changes.Add(e.ChangeType);
        }

        internal string File(string name)
        {
            return Path.Combine(this.Folder, name);
        }

        internal static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        internal static object Get(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        internal static object Call(object target, string method, params object[] args)
        {
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                    return m.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public void Dispose()
        {
            this.Controller.Dispose();
            this.Model.Dispose();
            Directory.Delete(this.Folder, true);
        }
    }

    /// <summary>
    /// Closes every form that opens while a call runs (message boxes, dialogs) and keeps their texts;
    /// a handler may act on a form before it is closed.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        internal readonly List<string> Seen = new List<string>();
        private readonly Timer _timer = new Timer { Interval = 200 };

        internal Dialogs(Func<Form, bool> handle = null)
        {
            this._timer.Tick += (s, e) =>
            {
                foreach (Form form in new List<Form>(GetOpenForms()))
                {
                    if (form.GetType().Name == "FormProgress" || !form.Visible)
                        continue;
                    this.Seen.Add(form.GetType().Name + ": " + TextOf(form));
                    if (handle == null || !handle(form))
                        form.Close();
                }
            };
            this._timer.Start();
        }

        private static IEnumerable<Form> GetOpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        internal static string TextOf(Control control)
        {
            string text = control.Text;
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
