/*
 * A Windows Forms control that edits two report settings: whether an attachment page is shown, and
 * the attachment text. On construction it reads both values from the model's read-only mapping and
 * then subscribes to the controller's UpdateView event, which reloads them when report header
 * settings change. SaveDataToModel sends the current values back through the controller under the
 * same two keys. Callers wrap bulk saves in BeginSaveAllViewReportData and
 * EndSaveAllViewReportData, and reloads are skipped between those two calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;


namespace FENRETOR.Viewer.View
{
    public class ViewReportMappingAttachment : UserControl
    {
        private IController controller;
        private IModel model;
        /// <summary>
        /// While true, UpdateView ignores every notification; only the Begin/End save methods
        /// change it.
        /// </summary>
        private bool updatingInWork;

        private IContainer components;
        private Label label7;
        private TextBox textBoxAttachment;
        private TableLayoutPanel tableLayoutPanelAttachment;
        private CheckBox checkBoxShowAttachmentPage;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private Label labelDummyForScrollBar;

        public ViewReportMappingAttachment(IModel model, IController controller)
        {
            this.model = model;
            this.controller = controller;
            // The controls must exist before the initial fill writes into them, and the event
            // subscription follows that fill.
            InitializeComponent();
            this.labelDummyForScrollBar.Text = string.Empty;
            UpdateFilledReportSettingMappingAttachment();
            this.controller.UpdateView += UpdateView;
        }

        public bool SaveDataToModel()
        {

        	// Keys must match the ones read in UpdateFilledReportSettingMappingAttachment; the
        	// result is whatever SetReportSettingMapping returns.
        	Dictionary<string, object> saveMapping = new Dictionary<string, object>();
            saveMapping.Add("ShowAttachmentPage", this.checkBoxShowAttachmentPage.Checked);
            saveMapping.Add("AttachmentText", this.textBoxAttachment.Text);

            return this.controller.SetReportSettingMapping(saveMapping);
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
                // Re-runs this handler on the UI thread and stops here, so the code below only
                // touches controls on that thread.
                this.Invoke(new EventHandler<DataProjectEventArgs>(UpdateView), new object[] { sender, invalidateArguments });
                return;
            }

            if (this.updatingInWork)
            {
                return; // Wenn alle Pages geupdated werden ist dies zu rechenintensiv.
            }

            // Other change types leave the controls as they are.
            if (invalidateArguments.ChangeType == DataProjectEventArgs.DataProjectChangeType.ReportHeaderSetting)
            {
                this.UpdateFilledReportSettingMappingAttachment();
            }
        }

        private void UpdateFilledReportSettingMappingAttachment()
        {
            // A missing key throws here, and the cast requires ShowAttachmentPage to be stored as
            // a bool.
            this.textBoxAttachment.Text = this.model.ReportSettingsMappingReadonly["AttachmentText"].ToString();
            this.checkBoxShowAttachmentPage.Checked = (bool)this.model.ReportSettingsMappingReadonly["ShowAttachmentPage"];
            UpdateControlView();
        }

        private void checkBoxShowAttachmentPage_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlView();
        }

        private void UpdateControlView()
        {
            // When disabled, the text box keeps its text, and SaveDataToModel still saves that
            // text.
            this.textBoxAttachment.Enabled = this.checkBoxShowAttachmentPage.Checked;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// tableLayoutPanelAttachment takes its resources and Name from the key tableLayoutPanel1,
        /// and tableLayoutPanel1 takes them from tableLayoutPanel2.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ViewReportMappingAttachment));
            this.tableLayoutPanelAttachment = new TableLayoutPanel();
            this.label7 = new Label();
            this.textBoxAttachment = new TextBox();
            this.checkBoxShowAttachmentPage = new CheckBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label3 = new Label();
            this.labelDummyForScrollBar = new Label();
            this.tableLayoutPanelAttachment.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelAttachment
            // 
            resources.ApplyResources(this.tableLayoutPanelAttachment, "tableLayoutPanel1");
            this.tableLayoutPanelAttachment.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanelAttachment.Controls.Add(this.textBoxAttachment, 0, 1);
            this.tableLayoutPanelAttachment.Name = "tableLayoutPanel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxAttachment
            // 
            resources.ApplyResources(this.textBoxAttachment, "textBoxAttachment");
            this.textBoxAttachment.Name = "textBoxAttachment";
            // 
            // checkBoxShowAttachmentPage
            // 
            resources.ApplyResources(this.checkBoxShowAttachmentPage, "checkBoxShowAttachmentPage");
            this.checkBoxShowAttachmentPage.Name = "checkBoxShowAttachmentPage";
            this.checkBoxShowAttachmentPage.UseVisualStyleBackColor = true;
            this.checkBoxShowAttachmentPage.CheckedChanged += new EventHandler(this.checkBoxShowAttachmentPage_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel2");
            this.tableLayoutPanel1.Controls.Add(this.checkBoxShowAttachmentPage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelAttachment, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.FromArgb(192, 216, 239);
            this.label3.ForeColor = Color.FromArgb(21, 66, 139);
            this.label3.Name = "label3";
            // 
            // labelDummyForScrollBar
            // 
            resources.ApplyResources(this.labelDummyForScrollBar, "labelDummyForScrollBar");
            this.labelDummyForScrollBar.Name = "labelDummyForScrollBar";
            // 
            // ViewReportMappingAttachment
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.labelDummyForScrollBar);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ViewReportMappingAttachment";
            this.tableLayoutPanelAttachment.ResumeLayout(false);
            this.tableLayoutPanelAttachment.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
