namespace JalleRel.Anavise
{
    partial class TimeAxisEditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dateTimePickerGlobalMin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerGlobalMax = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonGlobal = new System.Windows.Forms.RadioButton();
            this.dateTimePickerLocalMin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerLocalMax = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButtonLocal = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonGlobalMin = new System.Windows.Forms.Button();
            this.buttonGlobalMax = new System.Windows.Forms.Button();
            this.buttonLocalMin = new System.Windows.Forms.Button();
            this.buttonLocalMax = new System.Windows.Forms.Button();
            this.labelAvailable = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dateTimePickerGlobalMin
            // 
            this.dateTimePickerGlobalMin.Checked = false;
            this.dateTimePickerGlobalMin.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerGlobalMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerGlobalMin.Location = new System.Drawing.Point(88, 71);
            this.dateTimePickerGlobalMin.Name = "dateTimePickerGlobalMin";
            this.dateTimePickerGlobalMin.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerGlobalMin.TabIndex = 2;
            this.dateTimePickerGlobalMin.ValueChanged += new System.EventHandler(this.dateTimePickerGlobalMin_ValueChanged);
            // 
            // dateTimePickerGlobalMax
            // 
            this.dateTimePickerGlobalMax.Checked = false;
            this.dateTimePickerGlobalMax.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerGlobalMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerGlobalMax.Location = new System.Drawing.Point(88, 97);
            this.dateTimePickerGlobalMax.Name = "dateTimePickerGlobalMax";
            this.dateTimePickerGlobalMax.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerGlobalMax.TabIndex = 4;
            this.dateTimePickerGlobalMax.ValueChanged += new System.EventHandler(this.dateTimePickerGlobalMax_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Minimum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Maximum";
            // 
            // radioButtonGlobal
            // 
            this.radioButtonGlobal.AutoSize = true;
            this.radioButtonGlobal.Checked = true;
            this.radioButtonGlobal.Location = new System.Drawing.Point(12, 43);
            this.radioButtonGlobal.Name = "radioButtonGlobal";
            this.radioButtonGlobal.Size = new System.Drawing.Size(167, 17);
            this.radioButtonGlobal.TabIndex = 0;
            this.radioButtonGlobal.TabStop = true;
            this.radioButtonGlobal.Text = "Globale Zeitachse verwenden";
            this.radioButtonGlobal.UseVisualStyleBackColor = true;
            this.radioButtonGlobal.CheckedChanged += new System.EventHandler(this.radioButtonGlobal_CheckedChanged);
            // 
            // dateTimePickerLocalMin
            // 
            this.dateTimePickerLocalMin.Checked = false;
            this.dateTimePickerLocalMin.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerLocalMin.Enabled = false;
            this.dateTimePickerLocalMin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerLocalMin.Location = new System.Drawing.Point(365, 71);
            this.dateTimePickerLocalMin.Name = "dateTimePickerLocalMin";
            this.dateTimePickerLocalMin.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerLocalMin.TabIndex = 7;
            this.dateTimePickerLocalMin.ValueChanged += new System.EventHandler(this.dateTimePickerLocalMin_ValueChanged);
            // 
            // dateTimePickerLocalMax
            // 
            this.dateTimePickerLocalMax.Checked = false;
            this.dateTimePickerLocalMax.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePickerLocalMax.Enabled = false;
            this.dateTimePickerLocalMax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerLocalMax.Location = new System.Drawing.Point(365, 97);
            this.dateTimePickerLocalMax.Name = "dateTimePickerLocalMax";
            this.dateTimePickerLocalMax.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerLocalMax.TabIndex = 9;
            this.dateTimePickerLocalMax.ValueChanged += new System.EventHandler(this.dateTimePickerLocalMax_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Minimum";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(308, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Maximum";
            // 
            // radioButtonLocal
            // 
            this.radioButtonLocal.AutoSize = true;
            this.radioButtonLocal.Location = new System.Drawing.Point(289, 43);
            this.radioButtonLocal.Name = "radioButtonLocal";
            this.radioButtonLocal.Size = new System.Drawing.Size(164, 17);
            this.radioButtonLocal.TabIndex = 5;
            this.radioButtonLocal.Text = "Eigene Zeitachse verwenden";
            this.radioButtonLocal.UseVisualStyleBackColor = true;
            this.radioButtonLocal.CheckedChanged += new System.EventHandler(this.radioButtonLocal_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(466, 172);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(385, 172);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonGlobalMin
            // 
            this.buttonGlobalMin.Location = new System.Drawing.Point(224, 71);
            this.buttonGlobalMin.Name = "buttonGlobalMin";
            this.buttonGlobalMin.Size = new System.Drawing.Size(40, 20);
            this.buttonGlobalMin.TabIndex = 12;
            this.buttonGlobalMin.Text = "min";
            this.buttonGlobalMin.UseVisualStyleBackColor = true;
            this.buttonGlobalMin.Click += new System.EventHandler(this.buttonGlobalMin_Click);
            // 
            // buttonGlobalMax
            // 
            this.buttonGlobalMax.Location = new System.Drawing.Point(224, 97);
            this.buttonGlobalMax.Name = "buttonGlobalMax";
            this.buttonGlobalMax.Size = new System.Drawing.Size(40, 20);
            this.buttonGlobalMax.TabIndex = 12;
            this.buttonGlobalMax.Text = "max";
            this.buttonGlobalMax.UseVisualStyleBackColor = true;
            this.buttonGlobalMax.Click += new System.EventHandler(this.buttonGlobalMax_Click);
            // 
            // buttonLocalMin
            // 
            this.buttonLocalMin.Enabled = false;
            this.buttonLocalMin.Location = new System.Drawing.Point(501, 71);
            this.buttonLocalMin.Name = "buttonLocalMin";
            this.buttonLocalMin.Size = new System.Drawing.Size(40, 20);
            this.buttonLocalMin.TabIndex = 12;
            this.buttonLocalMin.Text = "min";
            this.buttonLocalMin.UseVisualStyleBackColor = true;
            this.buttonLocalMin.Click += new System.EventHandler(this.buttonLocalMin_Click);
            // 
            // buttonLocalMax
            // 
            this.buttonLocalMax.Enabled = false;
            this.buttonLocalMax.Location = new System.Drawing.Point(501, 97);
            this.buttonLocalMax.Name = "buttonLocalMax";
            this.buttonLocalMax.Size = new System.Drawing.Size(40, 20);
            this.buttonLocalMax.TabIndex = 12;
            this.buttonLocalMax.Text = "max";
            this.buttonLocalMax.UseVisualStyleBackColor = true;
            this.buttonLocalMax.Click += new System.EventHandler(this.buttonLocalMax_Click);
            // 
            // labelAvailable
            // 
            this.labelAvailable.AutoSize = true;
            this.labelAvailable.Location = new System.Drawing.Point(12, 9);
            this.labelAvailable.Name = "labelAvailable";
            this.labelAvailable.Size = new System.Drawing.Size(0, 13);
            this.labelAvailable.TabIndex = 13;
            // 
            // TimeAxisEditForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(553, 207);
            this.Controls.Add(this.labelAvailable);
            this.Controls.Add(this.buttonGlobalMax);
            this.Controls.Add(this.buttonLocalMax);
            this.Controls.Add(this.buttonLocalMin);
            this.Controls.Add(this.buttonGlobalMin);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.radioButtonLocal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.radioButtonGlobal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePickerLocalMax);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePickerLocalMin);
            this.Controls.Add(this.dateTimePickerGlobalMax);
            this.Controls.Add(this.dateTimePickerGlobalMin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeAxisEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguration: Zeitachse";
            this.Load += new System.EventHandler(this.TimeAxisEditForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dateTimePickerGlobalMin;
        private System.Windows.Forms.DateTimePicker dateTimePickerGlobalMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonGlobal;
        private System.Windows.Forms.DateTimePicker dateTimePickerLocalMin;
        private System.Windows.Forms.DateTimePicker dateTimePickerLocalMax;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioButtonLocal;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonGlobalMin;
        private System.Windows.Forms.Button buttonGlobalMax;
        private System.Windows.Forms.Button buttonLocalMin;
        private System.Windows.Forms.Button buttonLocalMax;
        private System.Windows.Forms.Label labelAvailable;
    }
}
