using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Desaware.MachineLicense20;
using FENRETOR.Viewer.Common;

/// <summary>
/// Activates an installation key online while showing that it is busy; closes itself when done.
/// </summary>
internal class ActivationProgressDialog : Form
{
    private readonly string installationCode;
    private readonly ErrorKind product;
    private readonly BackgroundWorker worker = new BackgroundWorker();
    private InstallErrorResults installResult = InstallErrorResults.InvalidInstallationCode;
    private ProgressBar progressBar;

    internal ActivationProgressDialog(string installationCode, ErrorKind product)
    {
        this.installationCode = installationCode;
        this.product = product;
        this.progressBar = new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 12), Size = new Size(300, 23) };
        this.Controls.Add(this.progressBar);
        this.ClientSize = new Size(324, 47);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.ControlBox = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceApplication.ActivationAssistantDialogCaption;
        this.worker.DoWork += (s, e) => e.Result = LicenseManager.GetLicense(this.product).InstallLicense(this.installationCode, InstallationModes.Online);
        this.worker.RunWorkerCompleted += (s, e) =>
        {
            if (e.Error == null)
                this.installResult = (InstallErrorResults)e.Result;
            else
                ErrorHandler.LogInternalError("ActivationProgressDialog", e.Error);
            this.Close();
        };
        this.Shown += (s, e) => this.worker.RunWorkerAsync();
    }

    internal InstallErrorResults InstallResult
    {
        get { return this.installResult; }
    }
}
