namespace FENRETOR.Viewer.View
{
    partial class DialogOptionsGeneralPane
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogOptionsGeneralPane));
            this.lblRestartInfo = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelTemperatureUnit = new System.Windows.Forms.Label();
            this.comboBoxTemperatureUnit = new System.Windows.Forms.ComboBox();
            this.checkBoxViewTableShowZoneColors = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxPaperSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxTableViewShowUnit = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxTableViewShowValueFlags = new System.Windows.Forms.CheckBox();
            this.helpHeader = new BackgroundTextPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRestartInfo
            // 
            resources.ApplyResources(this.lblRestartInfo, "lblRestartInfo");
            this.lblRestartInfo.Name = "lblRestartInfo";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            // 
            // labelTemperatureUnit
            // 
            resources.ApplyResources(this.labelTemperatureUnit, "labelTemperatureUnit");
            this.labelTemperatureUnit.Name = "labelTemperatureUnit";
            // 
            // comboBoxTemperatureUnit
            // 
            this.comboBoxTemperatureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperatureUnit.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxTemperatureUnit, "comboBoxTemperatureUnit");
            this.comboBoxTemperatureUnit.Name = "comboBoxTemperatureUnit";
            // 
            // checkBoxViewTableShowZoneColors
            // 
            resources.ApplyResources(this.checkBoxViewTableShowZoneColors, "checkBoxViewTableShowZoneColors");
            this.checkBoxViewTableShowZoneColors.Name = "checkBoxViewTableShowZoneColors";
            this.checkBoxViewTableShowZoneColors.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.comboBoxPaperSize, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxTableViewShowUnit, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRestartInfo, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTemperatureUnit, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxLanguage, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelTemperatureUnit, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxViewTableShowZoneColors, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxTableViewShowValueFlags, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // comboBoxPaperSize
            // 
            this.comboBoxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperSize.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPaperSize, "comboBoxPaperSize");
            this.comboBoxPaperSize.Name = "comboBoxPaperSize";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label2.Name = "label2";
            // 
            // checkBoxTableViewShowUnit
            // 
            resources.ApplyResources(this.checkBoxTableViewShowUnit, "checkBoxTableViewShowUnit");
            this.checkBoxTableViewShowUnit.Name = "checkBoxTableViewShowUnit";
            this.checkBoxTableViewShowUnit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Name = "label1";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label19.Name = "label19";
            // 
            // checkBoxTableViewShowValueFlags
            // 
            resources.ApplyResources(this.checkBoxTableViewShowValueFlags, "checkBoxTableViewShowValueFlags");
            this.checkBoxTableViewShowValueFlags.Name = "checkBoxTableViewShowValueFlags";
            this.checkBoxTableViewShowValueFlags.UseVisualStyleBackColor = true;
            // 
            // helpHeader
            // 
            resources.ApplyResources(this.helpHeader, "helpHeader");
            this.helpHeader.Name = "helpHeader";
            // 
            // DialogOptionsGeneralPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.helpHeader);
            this.Name = "DialogOptionsGeneralPane";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBoxViewTableShowZoneColors;
        private System.Windows.Forms.Label lblRestartInfo;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelTemperatureUnit;
        private System.Windows.Forms.ComboBox comboBoxTemperatureUnit;
        private BackgroundTextPanel helpHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxTableViewShowValueFlags;
        private System.Windows.Forms.CheckBox checkBoxTableViewShowUnit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxPaperSize;

        #endregion
    }
}
