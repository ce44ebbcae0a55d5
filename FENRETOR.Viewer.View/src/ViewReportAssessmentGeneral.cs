using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// The general settings of the assessment report: the header text, the assessment decision
    /// section with its four lines and the approval section.
    /// </summary>
    public class ViewReportAssessmentGeneral : UserControl
    {
        private const string KeyHeaderText = "HeaderText";
        private const string KeyHideAssessmentDecision = "HideAssessmentDecision";
        private const string KeyHideApproval = "HideApproval";
        private static readonly string[] KeysDecisionLine = { "AssessmentDecisionLine1", "AssessmentDecisionLine2", "AssessmentDecisionLine3", "AssessmentDecisionLine4" };

        private IController controller;
        private IModel model;
        private bool updatingInWork;

        private TextBox textBoxHeaderText;
        private CheckBox checkBoxHideAssessmentDecision;
        private TextBox[] textBoxesDecisionLine;
        private CheckBox checkBoxHideApproval;

        public ViewReportAssessmentGeneral(IModel model, IController controller)
        {
            this.model = model;
            this.controller = controller;
            InitializeComponent();
            UpdateFilledReportSettingAssessment();
            this.controller.UpdateView += UpdateView;
        }

        public bool SaveDataToModel()
        {
            Dictionary<string, object> saveAssessment = new Dictionary<string, object>();
            saveAssessment.Add(KeyHeaderText, this.textBoxHeaderText.Text);
            saveAssessment.Add(KeyHideAssessmentDecision, this.checkBoxHideAssessmentDecision.Checked);
            for (int i = 0; i < KeysDecisionLine.Length; i++)
            {
                saveAssessment.Add(KeysDecisionLine[i], this.textBoxesDecisionLine[i].Text);
            }
            saveAssessment.Add(KeyHideApproval, this.checkBoxHideApproval.Checked);

            return this.controller.SetReportSettingAssessment(saveAssessment);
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
                this.UpdateFilledReportSettingAssessment();
            }
        }

        /// <summary>
        /// Shows the model's values; a setting the model does not hold leaves its control as it is.
        /// </summary>
        private void UpdateFilledReportSettingAssessment()
        {
            Dictionary<string, object> settings = this.model.ReportSettingsAssessmentReadonly;
            object value;
            if (settings.TryGetValue(KeyHeaderText, out value))
            {
                this.textBoxHeaderText.Text = value.ToString();
            }
            if (settings.TryGetValue(KeyHideAssessmentDecision, out value))
            {
                this.checkBoxHideAssessmentDecision.Checked = (bool)value;
            }
            for (int i = 0; i < KeysDecisionLine.Length; i++)
            {
                if (settings.TryGetValue(KeysDecisionLine[i], out value))
                {
                    this.textBoxesDecisionLine[i].Text = value.ToString();
                }
            }
            if (settings.TryGetValue(KeyHideApproval, out value))
            {
                this.checkBoxHideApproval.Checked = (bool)value;
            }
            UpdateControlView();
        }

        private void checkBoxHideAssessmentDecision_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlView();
        }

        private void UpdateControlView()
        {
            foreach (TextBox textBox in this.textBoxesDecisionLine)
            {
                textBox.Enabled = !this.checkBoxHideAssessmentDecision.Checked;
            }
        }

        private static Label CreateHeaderLabel(string text, int top)
        {
            Label label = new Label();
            label.Location = new Point(0, top);
            label.Size = new Size(420, 20);
            label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.BackColor = Color.FromArgb(192, 216, 239);
            label.ForeColor = Color.FromArgb(21, 66, 139);
            label.Text = text;
            return label;
        }

        private static TextBox CreateTextBox(string name, int top)
        {
            TextBox textBox = new TextBox();
            textBox.Location = new Point(6, top);
            textBox.Size = new Size(400, 20);
            textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox.Name = name;
            return textBox;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Controls.Add(CreateHeaderLabel(ResourceApplication.ReportSettingsTreeGeneral, 0));
            this.textBoxHeaderText = CreateTextBox("textBoxHeaderText", 28);
            this.Controls.Add(this.textBoxHeaderText);

            this.Controls.Add(CreateHeaderLabel(ResourceReportAssessment.AssessmentDecision, 60));
            this.checkBoxHideAssessmentDecision = new CheckBox();
            this.checkBoxHideAssessmentDecision.Location = new Point(6, 86);
            this.checkBoxHideAssessmentDecision.AutoSize = true;
            this.checkBoxHideAssessmentDecision.Text = "Hide " + ResourceReportAssessment.AssessmentDecision;
            this.checkBoxHideAssessmentDecision.Name = "checkBoxHideAssessmentDecision";
            this.checkBoxHideAssessmentDecision.CheckedChanged += new EventHandler(this.checkBoxHideAssessmentDecision_CheckedChanged);
            this.Controls.Add(this.checkBoxHideAssessmentDecision);

            this.textBoxesDecisionLine = new TextBox[KeysDecisionLine.Length];
            for (int i = 0; i < KeysDecisionLine.Length; i++)
            {
                this.textBoxesDecisionLine[i] = CreateTextBox("textBoxDecisionLine" + (i + 1), 112 + i * 26);
                this.Controls.Add(this.textBoxesDecisionLine[i]);
            }

            this.Controls.Add(CreateHeaderLabel(ResourceReportAssessment.Approval, 224));
            this.checkBoxHideApproval = new CheckBox();
            this.checkBoxHideApproval.Location = new Point(6, 250);
            this.checkBoxHideApproval.AutoSize = true;
            this.checkBoxHideApproval.Text = "Hide " + ResourceReportAssessment.Approval;
            this.checkBoxHideApproval.Name = "checkBoxHideApproval";
            this.Controls.Add(this.checkBoxHideApproval);

            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.Size = new Size(420, 280);
            this.Name = "ViewReportAssessmentGeneral";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
