namespace FENRETOR.Viewer.View
{
    partial class DialogSetTimeZone
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSetTimeZone));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonFromFirstPDF = new System.Windows.Forms.RadioButton();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.checkBoxDaylightSaving = new System.Windows.Forms.CheckBox();
            this.comboBoxTimeZones = new System.Windows.Forms.ComboBox();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel1.Controls.Add(this.buttonOK);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.radioButtonFromFirstPDF, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonManual, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxDaylightSaving, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTimeZones, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTimeZone, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // radioButtonFromFirstPDF
            // 
            resources.ApplyResources(this.radioButtonFromFirstPDF, "radioButtonFromFirstPDF");
            this.radioButtonFromFirstPDF.Name = "radioButtonFromFirstPDF";
            this.radioButtonFromFirstPDF.TabStop = true;
            this.radioButtonFromFirstPDF.UseVisualStyleBackColor = true;
            // 
            // radioButtonManual
            // 
            resources.ApplyResources(this.radioButtonManual, "radioButtonManual");
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.TabStop = true;
            this.radioButtonManual.UseVisualStyleBackColor = true;
            this.radioButtonManual.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // checkBoxDaylightSaving
            // 
            resources.ApplyResources(this.checkBoxDaylightSaving, "checkBoxDaylightSaving");
            this.checkBoxDaylightSaving.Name = "checkBoxDaylightSaving";
            this.checkBoxDaylightSaving.UseVisualStyleBackColor = true;
            // 
            // comboBoxTimeZones
            // 
            resources.ApplyResources(this.comboBoxTimeZones, "comboBoxTimeZones");
            this.comboBoxTimeZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZones.FormattingEnabled = true;
            this.comboBoxTimeZones.Name = "comboBoxTimeZones";
            // 
            // labelTimeZone
            // 
            resources.ApplyResources(this.labelTimeZone, "labelTimeZone");
            this.labelTimeZone.Name = "labelTimeZone";
            // 
            // DialogSetTimeZone
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogSetTimeZone";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonFromFirstPDF;
        private System.Windows.Forms.RadioButton radioButtonManual;
        private System.Windows.Forms.ComboBox comboBoxTimeZones;
        private System.Windows.Forms.CheckBox checkBoxDaylightSaving;
        private System.Windows.Forms.Label labelTimeZone;
    }
}
