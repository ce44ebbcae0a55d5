namespace FENRETOR.Libero.SmartStart
{
    public partial class FormAbout
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelCopyrightCompany;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.LinkLabel linkHomepage;
        private System.Windows.Forms.Label labelLicenseNumberHeader;
        private System.Windows.Forms.PictureBox pictureBoxFenretorLogo;
        private System.Windows.Forms.Label labelLicenseNumber;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.PictureBox pictureBoxApplication;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.labelCopyrightCompany = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.linkHomepage = new System.Windows.Forms.LinkLabel();
            this.labelLicenseNumberHeader = new System.Windows.Forms.Label();
            this.pictureBoxFenretorLogo = new System.Windows.Forms.PictureBox();
            this.labelLicenseNumber = new System.Windows.Forms.Label();
            this.pictureBoxApplication = new System.Windows.Forms.PictureBox();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxFenretorLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxApplication).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxIcon).BeginInit();
            this.SuspendLayout();

            // labelCopyrightCompany
            resources.ApplyResources(this.labelCopyrightCompany, "labelCopyrightCompany");
            this.labelCopyrightCompany.Name = "labelCopyrightCompany";

            // labelCopyright
            this.labelCopyright.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";

            // labelVersion
            this.labelVersion.BackColor = System.Drawing.Color.FromArgb(0, 118, 191);
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.ForeColor = System.Drawing.Color.White;
            this.labelVersion.Name = "labelVersion";

            // buttonOK
            this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;

            // linkHomepage
            resources.ApplyResources(this.linkHomepage, "linkHomepage");
            this.linkHomepage.Name = "linkHomepage";
            this.linkHomepage.TabStop = true;
            this.linkHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkHomepage_LinkClicked);

            // labelLicenseNumberHeader
            resources.ApplyResources(this.labelLicenseNumberHeader, "labelLicenseNumberHeader");
            this.labelLicenseNumberHeader.Name = "labelLicenseNumberHeader";

            // pictureBoxFenretorLogo
            resources.ApplyResources(this.pictureBoxFenretorLogo, "pictureBoxFenretorLogo");
            this.pictureBoxFenretorLogo.Name = "pictureBoxFenretorLogo";
            this.pictureBoxFenretorLogo.TabStop = false;

            // labelLicenseNumber
            resources.ApplyResources(this.labelLicenseNumber, "labelLicenseNumber");
            this.labelLicenseNumber.Name = "labelLicenseNumber";

            // pictureBoxApplication
            resources.ApplyResources(this.pictureBoxApplication, "pictureBoxApplication");
            this.pictureBoxApplication.Name = "pictureBoxApplication";
            this.pictureBoxApplication.TabStop = false;

            // pictureBoxIcon
            this.pictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.TabStop = false;

            // FormAbout
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBoxApplication);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.labelLicenseNumber);
            this.Controls.Add(this.pictureBoxFenretorLogo);
            this.Controls.Add(this.labelLicenseNumberHeader);
            this.Controls.Add(this.linkHomepage);
            this.Controls.Add(this.labelCopyrightCompany);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormAbout_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxFenretorLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxApplication).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
