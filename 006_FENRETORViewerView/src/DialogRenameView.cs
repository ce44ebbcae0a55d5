using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Asks for a new name of a saved view and renames the view through the controller.
    /// </summary>
    public class DialogRenameView : Form
    {
        private readonly IController controller;
        private readonly string viewToRename;

        private TextBox textBoxViewName;
        private Button buttonOk;
        private Button buttonCancel;

        public DialogRenameView(string viewToRename, IController controller)
        {
            this.viewToRename = viewToRename;
            this.controller = controller;

            this.InitializeComponent();
            this.textBoxViewName.Text = viewToRename;
        }

        /// <summary>
        /// An empty name or one longer than ApplicationGlobals.MaxCharViewName is refused, and so
        /// is a name the controller does not accept; the dialog then stays open.
        /// </summary>
        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            string newViewName = this.textBoxViewName.Text.Trim();

            if (newViewName.Length == 0 || newViewName.Length > ApplicationGlobals.MaxCharViewName)
            {
                MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, ResourceMenu.DialogSaveRenameMaxChar, ApplicationGlobals.MaxCharViewName),
                    ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            RenameViewResult result = this.controller.RenameView(this.viewToRename, newViewName);
            if (result == RenameViewResult.NameInUseForOtherView)
            {
                MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorViewNameInUse, newViewName),
                    ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (result != RenameViewResult.Ok)
            {
                MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorZoomToOpenNotInList, this.viewToRename),
                    ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            Label labelViewName = new Label();
            this.textBoxViewName = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            labelViewName.AutoSize = true;
            labelViewName.Location = new Point(12, 15);
            labelViewName.Text = ResourceApplication.ReportStandardSelectedViewTableViewName;

            this.textBoxViewName.Location = new Point(12, 36);
            this.textBoxViewName.Size = new Size(300, 20);
            this.textBoxViewName.Name = "textBoxViewName";

            this.buttonOk.Location = new Point(156, 72);
            this.buttonOk.Size = new Size(75, 25);
            this.buttonOk.Text = "OK";
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.OnButtonOkClicked);

            this.buttonCancel.Location = new Point(237, 72);
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 109);
            this.Controls.Add(labelViewName);
            this.Controls.Add(this.textBoxViewName);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceMenu.ButtonToolZoomRename;
            this.Name = "DialogRenameView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
