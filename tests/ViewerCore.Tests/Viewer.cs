using System;
using System.Collections.Generic;
using System.IO;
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
    internal sealed class Viewer : ViewerModel, IDisposable
    {
        internal readonly DataProject Model;
        internal readonly MVCController Controller;
        internal readonly List<DataProjectEventArgs.DataProjectChangeType> Changes = new List<DataProjectEventArgs.DataProjectChangeType>();
        internal readonly string Folder;

        internal Viewer(ErrorKind edition = ErrorKind.Code0)
        {
            this.Folder = Path.Combine(Path.GetTempPath(), "ViewerCore.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Folder);
            this.Model = Create();
            Set(this.Model, "_viewerEdition", edition);
            this.Controller = new MVCController(this.Model);
            this.Controller.UpdateView += (s, e) => this.Changes.Add(e.ChangeType);
        }

        internal string File(string name)
        {
            return Path.Combine(this.Folder, name);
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
