using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Asks for the constant value and the comment of a manual entry that fills a gap between two
    /// joined recordings.
    /// </summary>
    public class DialogAddManualValue : Form
    {
        private double constValue;

        private TextBox textBoxValue;
        private TextBox textBoxComment;
        private Button buttonOk;
        private Button buttonCancel;

        /// <summary>
        /// The dialog starts with the value and comment the legend row shows for the manual entry
        /// dataPDFId / sensorID.
        /// </summary>
        public DialogAddManualValue(IController controller, int dataPDFId, uint sensorID, string value, string comment)
        {
            this.InitializeComponent();
            this.textBoxValue.Text = value;
            this.textBoxComment.Text = comment;
        }

        /// <summary>
        /// The value entered; valid after the dialog closed with OK.
        /// </summary>
        public double ConstValue
        {
            get { return this.constValue; }
        }

        /// <summary>
        /// The comment entered.
        /// </summary>
        public string Statement
        {
            get { return this.textBoxComment.Text; }
        }

        /// <summary>
        /// The value must be a number in the current culture; an empty or other text is refused
        /// and the dialog stays open.
        /// </summary>
        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(this.textBoxValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                MessageBox.Show(this, ResourceApplication.DialogThresholdRangeInvalidValue,
                    ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.constValue = value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            Label labelValue = new Label();
            Label labelComment = new Label();
            this.textBoxValue = new TextBox();
            this.textBoxComment = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            labelValue.AutoSize = true;
            labelValue.Location = new Point(12, 9);
            labelValue.Text = ResourceApplication.ViewChartLegendValue;

            this.textBoxValue.Location = new Point(12, 27);
            this.textBoxValue.Size = new Size(360, 20);
            this.textBoxValue.Name = "textBoxValue";

            labelComment.AutoSize = true;
            labelComment.Location = new Point(12, 57);
            labelComment.Text = ResourceApplication.ViewChartLegendComment;

            this.textBoxComment.Location = new Point(12, 75);
            this.textBoxComment.Size = new Size(360, 20);
            this.textBoxComment.Name = "textBoxComment";

            this.buttonOk.Click += new EventHandler(this.OnButtonOkClicked);

            this.AcceptButton = this.buttonOk;
            this.Controls.Add(labelValue);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(labelComment);
            this.Controls.Add(this.textBoxComment);
            ViewGlobals.LayOutFixedDialog(this, new Size(384, 147), this.buttonOk, this.buttonCancel);
            this.Text = ResourceApplication.GeneralMessageBoxTitle;
            this.Name = "DialogAddManualValue";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
