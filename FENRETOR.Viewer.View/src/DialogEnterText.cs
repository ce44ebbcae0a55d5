using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Asks for a text of at most a given number of characters, for example a marker comment.
    /// </summary>
    public class DialogEnterText : Form
    {
        private readonly int maxChars;

        private TextBox textBox;
        private Button buttonOk;
        private Button buttonCancel;

        public DialogEnterText(int maxChars, string text)
        {
            this.maxChars = maxChars;
            this.InitializeComponent();
            this.textBox.Text = text;
        }

        /// <summary>
        /// The text entered.
        /// </summary>
        public string TextBoxText
        {
            get { return this.textBox.Text; }
        }

        /// <summary>
        /// A text longer than the maximum is refused and the dialog stays open.
        /// </summary>
        private void OnButtonOkClicked(object sender, EventArgs e)
        {
            if (this.textBox.Text.Length > this.maxChars)
            {
                MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, ResourceApplication.DialogMarkerTextLargerThanMax, this.maxChars),
                    ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.textBox = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.textBox.Location = new Point(12, 12);
            this.textBox.Size = new Size(360, 80);
            this.textBox.Multiline = true;
            this.textBox.ScrollBars = ScrollBars.Vertical;
            this.textBox.Name = "textBox";

            this.buttonOk.Click += new EventHandler(this.OnButtonOkClicked);

            this.Controls.Add(this.textBox);
            ViewGlobals.LayOutFixedDialog(this, new Size(384, 141), this.buttonOk, this.buttonCancel);
            this.Text = ResourceApplication.GeneralMessageBoxTitle;
            this.Name = "DialogEnterText";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
