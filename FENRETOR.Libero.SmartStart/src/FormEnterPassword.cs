namespace FENRETOR.Libero.SmartStart
{
    using System;
    using System.Windows.Forms;
    using FENRETOR.Libero.Dataset;

    /// <summary>
    /// Passwort-Abfrage
    /// </summary>
    public partial class FormEnterPassword : Form
    {
        /// <summary>
        /// Überschrift für den Dialog
        /// </summary>
        public string Header = string.Empty;

        /// <summary>
        /// Hilfeinformation für den Benutzer
        /// </summary>
        public string PasswordInfo = string.Empty;

        /// <summary>
        /// Speicherung des Passworts
        /// </summary>
        public byte[] Password = new byte[20];
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FormEnterPassword"/> class.
        /// </summary>
        public FormEnterPassword()
        {
            // Password must be filled in before the dialog is shown, since ButtonOK_Click compares
            // the input against it.
            this.InitializeComponent();
        }

        /// <summary>
        /// Aktionen beim Laden des Formulares
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Argument des Events</param>
        private void FormEnterPassword_Load(object sender, EventArgs e)
        {
            // Header and PasswordInfo are copied into the labels once, at load time; changing them
            // later has no visible effect.
            this.labelHeader.Text = this.Header;
            this.labelPasswordInfo.Text = this.PasswordInfo;
            this.textBoxPassword.Focus();
        }

        /// <summary>
        /// Aktionen beim Aktivieren des Formulares
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Argument des Events</param>
        private void FormEnterPassword_Activated(object sender, EventArgs e)
        {
            // The text box is cleared every time the form becomes active, so partly typed input is
            // lost whenever focus returns to it.
            this.textBoxPassword.Text = string.Empty;
            this.textBoxPassword.Focus();
        }

        /// <summary>
        /// Akzeptiert die Passwort-Eingabe
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Argumente das Events</param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces are trimmed before encoding, so " abc " matches the same
            // stored password as "abc".
            if (PasswordHandler.Compare(this.Password, PasswordHandler.EncodePassword(this.textBoxPassword.Text.Trim())))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult result = MessageBox.Show(ResourceApplication.PasswordIncorrectTryAgain, ResourceApplication.PasswordCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);

                if (result == DialogResult.Yes)
                {
                    // With DialogResult None the dialog stays open for another attempt.
                    this.DialogResult = DialogResult.None;
                    this.textBoxPassword.Focus();
                }
                else
                {
                    // If the user declines to retry, the dialog closes with Cancel.
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Abbruch, falls User manuell schließt.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Argumente das Events</param>
        private void FormEnterPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window by hand always reports Cancel, so a manual close never counts as
            // a correct password. Mono reports the close after an accepted password (DialogResult
            // OK) as UserClosing too, so that one is kept.
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
