namespace FENRETOR.Libero.SmartStart
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    
    /// <summary>
    /// Zeigt allgemeine Informationen an
    /// </summary>
    public partial class FormAbout : Form
    {
        /// <summary>
        /// Information zur Lizenz
        /// </summary>
        public string LicenseNumber = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormAbout"/> class.
        /// </summary>
        public FormAbout()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Aktionen beim Laden des Formulares
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Argumente das Events</param>
        private void FormAbout_Load(object sender, EventArgs e)
        {
            this.labelVersion.Text = ResourceApplication.Version + "  " + System.Windows.Forms.Application.ProductVersion;

            if (System.Windows.Forms.Application.ProductVersion.Substring(System.Windows.Forms.Application.ProductVersion.Length - 1, 1) != "0")
            {
                this.labelVersion.Text = this.labelVersion.Text + "  Beta";
            }

            this.labelCopyright.Text = ResourceApplication.Copyright + " © " + DateTime.Now.Year + ". " + ResourceApplication.AllRightsReserved;
            // LicenseNumber must be set before the form is shown, because it is only copied into
            // the label here.
            this.labelLicenseNumber.Text = this.LicenseNumber;
        }

        /// <summary>
        /// Öffnet die Webseite beim Klick auf den Link
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Argumente das Events</param>
        private void LinkHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }
    }
}
