using System;
using System.Drawing;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

/// <summary>
/// Asks for an installation key and accepts it only when a licence edition verifies it.
/// </summary>
internal class InstallKeyDialog : Form
{
    private Label labelHelpText;
    private TextBox textBoxKey;
    private RadioButton radioButtonOnline;
    private RadioButton radioButtonEmail;
    private Label labelResult;
    private Button buttonOK;
    private Button buttonCancel;
    private bool installed;
    private ErrorKind installInfo = ErrorKind.Engineering;

    internal InstallKeyDialog()
    {
        this.InitializeComponent();
        this.Text = ResourceApplication.ActivationAssistantDialogCaption;
        this.labelHelpText.Text = ResourceApplication.ActivationDialogActivateKeyHelpTextActivateNow;
        this.radioButtonOnline.Text = ResourceApplication.ActivationDialogActivateKeyRadioOnline;
        this.radioButtonEmail.Text = ResourceApplication.ActivationDialogActivateKeyRadioEmail;
        this.buttonOK.Text = ResourceApplication.ActivationDialogActivateKeyButtonNext;
        this.buttonCancel.Text = ResourceApplication.ActivationDialogActivateKeyButtonCancel;
    }

    /// <summary>True when the entered key was verified.</summary>
    internal bool Installed
    {
        get { return this.installed; }
    }

    internal string InstallCode
    {
        get { return this.textBoxKey.Text.Trim(); }
    }

    internal bool OnlineActivation
    {
        get { return this.radioButtonOnline.Checked; }
    }

    /// <summary>The edition the verified key belongs to.</summary>
    internal ErrorKind InstallInfo
    {
        get { return this.installInfo; }
    }

    private void ButtonOK_Click(object sender, EventArgs e)
    {
        ErrorKind edition;
        this.installed = LicenseManager.TryVerifyInstallationCode(this.InstallCode, out edition);
        if (this.installed)
        {
            this.installInfo = edition;
            this.DialogResult = DialogResult.OK;
            this.Close();
            return;
        }

        // A refused key keeps the dialog open for another key or Cancel.
        this.labelResult.Text = ResourceApplication.ActivationKeyInvalidOrBlocked;
    }

    private void InitializeComponent()
    {
        this.labelHelpText = new Label();
        this.textBoxKey = new TextBox();
        this.radioButtonOnline = new RadioButton();
        this.radioButtonEmail = new RadioButton();
        this.labelResult = new Label();
        this.buttonOK = new Button();
        this.buttonCancel = new Button();
        this.SuspendLayout();
        this.labelHelpText.Location = new Point(12, 12);
        this.labelHelpText.Size = new Size(360, 40);
        this.textBoxKey.Location = new Point(12, 58);
        this.textBoxKey.Name = "textBoxKey";
        this.textBoxKey.Size = new Size(360, 20);
        this.radioButtonOnline.Checked = true;
        this.radioButtonOnline.Location = new Point(12, 86);
        this.radioButtonOnline.Size = new Size(360, 20);
        this.radioButtonEmail.Location = new Point(12, 108);
        this.radioButtonEmail.Size = new Size(360, 20);
        this.labelResult.Location = new Point(12, 134);
        this.labelResult.Name = "labelResult";
        this.labelResult.Size = new Size(360, 30);
        this.buttonOK.Location = new Point(216, 170);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Size = new Size(75, 23);
        this.buttonOK.Click += new EventHandler(this.ButtonOK_Click);
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Location = new Point(297, 170);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new Size(75, 23);
        this.AcceptButton = this.buttonOK;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new Size(384, 205);
        this.Controls.AddRange(new Control[] { this.labelHelpText, this.textBoxKey, this.radioButtonOnline, this.radioButtonEmail, this.labelResult, this.buttonOK, this.buttonCancel });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.ResumeLayout(false);
    }
}
