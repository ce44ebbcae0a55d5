#region Using Directives

// Allgemein
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

// Infragistics
using Infragistics.Win.UltraWinTabControl;

#endregion



/// <summary>
/// Two-page wizard that activates the license named by OLicense. The "Start" page picks online or
/// e-mail activation. The "Code" page offers saving a request file and importing a response file.
/// Callers read ActivationState and DialogResult after the form closes.
/// </summary>
internal class ActivationForm : Form
{
    #region Fields

    /// <summary>
    /// License kind given to the constructor; it is passed to every LicenseManager call in this
    /// form.
    /// </summary>
    private ErrorKind OLicense;

    private IContainer Vcomponents;

    private Label LblHelpText;

    private Button BtnCreateEmailActivationRequest;

    private Button BtnImportResponseFile;

    private UltraTabControl UltraTabControlPages;

    private UltraTabSharedControlsPage ultraTabSharedControlsPage;

    private Button BtnBack;

    private Button BtnNext;

    private UltraTabPageControl ultraTabPageControl1;

    private RadioButton RbuttonOnline;

    private RadioButton RbuttonEMail;

    private UltraTabPageControl ultraTabPageControl2;

    private Button BtnCancel;

    private FlowLayoutPanel flowLayoutPanel1;

    private TableLayoutPanel tableLayoutPanel1;

    private Label label1;

    private Label LblCreateActivationRequest;

    private Label label2;

    private Label LblActivateLicense;

    /// <summary>
    /// Starts as Failed; only a successful online activation or a response import that passes
    /// verification sets it to Succeeded.
    /// </summary>
    private LicenseManager.ActivationOutcome licenseStatus = LicenseManager.ActivationOutcome.Failed;

    /// <summary>
    /// Passed unchanged to LicenseManager.ActivateLicense and LicenseManager.InstallLicenseFile.
    /// </summary>
    private string path = string.Empty;

    #endregion

    internal ActivationForm(string Path, ErrorKind VLicense)
    {
        this.InitializeComponent();
        this.Icon = ResourceApplication.fenretorVIEWER;
        this.path = Path;
        this.OLicense = VLicense;
        this.licenseStatus = LicenseManager.ActivationOutcome.Failed;
        // Presets the result the caller reads, so closing through Cancel, Esc or the title bar
        // reports Cancel unless a success path sets OK.
        this.DialogResult = DialogResult.Cancel;
        int Days = LicenseManager.GetRemainingDays(VLicense);
        // Zero or negative remaining days shows the plain "activate now" text. For example, 0 or
        // -3 takes this branch, while 5 shows the continue-work text with 5 formatted into it.
        if (Days < 1)
        {
            this.LblHelpText.Text = ResourceApplication.ActivationDialogActivateKeyHelpTextActivateNow;
        }
        else
        {
            this.LblHelpText.Text = string.Format(
                System.Globalization.CultureInfo.CurrentCulture, 
                ResourceApplication.ActivationDialogActivateKeyHelpTextContinueWork, 
                Days);
        }

        this.Text = ResourceApplication.ActivationAssistantDialogCaption;
        this.RbuttonOnline.Text = ResourceApplication.ActivationDialogActivateKeyRadioOnline;
        this.RbuttonEMail.Text = ResourceApplication.ActivationDialogActivateKeyRadioEmail;
        this.BtnBack.Text = ResourceApplication.ActivationDialogActivateKeyButtonBack;
        this.BtnCancel.Text = ResourceApplication.ActivationDialogActivateKeyButtonCancel;
        this.BtnNext.Text = ResourceApplication.ActivationDialogActivateKeyButtonNext;
        this.LblActivateLicense.Text = ResourceApplication.ActivationDialogActivateKeyCreateTitle;
        this.LblCreateActivationRequest.Text = ResourceApplication.ActivationDialogActivateKeyCreateHelpText;
        this.BtnCreateEmailActivationRequest.Text = ResourceApplication.ActivationDialogActivateKeyCreateButton;
        this.label1.Text = ResourceApplication.ActivationDialogActivateKeyImportTitle;
        this.label2.Text = ResourceApplication.ActivationDialogActivateKeyImportHelpText;
        this.BtnImportResponseFile.Text = ResourceApplication.ActivationDialogActivateKeyImportButton;
    }

