using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Controller;
using FENRETOR.Viewer.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ViewerView.Tests
{
    /// <summary>
    /// The model and controller joined as the Viewer's start joins them, beginning where the
    /// licence check of DataProject's constructor ends.
    /// </summary>
    internal sealed class Viewer : ViewerModel, IDisposable
    {
        internal readonly DataProject Model;
        internal readonly MVCController Controller;

        internal Viewer()
        {
            this.Model = Create();
            this.Controller = new MVCController(this.Model);
        }

        /// <summary>
        /// The model's report settings are keyed by its hidden string tokens, the report panes
        /// read plain names: input made here, the model's defaults under the names the panes read.
        /// </summary>
        internal void UseReportSettingNamesOfThePanes()
        {
            Set(this.Model, "_reportSettingsStandard", new Dictionary<string, object> {
                { "SelectedZoomNames", new List<string>() }, { "ShowCurrentChart", true }, { "ShowTable", false }, { "ShowStatistic", true },
                { "PrintLiberoConfiguration", false }, { "ShowAttachmentPage", false }, { "AttachmentText", string.Empty } });
            Set(this.Model, "_reportSettingsAssessment", new Dictionary<string, object> {
                { "HeaderText", string.Empty }, { "HideAssessmentDecision", false }, { "AssessmentDecisionLine1", string.Empty }, { "AssessmentDecisionLine2", string.Empty },
                { "AssessmentDecisionLine3", string.Empty }, { "AssessmentDecisionLine4", string.Empty }, { "HideApproval", false } });
        }

        public void Dispose()
        {
            this.Controller.Dispose();
            this.Model.Dispose();
        }
    }

    /// <summary>
    /// Closes every message box that opens while a dialog's button runs and keeps its text.
    /// </summary>
    internal sealed class MessageBoxes : IDisposable
    {
        internal readonly List<string> Seen = new List<string>();
        private readonly Timer _timer = new Timer { Interval = 200 };

        internal MessageBoxes()
        {
            this._timer.Tick += (s, e) =>
            {
                List<Form> open = new List<Form>();
                foreach (Form form in Application.OpenForms)
                    open.Add(form);
                foreach (Form form in open)
                {
                    if (form.GetType().Name != "MessageBoxForm")
                        continue;
                    // Mono's message box keeps its text in a field, not in a child control.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    this.Seen.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.Close();
                }
            };
            this._timer.Start();
        }

        /// <summary>Shows the dialog, clicks its button and reports whether the dialog took the input and closed.</summary>
        internal static bool Click(Form dialog, string button)
        {
            dialog.Show();
            Viewer.Get<Button>(dialog, button).PerformClick();
            Application.DoEvents();
            return !dialog.Visible;
        }

        public void Dispose()
        {
            this._timer.Stop();
            this._timer.Dispose();
        }
    }
}
