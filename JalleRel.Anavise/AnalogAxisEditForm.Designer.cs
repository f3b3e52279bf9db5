namespace JalleRel.Anavise
{
    partial class AnalogAxisEditForm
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
            this.labelLabel = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelMin = new System.Windows.Forms.Label();
            this.textBoxMin = new System.Windows.Forms.TextBox();
            this.checkBoxMinAuto = new System.Windows.Forms.CheckBox();
            this.labelMax = new System.Windows.Forms.Label();
            this.textBoxMax = new System.Windows.Forms.TextBox();
            this.checkBoxMaxAuto = new System.Windows.Forms.CheckBox();
            this.labelMajor = new System.Windows.Forms.Label();
            this.textBoxMajor = new System.Windows.Forms.TextBox();
            this.checkBoxMajorAuto = new System.Windows.Forms.CheckBox();
            this.labelMinor = new System.Windows.Forms.Label();
            this.textBoxMinor = new System.Windows.Forms.TextBox();
            this.checkBoxMinorAuto = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.Location = new System.Drawing.Point(12, 15);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(80, 13);
            this.labelLabel.TabIndex = 0;
            this.labelLabel.Text = "Beschriftung";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Location = new System.Drawing.Point(100, 12);
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(210, 20);
            this.textBoxLabel.TabIndex = 1;
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(12, 41);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(80, 13);
            this.labelMin.TabIndex = 2;
            this.labelMin.Text = "Minimum";
            // 
            // textBoxMin
            // 
            this.textBoxMin.Location = new System.Drawing.Point(100, 38);
            this.textBoxMin.Name = "textBoxMin";
            this.textBoxMin.Size = new System.Drawing.Size(100, 20);
            this.textBoxMin.TabIndex = 3;
            // 
            // checkBoxMinAuto
            // 
            this.checkBoxMinAuto.AutoSize = true;
            this.checkBoxMinAuto.Location = new System.Drawing.Point(210, 40);
            this.checkBoxMinAuto.Name = "checkBoxMinAuto";
            this.checkBoxMinAuto.Size = new System.Drawing.Size(85, 17);
            this.checkBoxMinAuto.TabIndex = 4;
            this.checkBoxMinAuto.Text = "automatisch";
            this.checkBoxMinAuto.UseVisualStyleBackColor = true;
            this.checkBoxMinAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(12, 67);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(80, 13);
            this.labelMax.TabIndex = 5;
            this.labelMax.Text = "Maximum";
            // 
            // textBoxMax
            // 
            this.textBoxMax.Location = new System.Drawing.Point(100, 64);
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Size = new System.Drawing.Size(100, 20);
            this.textBoxMax.TabIndex = 6;
            // 
            // checkBoxMaxAuto
            // 
            this.checkBoxMaxAuto.AutoSize = true;
            this.checkBoxMaxAuto.Location = new System.Drawing.Point(210, 66);
            this.checkBoxMaxAuto.Name = "checkBoxMaxAuto";
            this.checkBoxMaxAuto.Size = new System.Drawing.Size(85, 17);
            this.checkBoxMaxAuto.TabIndex = 7;
            this.checkBoxMaxAuto.Text = "automatisch";
            this.checkBoxMaxAuto.UseVisualStyleBackColor = true;
            this.checkBoxMaxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // labelMajor
            // 
            this.labelMajor.AutoSize = true;
            this.labelMajor.Location = new System.Drawing.Point(12, 93);
            this.labelMajor.Name = "labelMajor";
            this.labelMajor.Size = new System.Drawing.Size(80, 13);
            this.labelMajor.TabIndex = 8;
            this.labelMajor.Text = "Hauptintervall";
            // 
            // textBoxMajor
            // 
            this.textBoxMajor.Location = new System.Drawing.Point(100, 90);
            this.textBoxMajor.Name = "textBoxMajor";
            this.textBoxMajor.Size = new System.Drawing.Size(100, 20);
            this.textBoxMajor.TabIndex = 9;
            // 
            // checkBoxMajorAuto
            // 
            this.checkBoxMajorAuto.AutoSize = true;
            this.checkBoxMajorAuto.Location = new System.Drawing.Point(210, 92);
            this.checkBoxMajorAuto.Name = "checkBoxMajorAuto";
            this.checkBoxMajorAuto.Size = new System.Drawing.Size(85, 17);
            this.checkBoxMajorAuto.TabIndex = 10;
            this.checkBoxMajorAuto.Text = "automatisch";
            this.checkBoxMajorAuto.UseVisualStyleBackColor = true;
            this.checkBoxMajorAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // labelMinor
            // 
            this.labelMinor.AutoSize = true;
            this.labelMinor.Location = new System.Drawing.Point(12, 119);
            this.labelMinor.Name = "labelMinor";
            this.labelMinor.Size = new System.Drawing.Size(80, 13);
            this.labelMinor.TabIndex = 11;
            this.labelMinor.Text = "Nebenintervall";
            // 
            // textBoxMinor
            // 
            this.textBoxMinor.Location = new System.Drawing.Point(100, 116);
            this.textBoxMinor.Name = "textBoxMinor";
            this.textBoxMinor.Size = new System.Drawing.Size(100, 20);
            this.textBoxMinor.TabIndex = 12;
            // 
            // checkBoxMinorAuto
            // 
            this.checkBoxMinorAuto.AutoSize = true;
            this.checkBoxMinorAuto.Location = new System.Drawing.Point(210, 118);
            this.checkBoxMinorAuto.Name = "checkBoxMinorAuto";
            this.checkBoxMinorAuto.Size = new System.Drawing.Size(85, 17);
            this.checkBoxMinorAuto.TabIndex = 13;
            this.checkBoxMinorAuto.Text = "automatisch";
            this.checkBoxMinorAuto.UseVisualStyleBackColor = true;
            this.checkBoxMinorAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(154, 152);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(235, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AnalogAxisEditForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(322, 187);
            this.Controls.Add(this.labelLabel);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.textBoxMin);
            this.Controls.Add(this.checkBoxMinAuto);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.textBoxMax);
            this.Controls.Add(this.checkBoxMaxAuto);
            this.Controls.Add(this.labelMajor);
            this.Controls.Add(this.textBoxMajor);
            this.Controls.Add(this.checkBoxMajorAuto);
            this.Controls.Add(this.labelMinor);
            this.Controls.Add(this.textBoxMinor);
            this.Controls.Add(this.checkBoxMinorAuto);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalogAxisEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguration: y-Achse";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelLabel;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.TextBox textBoxMin;
        private System.Windows.Forms.CheckBox checkBoxMinAuto;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TextBox textBoxMax;
        private System.Windows.Forms.CheckBox checkBoxMaxAuto;
        private System.Windows.Forms.Label labelMajor;
        private System.Windows.Forms.TextBox textBoxMajor;
        private System.Windows.Forms.CheckBox checkBoxMajorAuto;
        private System.Windows.Forms.Label labelMinor;
        private System.Windows.Forms.TextBox textBoxMinor;
        private System.Windows.Forms.CheckBox checkBoxMinorAuto;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