    /// <summary>
    /// Read-only outcome for the caller; it holds Failed unless a success path ran, including when
    /// the user cancels.
    /// </summary>
    internal LicenseManager.ActivationOutcome ActivationState
    {
        get
        {
            return this.licenseStatus;
        }
    }

    /// <summary>
    /// Suggests the file name of the license's current license file path, then passes the chosen
    /// target, the form path and the license kind to InstallLicenseFile. Dismissing the save dialog
    /// does nothing. Exceptions are logged, not shown to the user, and the finally block always
    /// restores the cursor.
    /// </summary>
    private void BtnCreateEmailActivationRequest_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        try
        {
            SaveFileDialog SaveFileDlg = new SaveFileDialog
                {
                    FileName = Path.GetFileName(LicenseManager.GetLicense(this.OLicense).LicenseFilePath)
                };
            if (SaveFileDlg.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                LicenseManager.InstallLicenseFile(SaveFileDlg.FileName, this.path, this.OLicense);
            }
        }
        catch (Exception Ex)
        {
            ErrorHandler.LogInternalError("BtnCreateEmailActivationRequest_Click", Ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Imports the chosen response file, then re-verifies the installed licenses. The out value of
    /// TryVerifyLicenses is not read; only its boolean result decides the outcome. Errors thrown by
    /// the import or verification are logged and leave licenseStatus unchanged.
    /// </summary>
    private void BtnImportRepsonseFile_Click(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        try
        {
            OpenFileDialog OpenFileDlg = new OpenFileDialog
                {
                    Filter =
                        "XML Files|*.xml|All Files|*.*"
                };
            if (OpenFileDlg.ShowDialog() == DialogResult.OK)
            {
                string Filename = OpenFileDlg.FileName;
                LicenseManager.ImportLicenseFile(Filename);
                ErrorKind Activate;
                if (LicenseManager.TryVerifyLicenses(out Activate))
                {
                    this.licenseStatus = LicenseManager.ActivationOutcome.Succeeded;
                    this.DialogResult = DialogResult.OK;
                    // The success message box is raised after Close is requested, and DialogResult
                    // is already OK at that point.
                    this.Close();
                    MessageBox.Show(ResourceApplication.ActivationSuccesful, ResourceApplication.ActivationAssistantDialogCaption);
                }
                else
                {
                    // On failure the dialog stays open, so the user can pick another file or go
                    // back.
                    this.licenseStatus = LicenseManager.ActivationOutcome.Failed;
                    MessageBox.Show(
                        ResourceApplication.ActivationLicenseFileNotValid, 
                        ResourceApplication.ActivationAssistantDialogCaption);
                }
            }
        }
        catch (Exception Ex)
        {
            ErrorHandler.LogInternalError("BtnImportRepsonseFile_Click", Ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Acts only while the "Start" page is selected. On the "Code" page,
    /// UltraTabControlPages_SelectedTabChanged disables this button.
    /// </summary>
    private void BtnNext_Click(object sender, EventArgs e)
    {
        if (this.UltraTabControlPages.SelectedTab == this.ultraTabPageControl1.Tab)
        {
            if (this.RbuttonOnline.Checked)
            {
                this.ActivateOnline();
            }
            else
            {
                // E-mail activation makes no LicenseManager call here; it only moves to the page
                // with the request and import buttons.
                this.UltraTabControlPages.SelectedTab = this.ultraTabPageControl2.Tab;
            }
        }
    }

    private void ActivateOnline()
    {
        this.Cursor = Cursors.WaitCursor;
        // The outcome is stored before it is tested, so ActivationState reports it even when the
        // dialog stays open.
        this.licenseStatus = LicenseManager.ActivateLicense(this.path, this.OLicense);
        this.Cursor = Cursors.Default;
        if (this.licenseStatus == LicenseManager.ActivationOutcome.Succeeded)
        {
            // Only success switches the result to OK; a Failed outcome closes the dialog with the
            // preset Cancel result.
            this.DialogResult = DialogResult.OK;
        }

        // The dialog closes on success or on Failed; any other outcome leaves it open so
        // the user can retry or switch to file-based activation.
        if (this.licenseStatus == LicenseManager.ActivationOutcome.Succeeded || this.licenseStatus == LicenseManager.ActivationOutcome.Failed)
        {
            this.Close();
        }
    }

    /// <summary>
    /// Always returns to the "Start" page, which triggers SelectedTabChanged and disables this
    /// button again.
    /// </summary>
    private void BtnBack_Click(object sender, EventArgs e)
    {
        this.UltraTabControlPages.SelectedTab = this.ultraTabPageControl1.Tab;
    }

    /// <summary>
    /// Keeps the navigation buttons in step with the page. On "Start", Back is off and Next is on.
    /// On "Code", Back is on and Next is off, because BtnNext_Click has nothing to do there.
    /// </summary>
    private void UltraTabControlPages_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
    {
        if (this.UltraTabControlPages.SelectedTab == this.ultraTabPageControl1.Tab)
        {
            this.BtnBack.Enabled = false;
        }
        else
        {
            this.BtnBack.Enabled = true;
        }

        if (this.UltraTabControlPages.SelectedTab == this.ultraTabPageControl2.Tab)
        {
            this.BtnNext.Enabled = false;
            return;
        }

        this.BtnNext.Enabled = true;
    }

    /// <summary>
    /// This button is also the form's CancelButton and has DialogResult.Cancel, so Esc takes the
    /// same path and the result stays Cancel.
    /// </summary>
    private void BtnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only on an explicit dispose, not during finalization;
        // base.Dispose then releases the form's controls.
        if (disposing && this.Vcomponents != null)
        {
            this.Vcomponents.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        UltraTab ultraTab = new UltraTab();
        UltraTab ultraTab2 = new UltraTab();
        this.ultraTabPageControl1 = new UltraTabPageControl();
        this.RbuttonEMail = new RadioButton();
        this.RbuttonOnline = new RadioButton();
        this.LblHelpText = new Label();
        this.ultraTabPageControl2 = new UltraTabPageControl();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.BtnImportResponseFile = new Button();
        this.BtnCreateEmailActivationRequest = new Button();
        this.LblCreateActivationRequest = new Label();
        this.label1 = new Label();
        this.label2 = new Label();
        this.LblActivateLicense = new Label();
        this.flowLayoutPanel1 = new FlowLayoutPanel();
        this.BtnCancel = new Button();
        this.BtnNext = new Button();
        this.BtnBack = new Button();
        this.UltraTabControlPages = new UltraTabControl();
        this.ultraTabSharedControlsPage = new UltraTabSharedControlsPage();
        this.ultraTabPageControl1.SuspendLayout();
        this.ultraTabPageControl2.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.UltraTabControlPages).BeginInit();
        this.UltraTabControlPages.SuspendLayout();
        this.ultraTabSharedControlsPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // ultraTabPageControl1
        // 
        this.ultraTabPageControl1.Controls.Add(this.RbuttonEMail);
        this.ultraTabPageControl1.Controls.Add(this.RbuttonOnline);
        this.ultraTabPageControl1.Controls.Add(this.LblHelpText);
        this.ultraTabPageControl1.Location = new Point(-10000, -10000);
        this.ultraTabPageControl1.Name = "ultraTabPageControl1";
        this.ultraTabPageControl1.Size = new Size(383, 240);
        // 
        // RbuttonEMail
        // 
        this.RbuttonEMail.AutoSize = true;
        this.RbuttonEMail.Location = new Point(33, 130);
        this.RbuttonEMail.Name = "RbuttonEMail";
        this.RbuttonEMail.Size = new Size(40, 17);
        this.RbuttonEMail.TabIndex = 3;
        this.RbuttonEMail.Text = "Text";
        this.RbuttonEMail.UseVisualStyleBackColor = true;
        // 
        // RbuttonOnline
        // 
        this.RbuttonOnline.AutoSize = true;
        this.RbuttonOnline.Checked = true;
        this.RbuttonOnline.Location = new Point(33, 106);
        this.RbuttonOnline.Name = "RbuttonOnline";
        this.RbuttonOnline.Size = new Size(40, 17);
        this.RbuttonOnline.TabIndex = 2;
        this.RbuttonOnline.TabStop = true;
        this.RbuttonOnline.Text = "Text";
        this.RbuttonOnline.UseVisualStyleBackColor = true;
        // 
        // LblHelpText
        // 
        this.LblHelpText.Location = new Point(30, 28);
        this.LblHelpText.Name = "LblHelpText";
        this.LblHelpText.Size = new Size(345, 74);
        this.LblHelpText.TabIndex = 1;
        this.LblHelpText.Text = "Text";
        // 
        // ultraTabPageControl2
        // 
        this.ultraTabPageControl2.Controls.Add(this.tableLayoutPanel1);
        this.ultraTabPageControl2.Controls.Add(this.flowLayoutPanel1);
        this.ultraTabPageControl2.Location = new Point(0, 0);
        this.ultraTabPageControl2.Name = "ultraTabPageControl2";
        this.ultraTabPageControl2.Size = new Size(383, 240);
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.BtnImportResponseFile, 0, 6);
        this.tableLayoutPanel1.Controls.Add(this.BtnCreateEmailActivationRequest, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.LblCreateActivationRequest, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
        this.tableLayoutPanel1.Controls.Add(this.LblActivateLicense, 0, 0);
        this.tableLayoutPanel1.Location = new Point(4, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 7;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.Size = new Size(371, 199);
        this.tableLayoutPanel1.TabIndex = 4;
        // 
        // BtnImportResponseFile
        // 
        this.BtnImportResponseFile.AutoSize = true;
        this.BtnImportResponseFile.Location = new Point(3, 170);
        this.BtnImportResponseFile.Name = "BtnImportResponseFile";
        this.BtnImportResponseFile.Padding = new Padding(8, 0, 8, 0);
        this.BtnImportResponseFile.Size = new Size(48, 23);
        this.BtnImportResponseFile.TabIndex = 3;
        this.BtnImportResponseFile.Text = "Text";
        this.BtnImportResponseFile.UseVisualStyleBackColor = true;
        this.BtnImportResponseFile.Click += new EventHandler(this.BtnImportRepsonseFile_Click);
        // 
        // BtnCreateEmailActivationRequest
        // 
        this.BtnCreateEmailActivationRequest.AutoSize = true;
        this.BtnCreateEmailActivationRequest.Location = new Point(3, 67);
        this.BtnCreateEmailActivationRequest.Name = "BtnCreateEmailActivationRequest";
        this.BtnCreateEmailActivationRequest.Padding = new Padding(8, 0, 8, 0);
        this.BtnCreateEmailActivationRequest.Size = new Size(48, 23);
        this.BtnCreateEmailActivationRequest.TabIndex = 2;
        this.BtnCreateEmailActivationRequest.Text = "Text";
        this.BtnCreateEmailActivationRequest.UseVisualStyleBackColor = true;
        this.BtnCreateEmailActivationRequest.Click += new EventHandler(this.BtnCreateEmailActivationRequest_Click);
        // 
        // LblCreateActivationRequest
        // 
        this.LblCreateActivationRequest.Location = new Point(3, 24);
        this.LblCreateActivationRequest.Margin = new Padding(3, 8, 3, 0);
        this.LblCreateActivationRequest.Name = "LblCreateActivationRequest";
        this.LblCreateActivationRequest.Size = new Size(365, 40);
        this.LblCreateActivationRequest.TabIndex = 1;
        this.LblCreateActivationRequest.Text = "Text";
        // 
        // label1
        // 
        this.label1.BackColor = Color.FromArgb(192, 216, 239);
        this.label1.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
        this.label1.ForeColor = Color.FromArgb(21, 66, 139);
        this.label1.Location = new Point(3, 103);
        this.label1.Name = "label1";
        this.label1.Size = new Size(365, 16);
        this.label1.TabIndex = 3;
        this.label1.Text = "Text";
        // 
        // label2
        // 
        this.label2.Location = new Point(3, 127);
        this.label2.Margin = new Padding(3, 8, 3, 0);
        this.label2.Name = "label2";
        this.label2.Size = new Size(365, 40);
        this.label2.TabIndex = 4;
        this.label2.Text = "Text";
        // 
        // LblActivateLicense
        // 
        this.LblActivateLicense.BackColor = Color.FromArgb(192, 216, 239);
        this.LblActivateLicense.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
        this.LblActivateLicense.ForeColor = Color.FromArgb(21, 66, 139);
        this.LblActivateLicense.Location = new Point(3, 0);
        this.LblActivateLicense.Name = "LblActivateLicense";
        this.LblActivateLicense.Size = new Size(365, 16);
        this.LblActivateLicense.TabIndex = 0;
        this.LblActivateLicense.Text = "Text";
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.Controls.Add(this.BtnCancel);
        this.flowLayoutPanel1.Controls.Add(this.BtnNext);
        this.flowLayoutPanel1.Controls.Add(this.BtnBack);
        this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
        this.flowLayoutPanel1.Location = new Point(3, 205);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new Size(372, 27);
        this.flowLayoutPanel1.TabIndex = 3;
        // 
        // BtnCancel
        // 
        this.BtnCancel.AutoSize = true;
        this.BtnCancel.DialogResult = DialogResult.Cancel;
        this.BtnCancel.Location = new Point(288, 3);
        this.BtnCancel.Name = "BtnCancel";
        this.BtnCancel.Padding = new Padding(8, 0, 8, 0);
        this.BtnCancel.Size = new Size(81, 23);
        this.BtnCancel.TabIndex = 2;
        this.BtnCancel.Text = "Cancel";
        this.BtnCancel.UseVisualStyleBackColor = true;
        this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
        // 
        // BtnNext
        // 
        this.BtnNext.AutoSize = true;
        this.BtnNext.Location = new Point(207, 3);
        this.BtnNext.Name = "BtnNext";
        this.BtnNext.Padding = new Padding(8, 0, 8, 0);
        this.BtnNext.Size = new Size(75, 23);
        this.BtnNext.TabIndex = 0;
        this.BtnNext.Text = "Text";
        this.BtnNext.UseVisualStyleBackColor = true;
        this.BtnNext.Click += new EventHandler(this.BtnNext_Click);
        // 
        // BtnBack
        // 
        this.BtnBack.AutoSize = true;
        this.BtnBack.Location = new Point(126, 3);
        this.BtnBack.Name = "BtnBack";
        this.BtnBack.Padding = new Padding(8, 0, 8, 0);
        this.BtnBack.Size = new Size(75, 23);
        this.BtnBack.TabIndex = 1;
        this.BtnBack.Text = "Text";
        this.BtnBack.UseVisualStyleBackColor = true;
        this.BtnBack.Click += new EventHandler(this.BtnBack_Click);
        // 
        // UltraTabControlPages
        // 
        this.UltraTabControlPages.Controls.Add(this.ultraTabSharedControlsPage);
        this.UltraTabControlPages.Controls.Add(this.ultraTabPageControl1);
        this.UltraTabControlPages.Controls.Add(this.ultraTabPageControl2);
        this.UltraTabControlPages.Location = new Point(12, 12);
        this.UltraTabControlPages.Name = "UltraTabControlPages";
        this.UltraTabControlPages.SharedControls.AddRange(new Control[] { this.flowLayoutPanel1 });
        this.UltraTabControlPages.SharedControlsPage = this.ultraTabSharedControlsPage;
        this.UltraTabControlPages.Size = new Size(383, 240);
        this.UltraTabControlPages.Style = UltraTabControlStyle.VisualStudio2005;
        this.UltraTabControlPages.TabIndex = 4;
        ultraTab.TabPage = this.ultraTabPageControl1;
        ultraTab.Text = "Start";
        ultraTab2.TabPage = this.ultraTabPageControl2;
        ultraTab2.Text = "Code";
        this.UltraTabControlPages.Tabs.AddRange(new UltraTab[] { ultraTab, ultraTab2 });
        this.UltraTabControlPages.SelectedTabChanged += new SelectedTabChangedEventHandler(this.UltraTabControlPages_SelectedTabChanged);
        // 
        // ultraTabSharedControlsPage
        // 
        this.ultraTabSharedControlsPage.Controls.Add(this.flowLayoutPanel1);
        this.ultraTabSharedControlsPage.Location = new Point(-10000, -10000);
        this.ultraTabSharedControlsPage.Name = "ultraTabSharedControlsPage";
        this.ultraTabSharedControlsPage.Size = new Size(383, 240);
        // 
        // ActivationForm
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = SystemColors.Window;
        this.CancelButton = this.BtnCancel;
        this.ClientSize = new Size(402, 256);
        this.Controls.Add(this.UltraTabControlPages);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LicenseActivationDialog";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Text";
        this.TopMost = true;
        this.ultraTabPageControl1.ResumeLayout(false);
        this.ultraTabPageControl1.PerformLayout();
        this.ultraTabPageControl2.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.UltraTabControlPages)).EndInit();
        this.UltraTabControlPages.ResumeLayout(false);
        this.ultraTabSharedControlsPage.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
