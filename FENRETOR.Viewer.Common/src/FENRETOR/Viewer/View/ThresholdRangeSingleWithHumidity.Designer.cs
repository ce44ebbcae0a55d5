namespace FENRETOR.Viewer.View
{
    partial class ThresholdRangeSingleWithHumidity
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThresholdRangeSingleWithHumidity));
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxLowerThresholdTemperature = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxAlarmDelayTime = new System.Windows.Forms.TextBox();
            this.comboBoxAlarmDelayTimeUnit = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxUpperThresholdTemperature = new System.Windows.Forms.TextBox();
            this.labelUnitTemp1 = new System.Windows.Forms.Label();
            this.labelUnitRH1 = new System.Windows.Forms.Label();
            this.textBoxUpperThresholdHumidity = new System.Windows.Forms.TextBox();
            this.labelUnitRH2 = new System.Windows.Forms.Label();
            this.textBoxLowerThresholdHumidity = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelUnitTemp2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxLowerThresholdTemperature
            // 
            resources.ApplyResources(this.textBoxLowerThresholdTemperature, "textBoxLowerThresholdTemperature");
            this.textBoxLowerThresholdTemperature.Name = "textBoxLowerThresholdTemperature";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.textBoxAlarmDelayTime, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxAlarmDelayTimeUnit, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // textBoxAlarmDelayTime
            // 
            resources.ApplyResources(this.textBoxAlarmDelayTime, "textBoxAlarmDelayTime");
            this.textBoxAlarmDelayTime.Name = "textBoxAlarmDelayTime";
            // 
            // comboBoxAlarmDelayTimeUnit
            // 
            resources.ApplyResources(this.comboBoxAlarmDelayTimeUnit, "comboBoxAlarmDelayTimeUnit");
            this.comboBoxAlarmDelayTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmDelayTimeUnit.FormattingEnabled = true;
            this.comboBoxAlarmDelayTimeUnit.Name = "comboBoxAlarmDelayTimeUnit";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxUpperThresholdTemperature, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelUnitTemp1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLowerThresholdTemperature, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelUnitRH1, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUpperThresholdHumidity, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelUnitRH2, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLowerThresholdHumidity, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelUnitTemp2, 1, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxUpperThresholdTemperature
            // 
            resources.ApplyResources(this.textBoxUpperThresholdTemperature, "textBoxUpperThresholdTemperature");
            this.textBoxUpperThresholdTemperature.Name = "textBoxUpperThresholdTemperature";
            // 
            // labelUnitTemp1
            // 
            resources.ApplyResources(this.labelUnitTemp1, "labelUnitTemp1");
            this.labelUnitTemp1.Name = "labelUnitTemp1";
            // 
            // labelUnitRH1
            // 
            resources.ApplyResources(this.labelUnitRH1, "labelUnitRH1");
            this.labelUnitRH1.Name = "labelUnitRH1";
            // 
            // textBoxUpperThresholdHumidity
            // 
            resources.ApplyResources(this.textBoxUpperThresholdHumidity, "textBoxUpperThresholdHumidity");
            this.textBoxUpperThresholdHumidity.Name = "textBoxUpperThresholdHumidity";
            // 
            // labelUnitRH2
            // 
            resources.ApplyResources(this.labelUnitRH2, "labelUnitRH2");
            this.labelUnitRH2.Name = "labelUnitRH2";
            // 
            // textBoxLowerThresholdHumidity
            // 
            resources.ApplyResources(this.textBoxLowerThresholdHumidity, "textBoxLowerThresholdHumidity");
            this.textBoxLowerThresholdHumidity.Name = "textBoxLowerThresholdHumidity";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelUnitTemp2
            // 
            resources.ApplyResources(this.labelUnitTemp2, "labelUnitTemp2");
            this.labelUnitTemp2.Name = "labelUnitTemp2";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.textBox1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBox2, 0, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ThresholdRangeSingleWithHumidity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox1);
            this.Name = "ThresholdRangeSingleWithHumidity";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxLowerThresholdTemperature;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelUnitTemp2;
        private System.Windows.Forms.Label labelUnitTemp1;
        private System.Windows.Forms.TextBox textBoxUpperThresholdTemperature;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox comboBoxAlarmDelayTimeUnit;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label labelUnitRH1;
        private System.Windows.Forms.TextBox textBoxUpperThresholdHumidity;
        private System.Windows.Forms.Label labelUnitRH2;
        private System.Windows.Forms.TextBox textBoxLowerThresholdHumidity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox textBoxAlarmDelayTime;
    }
}
