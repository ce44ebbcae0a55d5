using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// The attachment page settings of the standard report.
    /// </summary>
    public class ViewReportStandardAttachment : UserControl
    {
        private const string KeyShowAttachmentPage = "ShowAttachmentPage";
        private const string KeyAttachmentText = "AttachmentText";

        private IController controller;
        private IModel model;
        private bool updatingInWork;

        private CheckBox checkBoxShowAttachmentPage;
        private TextBox textBoxAttachment;

        public ViewReportStandardAttachment(IModel model, IController controller)
        {
            this.model = model;
            this.controller = controller;
            InitializeComponent();
            UpdateFilledReportSettingStandardAttachment();
            this.controller.UpdateView += UpdateView;
        }

        public bool SaveDataToModel()
        {
            Dictionary<string, object> saveStandard = new Dictionary<string, object>();
            saveStandard.Add(KeyShowAttachmentPage, this.checkBoxShowAttachmentPage.Checked);
            saveStandard.Add(KeyAttachmentText, this.textBoxAttachment.Text);

            return this.controller.SetReportSettingStandard(saveStandard);
        }

        public void BeginSaveAllViewReportData()
        {
            this.updatingInWork = true;
        }

        public void EndSaveAllViewReportData()
        {
            this.updatingInWork = false;
        }

        private void UpdateView(object sender, DataProjectEventArgs invalidateArguments)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<DataProjectEventArgs>(UpdateView), new object[] { sender, invalidateArguments });
                return;
            }

            if (this.updatingInWork)
            {
                return;
            }

            if (invalidateArguments.ChangeType == DataProjectEventArgs.DataProjectChangeType.ReportSettings)
            {
                this.UpdateFilledReportSettingStandardAttachment();
            }
        }

        /// <summary>
        /// Shows the model's values; a setting the model does not hold leaves its control as it is.
        /// </summary>
        private void UpdateFilledReportSettingStandardAttachment()
        {
            Dictionary<string, object> settings = this.model.ReportSettingsStandardReadonly;
            object value;
            if (settings.TryGetValue(KeyAttachmentText, out value))
            {
                this.textBoxAttachment.Text = value.ToString();
            }
            if (settings.TryGetValue(KeyShowAttachmentPage, out value))
            {
                this.checkBoxShowAttachmentPage.Checked = (bool)value;
            }
            UpdateControlView();
        }

        private void checkBoxShowAttachmentPage_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlView();
        }

        private void UpdateControlView()
        {
            this.textBoxAttachment.Enabled = this.checkBoxShowAttachmentPage.Checked;
        }

        private void InitializeComponent()
        {
            Label labelHeader = new Label();
            this.checkBoxShowAttachmentPage = new CheckBox();
            this.textBoxAttachment = new TextBox();
            this.SuspendLayout();

            labelHeader.Dock = DockStyle.Top;
            labelHeader.Height = 20;
            labelHeader.TextAlign = ContentAlignment.MiddleLeft;
            labelHeader.BackColor = Color.FromArgb(192, 216, 239);
            labelHeader.ForeColor = Color.FromArgb(21, 66, 139);
            labelHeader.Text = ResourceApplication.ReportSettingsTreeAttachment;

            this.checkBoxShowAttachmentPage.Location = new Point(6, 28);
            this.checkBoxShowAttachmentPage.AutoSize = true;
            this.checkBoxShowAttachmentPage.Text = "Show attachment page";
            this.checkBoxShowAttachmentPage.Name = "checkBoxShowAttachmentPage";
            this.checkBoxShowAttachmentPage.CheckedChanged += new EventHandler(this.checkBoxShowAttachmentPage_CheckedChanged);

            this.textBoxAttachment.Location = new Point(6, 56);
            this.textBoxAttachment.Size = new Size(400, 200);
            this.textBoxAttachment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxAttachment.Multiline = true;
            this.textBoxAttachment.ScrollBars = ScrollBars.Vertical;
            this.textBoxAttachment.Name = "textBoxAttachment";

            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.Size = new Size(420, 270);
            this.Controls.Add(this.textBoxAttachment);
            this.Controls.Add(this.checkBoxShowAttachmentPage);
            this.Controls.Add(labelHeader);
            this.Name = "ViewReportStandardAttachment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
