using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENRETOR.Viewer.Controller
{
    /// <summary>
    ///     Modal dialog shown while a background worker runs: it shows the operation's name and the
    ///     worker's progress, offers Cancel where the worker supports it, and keeps the worker's
    ///     result for the code waiting on the dialog.
    /// </summary>
    internal sealed class FormProgress : Form
    {
        private readonly BackgroundWorker _worker;
        private Label _labelOperation;
        private ProgressBar _progressBar;
        private Button _buttonCancel;

        internal FormProgress(BackgroundWorker worker, string operationName)
        {
            this._worker = worker;
            this.InitializeComponent();
            this.Text = operationName;
            this._labelOperation.Text = operationName;
            this._buttonCancel.Visible = worker.WorkerSupportsCancellation;
            this._worker.ProgressChanged += this.Worker_ProgressChanged;
        }

        /// <summary>
        ///     Gets or sets the result the worker handed over when it finished.
        /// </summary>
        internal object WorkerResult { get; set; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this._worker.ProgressChanged -= this.Worker_ProgressChanged;
            base.OnFormClosed(e);
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this._progressBar.Value = Math.Max(this._progressBar.Minimum, Math.Min(this._progressBar.Maximum, e.ProgressPercentage));
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // The dialog stays open until the worker has stopped and its completion closes it.
            this._buttonCancel.Enabled = false;
            this._worker.CancelAsync();
        }

        private void InitializeComponent()
        {
            this._labelOperation = new Label();
            this._progressBar = new ProgressBar();
            this._buttonCancel = new Button();
            this.SuspendLayout();
            this._labelOperation.Location = new Point(12, 9);
            this._labelOperation.Size = new Size(320, 20);
            this._progressBar.Location = new Point(12, 32);
            this._progressBar.Size = new Size(320, 23);
            this._buttonCancel.Location = new Point(257, 64);
            this._buttonCancel.Size = new Size(75, 23);
            this._buttonCancel.Text = "Cancel";
            this._buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            this.ClientSize = new Size(344, 96);
            this.Controls.AddRange(new Control[] { this._labelOperation, this._progressBar, this._buttonCancel });
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
