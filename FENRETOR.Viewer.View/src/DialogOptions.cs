using System;
using System.Drawing;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// The options dialog: one tab per option pane. The panes show the application settings
    /// profile and write it back, and the profile is saved, when the dialog closes with OK.
    /// </summary>
    public class DialogOptions : Form
    {
        private readonly ApplicationSettingsProfile profile;
        private readonly IDialogOptionsPane[] panes;

        private TabControl tabControl;
        private Button buttonOk;
        private Button buttonCancel;

        public DialogOptions(IModel model)
        {
            this.profile = ApplicationSettingsProfile.Instance;
            this.panes = new IDialogOptionsPane[]
            {
                new DialogOptionsGeneralPane(),
                new DialogOptionsAdditionalPane(),
                new DialogOptionsPasswordListPane(model),
                new DialogOptionsReportsPane()
            };

            this.InitializeComponent();

            foreach (IDialogOptionsPane pane in this.panes)
            {
                pane.ApplyProfileToForm(this.profile);
            }
        }

        /// <summary>
        /// Writes every pane into the profile and saves it; a pane that cannot take its input
        /// back, or a profile that cannot be saved, keeps the dialog open.
        /// </summary>
        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            try
            {
                foreach (IDialogOptionsPane pane in this.panes)
                {
                    pane.ApplyProfileFromForm(this.profile);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCouldNotSaveApplicationSettingsFile, ex);
                return;
            }

            if (!this.profile.SaveToFile())
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCouldNotSaveApplicationSettingsFile);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            string[] titles = { "General", "Additional", "Passwords", "Reports" };
            this.tabControl = new TabControl();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Size = new Size(560, 470);
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Name = "tabControl";
            for (int i = 0; i < this.panes.Length; i++)
            {
                TabPage page = new TabPage(titles[i]);
                Control paneControl = (Control)this.panes[i];
                paneControl.Dock = DockStyle.Fill;
                page.Controls.Add(paneControl);
                this.tabControl.TabPages.Add(page);
            }

            this.buttonOk.Location = new Point(416, 492);
            this.buttonOk.Size = new Size(75, 25);
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.Text = "OK";
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new EventHandler(this.OnButtonOkClicked);

            this.buttonCancel.Location = new Point(497, 492);
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(584, 529);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceMenu.ButtonToolOptionsOpen;
            this.Name = "DialogOptions";
            this.ResumeLayout(false);
        }
    }
}
