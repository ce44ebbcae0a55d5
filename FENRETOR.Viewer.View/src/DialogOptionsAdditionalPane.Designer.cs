namespace FENRETOR.Viewer.View
{
    partial class DialogOptionsAdditionalPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogOptionsAdditionalPane));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxEnableActivationEnergy = new System.Windows.Forms.CheckBox();
            this.labelMKTCalculationSettings = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelActivationEnergy = new System.Windows.Forms.Label();
            this.labelMissingValues = new System.Windows.Forms.Label();
            this.comboBoxMissingValues = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownActivationEnergy = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMissingPeriods = new System.Windows.Forms.ComboBox();
            this.helpHeader = new FENRETOR.Viewer.View.BackgroundTextPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivationEnergy)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkBoxEnableActivationEnergy, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMKTCalculationSettings, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelActivationEnergy, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelMissingValues, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxMissingValues, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownActivationEnergy, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxMissingPeriods, 0, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkBoxEnableActivationEnergy
            // 
            resources.ApplyResources(this.checkBoxEnableActivationEnergy, "checkBoxEnableActivationEnergy");
            this.checkBoxEnableActivationEnergy.Name = "checkBoxEnableActivationEnergy";
            this.checkBoxEnableActivationEnergy.UseVisualStyleBackColor = true;
            this.checkBoxEnableActivationEnergy.CheckedChanged += new System.EventHandler(this.CheckBoxEnableActivationEnergyOnCheckChanged);
            // 
            // labelMKTCalculationSettings
            // 
            resources.ApplyResources(this.labelMKTCalculationSettings, "labelMKTCalculationSettings");
            this.labelMKTCalculationSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.labelMKTCalculationSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.labelMKTCalculationSettings.Name = "labelMKTCalculationSettings";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label19.Name = "label19";
            // 
            // labelActivationEnergy
            // 
            resources.ApplyResources(this.labelActivationEnergy, "labelActivationEnergy");
            this.labelActivationEnergy.Name = "labelActivationEnergy";
            // 
            // labelMissingValues
            // 
            resources.ApplyResources(this.labelMissingValues, "labelMissingValues");
            this.labelMissingValues.Name = "labelMissingValues";
            // 
            // comboBoxMissingValues
            // 
            this.comboBoxMissingValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMissingValues.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMissingValues, "comboBoxMissingValues");
            this.comboBoxMissingValues.Name = "comboBoxMissingValues";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numericUpDownActivationEnergy
            // 
            resources.ApplyResources(this.numericUpDownActivationEnergy, "numericUpDown1");
            this.numericUpDownActivationEnergy.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDownActivationEnergy.Minimum = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.numericUpDownActivationEnergy.Name = "numericUpDown1";
            this.numericUpDownActivationEnergy.Value = new decimal(new int[] {
            83,
            0,
            0,
            0});
            // 
            // comboBoxMissingPeriods
            // 
            this.comboBoxMissingPeriods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMissingPeriods.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMissingPeriods, "comboBoxMissingPeriods");
            this.comboBoxMissingPeriods.Name = "comboBoxMissingPeriods";
            // 
            // helpHeader
            // 
            resources.ApplyResources(this.helpHeader, "helpHeader");
            this.helpHeader.Name = "helpHeader";
            // 
            // DialogOptionsAdditionalPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.helpHeader);
            this.Name = "DialogOptionsAdditionalPane";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActivationEnergy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BackgroundTextPanel helpHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelMKTCalculationSettings;
        private System.Windows.Forms.CheckBox checkBoxEnableActivationEnergy;
        private System.Windows.Forms.NumericUpDown numericUpDownActivationEnergy;
        private System.Windows.Forms.ComboBox comboBoxMissingValues;
        private System.Windows.Forms.Label labelActivationEnergy;
        private System.Windows.Forms.Label labelMissingValues;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBoxMissingPeriods;
        private System.Windows.Forms.Label label1;
    }
}
