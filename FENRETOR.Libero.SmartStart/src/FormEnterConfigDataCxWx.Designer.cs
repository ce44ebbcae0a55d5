using System;

namespace FENRETOR.Libero.SmartStart
{
    partial class FormEnterConfigDataCxWx
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnterConfigDataCxWx));
            this.comboBoxFilename = new System.Windows.Forms.ComboBox();
            this.textBoxFixedFilename = new System.Windows.Forms.TextBox();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.comboBoxReportTitle = new System.Windows.Forms.ComboBox();
            this.textBoxFixedReportTitle = new System.Windows.Forms.TextBox();
            this.textBoxReportTitle = new System.Windows.Forms.TextBox();
            this.comboBoxInfoField8 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoField6 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoField4 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoField2 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoField7 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoField5 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoField3 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoField1 = new System.Windows.Forms.ComboBox();
            this.textBoxFixedInfoField8 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoField6 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoField4 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoField2 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoField7 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoField5 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoField3 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoField1 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField8 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField6 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField4 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField2 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField7 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField5 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField3 = new System.Windows.Forms.TextBox();
            this.textBoxInfoField1 = new System.Windows.Forms.TextBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxRemember = new System.Windows.Forms.CheckBox();
            this.labelGroupReportTitle = new System.Windows.Forms.Label();
            this.labelGroupInfoFields = new System.Windows.Forms.Label();
            this.labelGroupFilename = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.labelGroupInfoLines = new System.Windows.Forms.Label();
            this.labelGroupHiddenLines = new System.Windows.Forms.Label();
            this.textBoxInfoLine3 = new System.Windows.Forms.TextBox();
            this.textBoxInfoLine4 = new System.Windows.Forms.TextBox();
            this.textBoxInfoLine5 = new System.Windows.Forms.TextBox();
            this.textBoxInfoLine6 = new System.Windows.Forms.TextBox();
            this.textBoxInfoLine7 = new System.Windows.Forms.TextBox();
            this.textBoxInfoLine8 = new System.Windows.Forms.TextBox();
            this.comboBoxInfoLine3 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoLine4 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoLine5 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoLine6 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoLine7 = new System.Windows.Forms.ComboBox();
            this.comboBoxInfoLine8 = new System.Windows.Forms.ComboBox();
            this.textBoxFixedInfoLine3 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoLine4 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoLine5 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoLine6 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoLine7 = new System.Windows.Forms.TextBox();
            this.textBoxFixedInfoLine8 = new System.Windows.Forms.TextBox();
            this.textBoxHiddenLine1 = new System.Windows.Forms.TextBox();
            this.textBoxHiddenLine2 = new System.Windows.Forms.TextBox();
            this.comboBoxHiddenLine1 = new System.Windows.Forms.ComboBox();
            this.comboBoxHiddenLine2 = new System.Windows.Forms.ComboBox();
            this.textBoxFixedHiddenLine1 = new System.Windows.Forms.TextBox();
            this.textBoxFixedHiddenLine2 = new System.Windows.Forms.TextBox();
            this.labelInfoLine3 = new System.Windows.Forms.Label();
            this.labelInfoLine4 = new System.Windows.Forms.Label();
            this.labelInfoLine5 = new System.Windows.Forms.Label();
            this.labelInfoLine6 = new System.Windows.Forms.Label();
            this.labelInfoLine7 = new System.Windows.Forms.Label();
            this.labelInfoLine8 = new System.Windows.Forms.Label();
            this.labelHiddenLine2 = new System.Windows.Forms.Label();
            this.labelHiddenLine1 = new System.Windows.Forms.Label();
            this.labelInfoField1 = new System.Windows.Forms.Label();
            this.labelInfoField3 = new System.Windows.Forms.Label();
            this.labelInfoField5 = new System.Windows.Forms.Label();
            this.labelInfoField7 = new System.Windows.Forms.Label();
            this.labelInfoField8 = new System.Windows.Forms.Label();
            this.labelInfoField6 = new System.Windows.Forms.Label();
            this.labelInfoField4 = new System.Windows.Forms.Label();
            this.labelInfoField2 = new System.Windows.Forms.Label();
            this.labelMandatoryReportTitle = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField1 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField3 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField2 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField7 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField5 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField6 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField8 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoField4 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoLine3 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoLine4 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoLine5 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoLine6 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoLine7 = new System.Windows.Forms.Label();
            this.labelMandatoryInfoLine8 = new System.Windows.Forms.Label();
            this.labelMandatoryHiddenLine1 = new System.Windows.Forms.Label();
            this.labelMandatoryHiddenLine2 = new System.Windows.Forms.Label();
            this.labelMandatoryFilename = new System.Windows.Forms.Label();
            this.labelMandatoryLegendA = new System.Windows.Forms.Label();
            this.labelMandatoryLegendB = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxFilename
            // 
            resources.ApplyResources(this.comboBoxFilename, "comboBoxFilename");
            this.comboBoxFilename.FormattingEnabled = true;
            this.comboBoxFilename.Name = "comboBoxFilename";
            this.comboBoxFilename.TextChanged += new System.EventHandler(this.comboBoxFilename_TextChanged);
            // 
            // textBoxFixedFilename
            // 
            resources.ApplyResources(this.textBoxFixedFilename, "textBoxFixedFilename");
            this.textBoxFixedFilename.Name = "textBoxFixedFilename";
            this.textBoxFixedFilename.ReadOnly = true;
            this.textBoxFixedFilename.TabStop = false;
            // 
            // textBoxFilename
            // 
            resources.ApplyResources(this.textBoxFilename, "textBoxFilename");
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.TextChanged += new System.EventHandler(this.textBoxFilename_TextChanged);
            this.textBoxFilename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // comboBoxReportTitle
            // 
            resources.ApplyResources(this.comboBoxReportTitle, "comboBoxReportTitle");
            this.comboBoxReportTitle.FormattingEnabled = true;
            this.comboBoxReportTitle.Name = "comboBoxReportTitle";
            // 
            // textBoxFixedReportTitle
            // 
            resources.ApplyResources(this.textBoxFixedReportTitle, "textBoxFixedReportTitle");
            this.textBoxFixedReportTitle.Name = "textBoxFixedReportTitle";
            this.textBoxFixedReportTitle.ReadOnly = true;
            this.textBoxFixedReportTitle.TabStop = false;
            // 
            // textBoxReportTitle
            // 
            resources.ApplyResources(this.textBoxReportTitle, "textBoxReportTitle");
            this.textBoxReportTitle.Name = "textBoxReportTitle";
            this.textBoxReportTitle.TextChanged += new System.EventHandler(this.textBoxReportTitle_TextChanged);
            this.textBoxReportTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // comboBoxInfoField8
            // 
            this.comboBoxInfoField8.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField8, "comboBoxInfoField8");
            this.comboBoxInfoField8.Name = "comboBoxInfoField8";
            // 
            // comboBoxInfoField6
            // 
            this.comboBoxInfoField6.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField6, "comboBoxInfoField6");
            this.comboBoxInfoField6.Name = "comboBoxInfoField6";
            // 
            // comboBoxInfoField4
            // 
            this.comboBoxInfoField4.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField4, "comboBoxInfoField4");
            this.comboBoxInfoField4.Name = "comboBoxInfoField4";
            // 
            // comboBoxInfoField2
            // 
            this.comboBoxInfoField2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField2, "comboBoxInfoField2");
            this.comboBoxInfoField2.Name = "comboBoxInfoField2";
            // 
            // comboBoxInfoField7
            // 
            this.comboBoxInfoField7.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField7, "comboBoxInfoField7");
            this.comboBoxInfoField7.Name = "comboBoxInfoField7";
            // 
            // comboBoxInfoField5
            // 
            this.comboBoxInfoField5.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField5, "comboBoxInfoField5");
            this.comboBoxInfoField5.Name = "comboBoxInfoField5";
            // 
            // comboBoxInfoField3
            // 
            this.comboBoxInfoField3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField3, "comboBoxInfoField3");
            this.comboBoxInfoField3.Name = "comboBoxInfoField3";
            // 
            // comboBoxInfoField1
            // 
            this.comboBoxInfoField1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoField1, "comboBoxInfoField1");
            this.comboBoxInfoField1.Name = "comboBoxInfoField1";
            // 
            // textBoxFixedInfoField8
            // 
            resources.ApplyResources(this.textBoxFixedInfoField8, "textBoxFixedInfoField8");
            this.textBoxFixedInfoField8.Name = "textBoxFixedInfoField8";
            this.textBoxFixedInfoField8.ReadOnly = true;
            this.textBoxFixedInfoField8.TabStop = false;
            // 
            // textBoxFixedInfoField6
            // 
            resources.ApplyResources(this.textBoxFixedInfoField6, "textBoxFixedInfoField6");
            this.textBoxFixedInfoField6.Name = "textBoxFixedInfoField6";
            this.textBoxFixedInfoField6.ReadOnly = true;
            this.textBoxFixedInfoField6.TabStop = false;
            // 
            // textBoxFixedInfoField4
            // 
            resources.ApplyResources(this.textBoxFixedInfoField4, "textBoxFixedInfoField4");
            this.textBoxFixedInfoField4.Name = "textBoxFixedInfoField4";
            this.textBoxFixedInfoField4.ReadOnly = true;
            this.textBoxFixedInfoField4.TabStop = false;
            // 
            // textBoxFixedInfoField2
            // 
            resources.ApplyResources(this.textBoxFixedInfoField2, "textBoxFixedInfoField2");
            this.textBoxFixedInfoField2.Name = "textBoxFixedInfoField2";
            this.textBoxFixedInfoField2.ReadOnly = true;
            this.textBoxFixedInfoField2.TabStop = false;
            // 
            // textBoxFixedInfoField7
            // 
            resources.ApplyResources(this.textBoxFixedInfoField7, "textBoxFixedInfoField7");
            this.textBoxFixedInfoField7.Name = "textBoxFixedInfoField7";
            this.textBoxFixedInfoField7.ReadOnly = true;
            this.textBoxFixedInfoField7.TabStop = false;
            // 
            // textBoxFixedInfoField5
            // 
            resources.ApplyResources(this.textBoxFixedInfoField5, "textBoxFixedInfoField5");
            this.textBoxFixedInfoField5.Name = "textBoxFixedInfoField5";
            this.textBoxFixedInfoField5.ReadOnly = true;
            this.textBoxFixedInfoField5.TabStop = false;
            // 
            // textBoxFixedInfoField3
            // 
            resources.ApplyResources(this.textBoxFixedInfoField3, "textBoxFixedInfoField3");
            this.textBoxFixedInfoField3.Name = "textBoxFixedInfoField3";
            this.textBoxFixedInfoField3.ReadOnly = true;
            this.textBoxFixedInfoField3.TabStop = false;
            // 
            // textBoxFixedInfoField1
            // 
            resources.ApplyResources(this.textBoxFixedInfoField1, "textBoxFixedInfoField1");
            this.textBoxFixedInfoField1.Name = "textBoxFixedInfoField1";
            this.textBoxFixedInfoField1.ReadOnly = true;
            this.textBoxFixedInfoField1.TabStop = false;
            // 
            // textBoxInfoField8
            // 
            resources.ApplyResources(this.textBoxInfoField8, "textBoxInfoField8");
            this.textBoxInfoField8.Name = "textBoxInfoField8";
            this.textBoxInfoField8.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoField6
            // 
            resources.ApplyResources(this.textBoxInfoField6, "textBoxInfoField6");
            this.textBoxInfoField6.Name = "textBoxInfoField6";
            this.textBoxInfoField6.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoField4
            // 
            resources.ApplyResources(this.textBoxInfoField4, "textBoxInfoField4");
            this.textBoxInfoField4.Name = "textBoxInfoField4";
            this.textBoxInfoField4.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoField2
            // 
            resources.ApplyResources(this.textBoxInfoField2, "textBoxInfoField2");
            this.textBoxInfoField2.Name = "textBoxInfoField2";
            this.textBoxInfoField2.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoField7
            // 
            resources.ApplyResources(this.textBoxInfoField7, "textBoxInfoField7");
            this.textBoxInfoField7.Name = "textBoxInfoField7";
            this.textBoxInfoField7.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoField5
            // 
            resources.ApplyResources(this.textBoxInfoField5, "textBoxInfoField5");
            this.textBoxInfoField5.Name = "textBoxInfoField5";
            this.textBoxInfoField5.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoField3
            // 
            resources.ApplyResources(this.textBoxInfoField3, "textBoxInfoField3");
            this.textBoxInfoField3.Name = "textBoxInfoField3";
            this.textBoxInfoField3.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoField1
            // 
            resources.ApplyResources(this.textBoxInfoField1, "textBoxInfoField1");
            this.textBoxInfoField1.Name = "textBoxInfoField1";
            this.textBoxInfoField1.TextChanged += new System.EventHandler(this.textBoxInfoField_TextChanged);
            this.textBoxInfoField1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxRemember
            // 
            resources.ApplyResources(this.checkBoxRemember, "checkBoxRemember");
            this.checkBoxRemember.Name = "checkBoxRemember";
            this.checkBoxRemember.TabStop = false;
            this.checkBoxRemember.UseVisualStyleBackColor = true;
            // 
            // labelGroupReportTitle
            // 
            this.labelGroupReportTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.labelGroupReportTitle, "labelGroupReportTitle");
            this.labelGroupReportTitle.ForeColor = System.Drawing.Color.Black;
            this.labelGroupReportTitle.Name = "labelGroupReportTitle";
            // 
            // labelGroupInfoFields
            // 
            this.labelGroupInfoFields.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.labelGroupInfoFields, "labelGroupInfoFields");
            this.labelGroupInfoFields.ForeColor = System.Drawing.Color.Black;
            this.labelGroupInfoFields.Name = "labelGroupInfoFields";
            // 
            // labelGroupFilename
            // 
            this.labelGroupFilename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.labelGroupFilename, "labelGroupFilename");
            this.labelGroupFilename.ForeColor = System.Drawing.Color.Black;
            this.labelGroupFilename.Name = "labelGroupFilename";
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonApply);
            this.panelButtons.Controls.Add(this.checkBoxRemember);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // labelGroupInfoLines
            // 
            this.labelGroupInfoLines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.labelGroupInfoLines, "labelGroupInfoLines");
            this.labelGroupInfoLines.ForeColor = System.Drawing.Color.Black;
            this.labelGroupInfoLines.Name = "labelGroupInfoLines";
            // 
            // labelGroupHiddenLines
            // 
            this.labelGroupHiddenLines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.labelGroupHiddenLines, "labelGroupHiddenLines");
            this.labelGroupHiddenLines.ForeColor = System.Drawing.Color.Black;
            this.labelGroupHiddenLines.Name = "labelGroupHiddenLines";
            // 
            // textBoxInfoLine3
            // 
            resources.ApplyResources(this.textBoxInfoLine3, "textBoxInfoLine3");
            this.textBoxInfoLine3.Name = "textBoxInfoLine3";
            this.textBoxInfoLine3.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxInfoLine3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoLine4
            // 
            resources.ApplyResources(this.textBoxInfoLine4, "textBoxInfoLine4");
            this.textBoxInfoLine4.Name = "textBoxInfoLine4";
            this.textBoxInfoLine4.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxInfoLine4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoLine5
            // 
            resources.ApplyResources(this.textBoxInfoLine5, "textBoxInfoLine5");
            this.textBoxInfoLine5.Name = "textBoxInfoLine5";
            this.textBoxInfoLine5.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxInfoLine5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoLine6
            // 
            resources.ApplyResources(this.textBoxInfoLine6, "textBoxInfoLine6");
            this.textBoxInfoLine6.Name = "textBoxInfoLine6";
            this.textBoxInfoLine6.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxInfoLine6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoLine7
            // 
            resources.ApplyResources(this.textBoxInfoLine7, "textBoxInfoLine7");
            this.textBoxInfoLine7.Name = "textBoxInfoLine7";
            this.textBoxInfoLine7.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxInfoLine7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxInfoLine8
            // 
            resources.ApplyResources(this.textBoxInfoLine8, "textBoxInfoLine8");
            this.textBoxInfoLine8.Name = "textBoxInfoLine8";
            this.textBoxInfoLine8.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxInfoLine8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // comboBoxInfoLine3
            // 
            this.comboBoxInfoLine3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoLine3, "comboBoxInfoLine3");
            this.comboBoxInfoLine3.Name = "comboBoxInfoLine3";
            // 
            // comboBoxInfoLine4
            // 
            this.comboBoxInfoLine4.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoLine4, "comboBoxInfoLine4");
            this.comboBoxInfoLine4.Name = "comboBoxInfoLine4";
            // 
            // comboBoxInfoLine5
            // 
            this.comboBoxInfoLine5.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoLine5, "comboBoxInfoLine5");
            this.comboBoxInfoLine5.Name = "comboBoxInfoLine5";
            // 
            // comboBoxInfoLine6
            // 
            this.comboBoxInfoLine6.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoLine6, "comboBoxInfoLine6");
            this.comboBoxInfoLine6.Name = "comboBoxInfoLine6";
            // 
            // comboBoxInfoLine7
            // 
            this.comboBoxInfoLine7.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoLine7, "comboBoxInfoLine7");
            this.comboBoxInfoLine7.Name = "comboBoxInfoLine7";
            // 
            // comboBoxInfoLine8
            // 
            this.comboBoxInfoLine8.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxInfoLine8, "comboBoxInfoLine8");
            this.comboBoxInfoLine8.Name = "comboBoxInfoLine8";
            // 
            // textBoxFixedInfoLine3
            // 
            resources.ApplyResources(this.textBoxFixedInfoLine3, "textBoxFixedInfoLine3");
            this.textBoxFixedInfoLine3.Name = "textBoxFixedInfoLine3";
            this.textBoxFixedInfoLine3.ReadOnly = true;
            this.textBoxFixedInfoLine3.TabStop = false;
            // 
            // textBoxFixedInfoLine4
            // 
            resources.ApplyResources(this.textBoxFixedInfoLine4, "textBoxFixedInfoLine4");
            this.textBoxFixedInfoLine4.Name = "textBoxFixedInfoLine4";
            this.textBoxFixedInfoLine4.ReadOnly = true;
            this.textBoxFixedInfoLine4.TabStop = false;
            // 
            // textBoxFixedInfoLine5
            // 
            resources.ApplyResources(this.textBoxFixedInfoLine5, "textBoxFixedInfoLine5");
            this.textBoxFixedInfoLine5.Name = "textBoxFixedInfoLine5";
            this.textBoxFixedInfoLine5.ReadOnly = true;
            this.textBoxFixedInfoLine5.TabStop = false;
            // 
            // textBoxFixedInfoLine6
            // 
            resources.ApplyResources(this.textBoxFixedInfoLine6, "textBoxFixedInfoLine6");
            this.textBoxFixedInfoLine6.Name = "textBoxFixedInfoLine6";
            this.textBoxFixedInfoLine6.ReadOnly = true;
            this.textBoxFixedInfoLine6.TabStop = false;
            // 
            // textBoxFixedInfoLine7
            // 
            resources.ApplyResources(this.textBoxFixedInfoLine7, "textBoxFixedInfoLine7");
            this.textBoxFixedInfoLine7.Name = "textBoxFixedInfoLine7";
            this.textBoxFixedInfoLine7.ReadOnly = true;
            this.textBoxFixedInfoLine7.TabStop = false;
            // 
            // textBoxFixedInfoLine8
            // 
            resources.ApplyResources(this.textBoxFixedInfoLine8, "textBoxFixedInfoLine8");
            this.textBoxFixedInfoLine8.Name = "textBoxFixedInfoLine8";
            this.textBoxFixedInfoLine8.ReadOnly = true;
            this.textBoxFixedInfoLine8.TabStop = false;
            // 
            // textBoxHiddenLine1
            // 
            resources.ApplyResources(this.textBoxHiddenLine1, "textBoxHiddenLine1");
            this.textBoxHiddenLine1.Name = "textBoxHiddenLine1";
            this.textBoxHiddenLine1.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxHiddenLine1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // textBoxHiddenLine2
            // 
            resources.ApplyResources(this.textBoxHiddenLine2, "textBoxHiddenLine2");
            this.textBoxHiddenLine2.Name = "textBoxHiddenLine2";
            this.textBoxHiddenLine2.TextChanged += new System.EventHandler(this.textBoxInfoLine_TextChanged);
            this.textBoxHiddenLine2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gotoNextControl);
            // 
            // comboBoxHiddenLine1
            // 
            this.comboBoxHiddenLine1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxHiddenLine1, "comboBoxHiddenLine1");
            this.comboBoxHiddenLine1.Name = "comboBoxHiddenLine1";
            // 
            // comboBoxHiddenLine2
            // 
            this.comboBoxHiddenLine2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxHiddenLine2, "comboBoxHiddenLine2");
            this.comboBoxHiddenLine2.Name = "comboBoxHiddenLine2";
            // 
            // textBoxFixedHiddenLine1
            // 
            resources.ApplyResources(this.textBoxFixedHiddenLine1, "textBoxFixedHiddenLine1");
            this.textBoxFixedHiddenLine1.Name = "textBoxFixedHiddenLine1";
            this.textBoxFixedHiddenLine1.ReadOnly = true;
            this.textBoxFixedHiddenLine1.TabStop = false;
            // 
            // textBoxFixedHiddenLine2
            // 
            resources.ApplyResources(this.textBoxFixedHiddenLine2, "textBoxFixedHiddenLine2");
            this.textBoxFixedHiddenLine2.Name = "textBoxFixedHiddenLine2";
            this.textBoxFixedHiddenLine2.ReadOnly = true;
            this.textBoxFixedHiddenLine2.TabStop = false;
            // 
            // labelInfoLine3
            // 
            resources.ApplyResources(this.labelInfoLine3, "labelInfoLine3");
            this.labelInfoLine3.Name = "labelInfoLine3";
            // 
            // labelInfoLine4
            // 
            resources.ApplyResources(this.labelInfoLine4, "labelInfoLine4");
            this.labelInfoLine4.Name = "labelInfoLine4";
            // 
            // labelInfoLine5
            // 
            resources.ApplyResources(this.labelInfoLine5, "labelInfoLine5");
            this.labelInfoLine5.Name = "labelInfoLine5";
            // 
            // labelInfoLine6
            // 
            resources.ApplyResources(this.labelInfoLine6, "labelInfoLine6");
            this.labelInfoLine6.Name = "labelInfoLine6";
            // 
            // labelInfoLine7
            // 
            resources.ApplyResources(this.labelInfoLine7, "labelInfoLine7");
            this.labelInfoLine7.Name = "labelInfoLine7";
            // 
            // labelInfoLine8
            // 
            resources.ApplyResources(this.labelInfoLine8, "labelInfoLine8");
            this.labelInfoLine8.Name = "labelInfoLine8";
            // 
            // labelHiddenLine2
            // 
            resources.ApplyResources(this.labelHiddenLine2, "labelHiddenLine2");
            this.labelHiddenLine2.Name = "labelHiddenLine2";
            // 
            // labelHiddenLine1
            // 
            resources.ApplyResources(this.labelHiddenLine1, "labelHiddenLine1");
            this.labelHiddenLine1.Name = "labelHiddenLine1";
            // 
            // labelInfoField1
            // 
            resources.ApplyResources(this.labelInfoField1, "labelInfoField1");
            this.labelInfoField1.Name = "labelInfoField1";
            // 
            // labelInfoField3
            // 
            resources.ApplyResources(this.labelInfoField3, "labelInfoField3");
            this.labelInfoField3.Name = "labelInfoField3";
            // 
            // labelInfoField5
            // 
            resources.ApplyResources(this.labelInfoField5, "labelInfoField5");
            this.labelInfoField5.Name = "labelInfoField5";
            // 
            // labelInfoField7
            // 
            resources.ApplyResources(this.labelInfoField7, "labelInfoField7");
            this.labelInfoField7.Name = "labelInfoField7";
            // 
            // labelInfoField8
            // 
            resources.ApplyResources(this.labelInfoField8, "labelInfoField8");
            this.labelInfoField8.Name = "labelInfoField8";
            // 
            // labelInfoField6
            // 
            resources.ApplyResources(this.labelInfoField6, "labelInfoField6");
            this.labelInfoField6.Name = "labelInfoField6";
            // 
            // labelInfoField4
            // 
            resources.ApplyResources(this.labelInfoField4, "labelInfoField4");
            this.labelInfoField4.Name = "labelInfoField4";
            // 
            // labelInfoField2
            // 
            resources.ApplyResources(this.labelInfoField2, "labelInfoField2");
            this.labelInfoField2.Name = "labelInfoField2";
            // 
            // labelMandatoryReportTitle
            // 
            resources.ApplyResources(this.labelMandatoryReportTitle, "labelMandatoryReportTitle");
            this.labelMandatoryReportTitle.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryReportTitle.Name = "labelMandatoryReportTitle";
            // 
            // labelMandatoryInfoField1
            // 
            resources.ApplyResources(this.labelMandatoryInfoField1, "labelMandatoryInfoField1");
            this.labelMandatoryInfoField1.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField1.Name = "labelMandatoryInfoField1";
            // 
            // labelMandatoryInfoField3
            // 
            resources.ApplyResources(this.labelMandatoryInfoField3, "labelMandatoryInfoField3");
            this.labelMandatoryInfoField3.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField3.Name = "labelMandatoryInfoField3";
            // 
            // labelMandatoryInfoField2
            // 
            resources.ApplyResources(this.labelMandatoryInfoField2, "labelMandatoryInfoField2");
            this.labelMandatoryInfoField2.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField2.Name = "labelMandatoryInfoField2";
            // 
            // labelMandatoryInfoField7
            // 
            resources.ApplyResources(this.labelMandatoryInfoField7, "labelMandatoryInfoField7");
            this.labelMandatoryInfoField7.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField7.Name = "labelMandatoryInfoField7";
            // 
            // labelMandatoryInfoField5
            // 
            resources.ApplyResources(this.labelMandatoryInfoField5, "labelMandatoryInfoField5");
            this.labelMandatoryInfoField5.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField5.Name = "labelMandatoryInfoField5";
            // 
            // labelMandatoryInfoField6
            // 
            resources.ApplyResources(this.labelMandatoryInfoField6, "labelMandatoryInfoField6");
            this.labelMandatoryInfoField6.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField6.Name = "labelMandatoryInfoField6";
            // 
            // labelMandatoryInfoField8
            // 
            resources.ApplyResources(this.labelMandatoryInfoField8, "labelMandatoryInfoField8");
            this.labelMandatoryInfoField8.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField8.Name = "labelMandatoryInfoField8";
            // 
            // labelMandatoryInfoField4
            // 
            resources.ApplyResources(this.labelMandatoryInfoField4, "labelMandatoryInfoField4");
            this.labelMandatoryInfoField4.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoField4.Name = "labelMandatoryInfoField4";
            // 
            // labelMandatoryInfoLine3
            // 
            resources.ApplyResources(this.labelMandatoryInfoLine3, "labelMandatoryInfoLine3");
            this.labelMandatoryInfoLine3.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoLine3.Name = "labelMandatoryInfoLine3";
            // 
            // labelMandatoryInfoLine4
            // 
            resources.ApplyResources(this.labelMandatoryInfoLine4, "labelMandatoryInfoLine4");
            this.labelMandatoryInfoLine4.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoLine4.Name = "labelMandatoryInfoLine4";
            // 
            // labelMandatoryInfoLine5
            // 
            resources.ApplyResources(this.labelMandatoryInfoLine5, "labelMandatoryInfoLine5");
            this.labelMandatoryInfoLine5.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoLine5.Name = "labelMandatoryInfoLine5";
            // 
            // labelMandatoryInfoLine6
            // 
            resources.ApplyResources(this.labelMandatoryInfoLine6, "labelMandatoryInfoLine6");
            this.labelMandatoryInfoLine6.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoLine6.Name = "labelMandatoryInfoLine6";
            // 
            // labelMandatoryInfoLine7
            // 
            resources.ApplyResources(this.labelMandatoryInfoLine7, "labelMandatoryInfoLine7");
            this.labelMandatoryInfoLine7.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoLine7.Name = "labelMandatoryInfoLine7";
            // 
            // labelMandatoryInfoLine8
            // 
            resources.ApplyResources(this.labelMandatoryInfoLine8, "labelMandatoryInfoLine8");
            this.labelMandatoryInfoLine8.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryInfoLine8.Name = "labelMandatoryInfoLine8";
            // 
            // labelMandatoryHiddenLine1
            // 
            resources.ApplyResources(this.labelMandatoryHiddenLine1, "labelMandatoryHiddenLine1");
            this.labelMandatoryHiddenLine1.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryHiddenLine1.Name = "labelMandatoryHiddenLine1";
            // 
            // labelMandatoryHiddenLine2
            // 
            resources.ApplyResources(this.labelMandatoryHiddenLine2, "labelMandatoryHiddenLine2");
            this.labelMandatoryHiddenLine2.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryHiddenLine2.Name = "labelMandatoryHiddenLine2";
            // 
            // labelMandatoryFilename
            // 
            resources.ApplyResources(this.labelMandatoryFilename, "labelMandatoryFilename");
            this.labelMandatoryFilename.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryFilename.Name = "labelMandatoryFilename";
            // 
            // labelMandatoryLegendA
            // 
            resources.ApplyResources(this.labelMandatoryLegendA, "labelMandatoryLegendA");
            this.labelMandatoryLegendA.ForeColor = System.Drawing.Color.Red;
            this.labelMandatoryLegendA.Name = "labelMandatoryLegendA";
            // 
            // labelMandatoryLegendB
            // 
            resources.ApplyResources(this.labelMandatoryLegendB, "labelMandatoryLegendB");
            this.labelMandatoryLegendB.Name = "labelMandatoryLegendB";
            // 
            // FormEnterConfigDataCxWx
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelMandatoryLegendB);
            this.Controls.Add(this.labelMandatoryLegendA);
            this.Controls.Add(this.labelMandatoryFilename);
            this.Controls.Add(this.labelMandatoryHiddenLine2);
            this.Controls.Add(this.labelMandatoryHiddenLine1);
            this.Controls.Add(this.labelMandatoryInfoLine8);
            this.Controls.Add(this.labelMandatoryInfoLine7);
            this.Controls.Add(this.labelMandatoryInfoLine6);
            this.Controls.Add(this.labelMandatoryInfoLine5);
            this.Controls.Add(this.labelMandatoryInfoLine4);
            this.Controls.Add(this.labelMandatoryInfoLine3);
            this.Controls.Add(this.labelMandatoryInfoField4);
            this.Controls.Add(this.labelMandatoryInfoField8);
            this.Controls.Add(this.labelMandatoryInfoField6);
            this.Controls.Add(this.labelMandatoryInfoField5);
            this.Controls.Add(this.labelMandatoryInfoField7);
            this.Controls.Add(this.labelMandatoryInfoField2);
            this.Controls.Add(this.labelMandatoryInfoField3);
            this.Controls.Add(this.labelMandatoryInfoField1);
            this.Controls.Add(this.labelMandatoryReportTitle);
            this.Controls.Add(this.labelInfoField8);
            this.Controls.Add(this.labelInfoField6);
            this.Controls.Add(this.labelInfoField4);
            this.Controls.Add(this.labelInfoField2);
            this.Controls.Add(this.labelInfoField7);
            this.Controls.Add(this.labelInfoField5);
            this.Controls.Add(this.labelInfoField3);
            this.Controls.Add(this.labelInfoField1);
            this.Controls.Add(this.labelHiddenLine2);
            this.Controls.Add(this.labelHiddenLine1);
            this.Controls.Add(this.labelInfoLine8);
            this.Controls.Add(this.labelInfoLine7);
            this.Controls.Add(this.labelInfoLine6);
            this.Controls.Add(this.labelInfoLine5);
            this.Controls.Add(this.labelInfoLine4);
            this.Controls.Add(this.labelInfoLine3);
            this.Controls.Add(this.textBoxHiddenLine1);
            this.Controls.Add(this.textBoxHiddenLine2);
            this.Controls.Add(this.comboBoxHiddenLine1);
            this.Controls.Add(this.comboBoxHiddenLine2);
            this.Controls.Add(this.textBoxFixedHiddenLine1);
            this.Controls.Add(this.textBoxFixedHiddenLine2);
            this.Controls.Add(this.textBoxInfoLine3);
            this.Controls.Add(this.textBoxInfoLine4);
            this.Controls.Add(this.textBoxInfoLine5);
            this.Controls.Add(this.textBoxInfoLine6);
            this.Controls.Add(this.textBoxInfoLine7);
            this.Controls.Add(this.textBoxInfoLine8);
            this.Controls.Add(this.comboBoxInfoLine3);
            this.Controls.Add(this.comboBoxInfoLine4);
            this.Controls.Add(this.comboBoxInfoLine5);
            this.Controls.Add(this.comboBoxInfoLine6);
            this.Controls.Add(this.comboBoxInfoLine7);
            this.Controls.Add(this.comboBoxInfoLine8);
            this.Controls.Add(this.textBoxFixedInfoLine3);
            this.Controls.Add(this.textBoxFixedInfoLine4);
            this.Controls.Add(this.textBoxFixedInfoLine5);
            this.Controls.Add(this.textBoxFixedInfoLine6);
            this.Controls.Add(this.textBoxFixedInfoLine7);
            this.Controls.Add(this.textBoxFixedInfoLine8);
            this.Controls.Add(this.labelGroupHiddenLines);
            this.Controls.Add(this.labelGroupInfoLines);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.labelGroupFilename);
            this.Controls.Add(this.labelGroupInfoFields);
            this.Controls.Add(this.labelGroupReportTitle);
            this.Controls.Add(this.textBoxReportTitle);
            this.Controls.Add(this.textBoxInfoField1);
            this.Controls.Add(this.textBoxInfoField3);
            this.Controls.Add(this.textBoxInfoField5);
            this.Controls.Add(this.textBoxInfoField7);
            this.Controls.Add(this.textBoxInfoField2);
            this.Controls.Add(this.textBoxInfoField4);
            this.Controls.Add(this.textBoxInfoField6);
            this.Controls.Add(this.textBoxInfoField8);
            this.Controls.Add(this.textBoxFilename);
            this.Controls.Add(this.comboBoxReportTitle);
            this.Controls.Add(this.comboBoxInfoField1);
            this.Controls.Add(this.comboBoxInfoField3);
            this.Controls.Add(this.comboBoxInfoField5);
            this.Controls.Add(this.comboBoxInfoField7);
            this.Controls.Add(this.comboBoxInfoField2);
            this.Controls.Add(this.comboBoxInfoField4);
            this.Controls.Add(this.comboBoxInfoField6);
            this.Controls.Add(this.comboBoxInfoField8);
            this.Controls.Add(this.comboBoxFilename);
            this.Controls.Add(this.textBoxFixedReportTitle);
            this.Controls.Add(this.textBoxFixedInfoField1);
            this.Controls.Add(this.textBoxFixedInfoField3);
            this.Controls.Add(this.textBoxFixedInfoField5);
            this.Controls.Add(this.textBoxFixedInfoField7);
            this.Controls.Add(this.textBoxFixedInfoField2);
            this.Controls.Add(this.textBoxFixedInfoField4);
            this.Controls.Add(this.textBoxFixedInfoField6);
            this.Controls.Add(this.textBoxFixedInfoField8);
            this.Controls.Add(this.textBoxFixedFilename);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEnterConfigDataCxWx";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEnterConfigDataC_FormClosing);
            this.Load += new System.EventHandler(this.FormEnterConfigDataC_Load);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxFilename;
        private System.Windows.Forms.TextBox textBoxReportTitle;
        private System.Windows.Forms.TextBox textBoxInfoField8;
        private System.Windows.Forms.TextBox textBoxInfoField6;
        private System.Windows.Forms.TextBox textBoxInfoField4;
        private System.Windows.Forms.TextBox textBoxInfoField2;
        private System.Windows.Forms.TextBox textBoxInfoField7;
        private System.Windows.Forms.TextBox textBoxInfoField5;
        private System.Windows.Forms.TextBox textBoxInfoField3;
        private System.Windows.Forms.TextBox textBoxInfoField1;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxFixedReportTitle;
        private System.Windows.Forms.TextBox textBoxFixedInfoField3;
        private System.Windows.Forms.TextBox textBoxFixedInfoField1;
        private System.Windows.Forms.TextBox textBoxFixedInfoField2;
        private System.Windows.Forms.TextBox textBoxFixedInfoField7;
        private System.Windows.Forms.TextBox textBoxFixedInfoField5;
        private System.Windows.Forms.TextBox textBoxFixedFilename;
        private System.Windows.Forms.TextBox textBoxFixedInfoField8;
        private System.Windows.Forms.TextBox textBoxFixedInfoField6;
        private System.Windows.Forms.TextBox textBoxFixedInfoField4;
        private System.Windows.Forms.CheckBox checkBoxRemember;
        private System.Windows.Forms.ComboBox comboBoxReportTitle;
        private System.Windows.Forms.ComboBox comboBoxFilename;
        private System.Windows.Forms.ComboBox comboBoxInfoField1;
        private System.Windows.Forms.ComboBox comboBoxInfoField8;
        private System.Windows.Forms.ComboBox comboBoxInfoField6;
        private System.Windows.Forms.ComboBox comboBoxInfoField4;
        private System.Windows.Forms.ComboBox comboBoxInfoField2;
        private System.Windows.Forms.ComboBox comboBoxInfoField7;
        private System.Windows.Forms.ComboBox comboBoxInfoField5;
        private System.Windows.Forms.ComboBox comboBoxInfoField3;
        private System.Windows.Forms.Label labelGroupReportTitle;
        private System.Windows.Forms.Label labelGroupInfoFields;
        private System.Windows.Forms.Label labelGroupFilename;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Label labelGroupInfoLines;
        private System.Windows.Forms.Label labelGroupHiddenLines;
        private System.Windows.Forms.TextBox textBoxInfoLine3;
        private System.Windows.Forms.TextBox textBoxInfoLine4;
        private System.Windows.Forms.TextBox textBoxInfoLine5;
        private System.Windows.Forms.TextBox textBoxInfoLine6;
        private System.Windows.Forms.TextBox textBoxInfoLine7;
        private System.Windows.Forms.TextBox textBoxInfoLine8;
        private System.Windows.Forms.ComboBox comboBoxInfoLine3;
        private System.Windows.Forms.ComboBox comboBoxInfoLine4;
        private System.Windows.Forms.ComboBox comboBoxInfoLine5;
        private System.Windows.Forms.ComboBox comboBoxInfoLine6;
        private System.Windows.Forms.ComboBox comboBoxInfoLine7;
        private System.Windows.Forms.ComboBox comboBoxInfoLine8;
        private System.Windows.Forms.TextBox textBoxFixedInfoLine3;
        private System.Windows.Forms.TextBox textBoxFixedInfoLine4;
        private System.Windows.Forms.TextBox textBoxFixedInfoLine5;
        private System.Windows.Forms.TextBox textBoxFixedInfoLine6;
        private System.Windows.Forms.TextBox textBoxFixedInfoLine7;
        private System.Windows.Forms.TextBox textBoxFixedInfoLine8;
        private System.Windows.Forms.TextBox textBoxHiddenLine1;
        private System.Windows.Forms.TextBox textBoxHiddenLine2;
        private System.Windows.Forms.ComboBox comboBoxHiddenLine1;
        private System.Windows.Forms.ComboBox comboBoxHiddenLine2;
        private System.Windows.Forms.TextBox textBoxFixedHiddenLine1;
        private System.Windows.Forms.TextBox textBoxFixedHiddenLine2;
        private System.Windows.Forms.Label labelInfoLine3;
        private System.Windows.Forms.Label labelInfoLine4;
        private System.Windows.Forms.Label labelInfoLine5;
        private System.Windows.Forms.Label labelInfoLine6;
        private System.Windows.Forms.Label labelInfoLine7;
        private System.Windows.Forms.Label labelInfoLine8;
        private System.Windows.Forms.Label labelHiddenLine2;
        private System.Windows.Forms.Label labelHiddenLine1;
        private System.Windows.Forms.Label labelInfoField1;
        private System.Windows.Forms.Label labelInfoField3;
        private System.Windows.Forms.Label labelInfoField5;
        private System.Windows.Forms.Label labelInfoField7;
        private System.Windows.Forms.Label labelInfoField8;
        private System.Windows.Forms.Label labelInfoField6;
        private System.Windows.Forms.Label labelInfoField4;
        private System.Windows.Forms.Label labelInfoField2;
        private System.Windows.Forms.Label labelMandatoryReportTitle;
        private System.Windows.Forms.Label labelMandatoryInfoField1;
        private System.Windows.Forms.Label labelMandatoryInfoField3;
        private System.Windows.Forms.Label labelMandatoryInfoField2;
        private System.Windows.Forms.Label labelMandatoryInfoField7;
        private System.Windows.Forms.Label labelMandatoryInfoField5;
        private System.Windows.Forms.Label labelMandatoryInfoField6;
        private System.Windows.Forms.Label labelMandatoryInfoField8;
        private System.Windows.Forms.Label labelMandatoryInfoField4;
        private System.Windows.Forms.Label labelMandatoryInfoLine3;
        private System.Windows.Forms.Label labelMandatoryInfoLine4;
        private System.Windows.Forms.Label labelMandatoryInfoLine5;
        private System.Windows.Forms.Label labelMandatoryInfoLine6;
        private System.Windows.Forms.Label labelMandatoryInfoLine7;
        private System.Windows.Forms.Label labelMandatoryInfoLine8;
        private System.Windows.Forms.Label labelMandatoryHiddenLine1;
        private System.Windows.Forms.Label labelMandatoryHiddenLine2;
        private System.Windows.Forms.Label labelMandatoryFilename;
        private System.Windows.Forms.Label labelMandatoryLegendA;
        private System.Windows.Forms.Label labelMandatoryLegendB;
    }
}
