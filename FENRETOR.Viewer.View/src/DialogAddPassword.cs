using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Asks for a description and a PDF password for the password list.
    /// </summary>
    public class DialogAddPassword : Form
    {
        // The list's table: the description column and the hidden column of the real password.
        private readonly DataTable passwordListTable;
        private readonly string descriptionColumnName = ResourceApplication.ApplicationSettingsPasswordListColumnDescription;
        private readonly string realPasswordColumnName = "RealPassword";

        /// <summary>
        /// The description (key) and password (value) entered; set when the dialog closes with OK.
        /// </summary>
        public KeyValuePair<string, string> _Password;

        private TextBox textBoxDescription;
        private TextBox textBoxPassword;
        private Button buttonOk;
        private Button buttonCancel;

        public DialogAddPassword(DataTable passwordListTable)
        {
            this.passwordListTable = passwordListTable;
            this.InitializeComponent();
        }

        /// <summary>
        /// An empty description or password, a description already in the list, or a text longer
        /// than its column allows is refused, and the dialog stays open.
        /// </summary>
        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            string description = this.textBoxDescription.Text.Trim();
            string password = this.textBoxPassword.Text;

            bool valid = description.Length > 0 && password.Length > 0
                && description.Length <= this.passwordListTable.Columns[this.descriptionColumnName].MaxLength
                && password.Length <= this.passwordListTable.Columns[this.realPasswordColumnName].MaxLength;

            // The description is the key of the saved list, so it must be unique.
            foreach (DataRow row in this.passwordListTable.Rows)
            {
                if (row[this.descriptionColumnName].ToString() == description)
                {
                    valid = false;
                }
            }

            if (!valid)
            {
                MessageBox.Show(this, ResourceApplication.ErrorCouldNotAddNewPasswortToList,
                    ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this._Password = new KeyValuePair<string, string>(description, password);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            Label labelDescription = new Label();
            Label labelPassword = new Label();
            this.textBoxDescription = new TextBox();
            this.textBoxPassword = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            labelDescription.AutoSize = true;
            labelDescription.Location = new Point(12, 9);
            labelDescription.Text = ResourceApplication.ApplicationSettingsPasswordListColumnDescription;

            this.textBoxDescription.Location = new Point(12, 27);
            this.textBoxDescription.Size = new Size(360, 20);
            this.textBoxDescription.Name = "textBoxDescription";

            labelPassword.AutoSize = true;
            labelPassword.Location = new Point(12, 57);
            labelPassword.Text = ResourceApplication.ApplicationSettingsPasswordListColumnPassword;

            this.textBoxPassword.Location = new Point(12, 75);
            this.textBoxPassword.Size = new Size(360, 20);
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.Name = "textBoxPassword";

            this.buttonOk.Click += new EventHandler(this.OnButtonOkClicked);

            this.AcceptButton = this.buttonOk;
            this.Controls.Add(labelDescription);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(labelPassword);
            this.Controls.Add(this.textBoxPassword);
            ViewGlobals.LayOutFixedDialog(this, new Size(384, 147), this.buttonOk, this.buttonCancel);
            this.Text = ResourceApplication.GeneralMessageBoxTitle;
            this.Name = "DialogAddPassword";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
