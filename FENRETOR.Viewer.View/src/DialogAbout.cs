using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// The viewer's About box: product name, version and copyright.
    /// </summary>
    public class DialogAbout : Form
    {
        public DialogAbout()
        {
            this.InitializeComponent();
        }

        private static Label CreateLabel(string text, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, top);
            label.Text = text;
            return label;
        }

        private void InitializeComponent()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Button buttonOk = new Button();
            this.SuspendLayout();

            Label labelProduct = CreateLabel(ResourceApplication.ApplicationFormText, 12);
            labelProduct.Font = new Font(this.Font, FontStyle.Bold);
            this.Controls.Add(labelProduct);
            this.Controls.Add(CreateLabel(ResourceMenu.AboutFormProductVersionPrefix + " " + assembly.GetName().Version, 40));
            this.Controls.Add(CreateLabel(string.Format(CultureInfo.CurrentCulture, ResourceMenu.Copyright, DateTime.Today.Year), 64));
            this.Controls.Add(CreateLabel(string.Format(CultureInfo.CurrentCulture, ResourceMenu.AboutFormCopyrightCompany, DateTime.Today.Year, Application.CompanyName), 88));
            this.Controls.Add(CreateLabel(ResourceMenu.AboutFormLinkLabelFenretorHP, 112));

            buttonOk.Location = new Point(297, 140);
            buttonOk.Size = new Size(75, 25);
            buttonOk.Text = ResourceMenu.AboutFormButtonOK;
            buttonOk.Name = "buttonOk";
            buttonOk.DialogResult = DialogResult.OK;
            this.Controls.Add(buttonOk);

            this.AcceptButton = buttonOk;
            this.CancelButton = buttonOk;
            this.ClientSize = new Size(384, 177);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceMenu.AboutFormCaptionPrefix + " " + ResourceApplication.ApplicationFormText;
            this.Name = "DialogAbout";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
