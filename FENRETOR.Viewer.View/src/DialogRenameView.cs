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

            this.buttonOk.Click += new EventHandler(this.OnButtonOkClicked);

            this.AcceptButton = this.buttonOk;
            this.Controls.Add(labelViewName);
            this.Controls.Add(this.textBoxViewName);
            ViewGlobals.LayOutFixedDialog(this, new Size(324, 109), this.buttonOk, this.buttonCancel);
            this.Text = ResourceMenu.ButtonToolZoomRename;
            this.Name = "DialogRenameView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
