/*
 * Lets the user choose the logo used in reports, on an options dialog pane. ApplyProfileToForm
 * shows the profile's ReportLogo in a picture box. The browse button loads an image file and the
 * restore button loads the built-in logo from the resources; both go through LoadLogo, which
 * shrinks any image that exceeds the maximum logo size in ApplicationGlobals. ApplyProfileFromForm
 * writes the shown image back to the profile as a Bitmap, but only when an image is shown, so an
 * empty picture box leaves the stored logo unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Der Dialogpane zum Verändern des Reports
    /// </summary>
    public class DialogOptionsReportsPane : UserControl, IDialogOptionsPane
    {
        #region Private variables

        //Benötigt vom InitializeComponents().
        private IContainer components = null;

        //Der Button zum Wiederherstellen des Standard-Logos.
        private Button buttonRestoreFenreTorLogo;
        //Der "Durchsuchen..."-Buttons
        private Button buttonBrowse;
        //Brauche ich, die Logo anzeigen soll
        private PictureBox pictureBoxLogo;
        //Die Überschrift
        private BackgroundTextPanel helpHeader;

        //Das Layout-Panel
        private TableLayoutPanel tableLayoutPanel1;
        //Das Label für die "Berichte"
        private Label label19;
        //Ein Metapanel für Bilder etc.
        private Panel panel1;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Einfacher Konstruktor.
        /// </summary>
        public DialogOptionsReportsPane()
        {
            // InitializeComponents has to run first because it creates helpHeader, which the next
            // line fills with text.
            InitializeComponents();

            helpHeader.Value = ResourceMenu.DialogOptionsHelpHeaderReport;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Übernimmt Werte aus dem ApplicationSettingsProfile ins Dialogfenster
        /// </summary>
        /// <param name="applicationSettingsProfile">ApplicationSettingsProfile mit zu übernehmenden Daten</param>
        public void ApplyProfileToForm(ApplicationSettingsProfile applicationSettingsProfile)
        {
            // A null ReportLogo leaves the picture box empty.
            pictureBoxLogo.Image = applicationSettingsProfile.ReportLogo;
        }

        /// <summary>
        /// Speichert Änderungen aus dem Dialogfenster in das ApplicationSettingsProfile
        /// </summary>
        /// <param name="applicationSettingsProfile">ApplicationsSettingsProfile</param>
        public void ApplyProfileFromForm(ApplicationSettingsProfile applicationSettingsProfile)
        {
            // With no image shown, the profile keeps its previous logo rather than being set to
            // null.
            if (pictureBoxLogo.Image != null)
            {
                // The cast requires that the image placed in the picture box by the profile or by
                // LoadLogo is a Bitmap at this point.
                applicationSettingsProfile.ReportLogo = (Bitmap)pictureBoxLogo.Image;
            }
        }

        //Der "Durchsuchen..."-Buttons
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = ResourceApplication.LoadReportLogoImageFilter;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Image.FromFile throws for a missing file or an unsupported format; the catch
                    // shows an error and leaves the current logo in place.
                    Image img = Image.FromFile(fd.FileName);
                    LoadLogo(img);
                }
                catch (Exception ex)
                {
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCouldNotLoadImageForReportLogo, ex);
                }
            }
        }

        private void LoadLogo(Image logo)
        {
            // A null image changes nothing, and the previous logo stays shown.
            if (logo != null)
            {
                //Nur wenn die Bildbreite > max. Logobreite ist...
                if (logo.Width > ApplicationGlobals.ReportLogoMaxWidth
                    //... oder die Bildhöhe > max. Logohöhe.
                    || logo.Height > ApplicationGlobals.ReportLogoMaxHeight)
                {
                    // Either side being too large triggers resizing; e.g. with maximums of 200 by
                    // 100, a 150 by 120 image is resized because of its height even though its
                    // width fits. Images within both limits are shown unchanged and never
                    // enlarged.
                    logo = ImageResizer.ResizeImage(logo, ApplicationGlobals.ReportLogoMaxWidth, ApplicationGlobals.ReportLogoMaxHeight, true);
                }

                pictureBoxLogo.Image = logo;
            }
        }

        //Klick auf den Button zum Wiederherstellen des Standard-Logos
        private void button2_Click(object sender, EventArgs e)
        {
            // The built-in logo goes through the same size check as a loaded file.
            LoadLogo(ResourceApplication.FenretorLogoForReport);
        }

        #endregion

        /// <summary>
        /// Räumt nach dem Beenden des Dialogfensters auf.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call and only if it
            // exists; the base class handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponents()
        {
            // Designer-style setup: texts, positions and sizes come from the resource file through
            // ApplyResources, matched by the key given there.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogOptionsReportsPane));
            this.buttonRestoreFenreTorLogo = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.helpHeader = new BackgroundTextPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRestoreFenreTorLogo
            // 
            resources.ApplyResources(this.buttonRestoreFenreTorLogo, "buttonRestoreFenretorLogo");
            this.buttonRestoreFenreTorLogo.Name = "buttonRestoreFenretorLogo";
            this.buttonRestoreFenreTorLogo.UseVisualStyleBackColor = true;
            this.buttonRestoreFenreTorLogo.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The picture box is keyed in the resources and named "pictureBox1", not after its
            // field.
            resources.ApplyResources(this.pictureBoxLogo, "pictureBox1");
            this.pictureBoxLogo.Name = "pictureBox1";
            this.pictureBoxLogo.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            // The label goes into row 0 of the table layout and the logo panel into row 1.
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label19.MinimumSize = new System.Drawing.Size(0, 16);
            this.label19.Name = "label19";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonRestoreFenreTorLogo);
            this.panel1.Controls.Add(this.pictureBoxLogo);
            this.panel1.Controls.Add(this.buttonBrowse);
            resources.ApplyResources(this.panel1, "panel1");
            // The logo panel stays at least 114 pixels high whatever the resources say.
            this.panel1.MinimumSize = new System.Drawing.Size(0, 114);
            this.panel1.Name = "panel1";
            // 
            // helpHeader
            // 
            resources.ApplyResources(this.helpHeader, "helpHeader");
            this.helpHeader.Name = "helpHeader";
            // 
            // DialogOptionsReportsPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.helpHeader);
            this.Name = "DialogOptionsReportsPane";
            // The pane's own resources are applied last, after all children have been added.
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
