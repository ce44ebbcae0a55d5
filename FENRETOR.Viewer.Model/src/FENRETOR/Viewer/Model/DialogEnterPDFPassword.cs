using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Asks for the password of a protected recording file.
    /// </summary>
    internal class DialogEnterPDFPassword : Form
    {
        private Label labelFileName;
        private TextBox textBoxPassword;
        private Button buttonOK;
        private Button buttonCancel;

        internal DialogEnterPDFPassword(IModel model, string fileName)
        {
            this.InitializeComponent();
            this.Text = ResourceApplication.GeneralMessageBoxTitle;
            this.labelFileName.Text = Path.GetFileName(fileName);
        }

        internal string Password
        {
            get { return this.textBoxPassword.Text; }
        }

        private void InitializeComponent()
        {
            this.labelFileName = new Label();
            this.textBoxPassword = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.labelFileName.Location = new Point(12, 12);
            this.labelFileName.Size = new Size(300, 20);
            this.textBoxPassword.Location = new Point(12, 38);
            this.textBoxPassword.Size = new Size(300, 20);
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.buttonOK.Location = new Point(156, 70);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonCancel.Location = new Point(237, 70);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 105);
            this.Controls.AddRange(new Control[] { this.labelFileName, this.textBoxPassword, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
