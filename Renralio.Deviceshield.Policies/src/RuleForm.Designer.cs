namespace Renralio.Deviceshield.Policies
{
    partial class RuleForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cornerPictureBox = new System.Windows.Forms.PictureBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.instructionLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameComboBox = new System.Windows.Forms.ComboBox();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.enabledRadioButton = new System.Windows.Forms.RadioButton();
            this.disabledRadioButton = new System.Windows.Forms.RadioButton();
            this.restrictedRadioButton = new System.Windows.Forms.RadioButton();
            this.readCheckBox = new System.Windows.Forms.CheckBox();
            this.writeCheckBox = new System.Windows.Forms.CheckBox();
            this.encryptCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cornerPictureBox)).BeginInit();
            this.statusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cornerPictureBox
            // 
            this.cornerPictureBox.Location = new System.Drawing.Point(264, 0);
            this.cornerPictureBox.Name = "cornerPictureBox";
            this.cornerPictureBox.Size = new System.Drawing.Size(96, 96);
            this.cornerPictureBox.TabIndex = 0;
            this.cornerPictureBox.TabStop = false;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Location = new System.Drawing.Point(12, 12);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(34, 15);
            this.headerLabel.TabIndex = 1;
            this.headerLabel.Text = "Rule";
            // 
            // instructionLabel
            // 
            this.instructionLabel.Location = new System.Drawing.Point(12, 34);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(246, 36);
            this.instructionLabel.TabIndex = 2;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 100);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(32, 13);
            this.nameLabel.TabIndex = 3;
            this.nameLabel.Text = "&Rule:";
            // 
            // nameComboBox
            // 
            this.nameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nameComboBox.Location = new System.Drawing.Point(12, 118);
            this.nameComboBox.Name = "nameComboBox";
            this.nameComboBox.Size = new System.Drawing.Size(336, 21);
            this.nameComboBox.TabIndex = 4;
            this.nameComboBox.TextChanged += new System.EventHandler(this.nameComboBox_TextChanged);
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.enabledRadioButton);
            this.statusGroupBox.Controls.Add(this.disabledRadioButton);
            this.statusGroupBox.Controls.Add(this.restrictedRadioButton);
            this.statusGroupBox.Controls.Add(this.readCheckBox);
            this.statusGroupBox.Controls.Add(this.writeCheckBox);
            this.statusGroupBox.Location = new System.Drawing.Point(12, 150);
            this.statusGroupBox.Name = "statusGroupBox";
            this.statusGroupBox.Size = new System.Drawing.Size(336, 120);
            this.statusGroupBox.TabIndex = 5;
            this.statusGroupBox.TabStop = false;
            this.statusGroupBox.Text = "Status";
            // 
            // enabledRadioButton
            // 
            this.enabledRadioButton.AutoSize = true;
            this.enabledRadioButton.Location = new System.Drawing.Point(16, 22);
            this.enabledRadioButton.Name = "enabledRadioButton";
            this.enabledRadioButton.Size = new System.Drawing.Size(64, 17);
            this.enabledRadioButton.TabIndex = 0;
            this.enabledRadioButton.Text = "&Enabled";
            this.enabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // disabledRadioButton
            // 
            this.disabledRadioButton.AutoSize = true;
            this.disabledRadioButton.Checked = true;
            this.disabledRadioButton.Location = new System.Drawing.Point(16, 45);
            this.disabledRadioButton.Name = "disabledRadioButton";
            this.disabledRadioButton.Size = new System.Drawing.Size(66, 17);
            this.disabledRadioButton.TabIndex = 1;
            this.disabledRadioButton.TabStop = true;
            this.disabledRadioButton.Text = "&Disabled";
            this.disabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // restrictedRadioButton
            // 
            this.restrictedRadioButton.AutoSize = true;
            this.restrictedRadioButton.Location = new System.Drawing.Point(16, 68);
            this.restrictedRadioButton.Name = "restrictedRadioButton";
            this.restrictedRadioButton.Size = new System.Drawing.Size(73, 17);
            this.restrictedRadioButton.TabIndex = 2;
            this.restrictedRadioButton.Text = "Re&stricted";
            this.restrictedRadioButton.UseVisualStyleBackColor = true;
            this.restrictedRadioButton.CheckedChanged += new System.EventHandler(this.restrictedRadioButton_CheckedChanged);
            // 
            // readCheckBox
            // 
            this.readCheckBox.AutoSize = true;
            this.readCheckBox.Enabled = false;
            this.readCheckBox.Location = new System.Drawing.Point(40, 91);
            this.readCheckBox.Name = "readCheckBox";
            this.readCheckBox.Size = new System.Drawing.Size(76, 17);
            this.readCheckBox.TabIndex = 3;
            this.readCheckBox.Text = "Allow &read";
            this.readCheckBox.UseVisualStyleBackColor = true;
            // 
            // writeCheckBox
            // 
            this.writeCheckBox.AutoSize = true;
            this.writeCheckBox.Enabled = false;
            this.writeCheckBox.Location = new System.Drawing.Point(140, 91);
            this.writeCheckBox.Name = "writeCheckBox";
            this.writeCheckBox.Size = new System.Drawing.Size(77, 17);
            this.writeCheckBox.TabIndex = 4;
            this.writeCheckBox.Text = "Allow &write";
            this.writeCheckBox.UseVisualStyleBackColor = true;
            // 
            // encryptCheckBox
            // 
            this.encryptCheckBox.AutoSize = true;
            this.encryptCheckBox.Enabled = false;
            this.encryptCheckBox.Location = new System.Drawing.Point(12, 278);
            this.encryptCheckBox.Name = "encryptCheckBox";
            this.encryptCheckBox.Size = new System.Drawing.Size(200, 17);
            this.encryptCheckBox.TabIndex = 6;
            this.encryptCheckBox.Text = "E&ncrypt the files written to the device";
            this.encryptCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(192, 304);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(273, 304);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // RuleForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(360, 339);
            this.Controls.Add(this.cornerPictureBox);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameComboBox);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.encryptCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RuleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rule";
            ((System.ComponentModel.ISupportInitialize)(this.cornerPictureBox)).EndInit();
            this.statusGroupBox.ResumeLayout(false);
            this.statusGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox cornerPictureBox;
        protected System.Windows.Forms.Label headerLabel;
        protected System.Windows.Forms.Label instructionLabel;
        protected System.Windows.Forms.Label nameLabel;
        protected System.Windows.Forms.ComboBox nameComboBox;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.RadioButton enabledRadioButton;
        private System.Windows.Forms.RadioButton disabledRadioButton;
        private System.Windows.Forms.RadioButton restrictedRadioButton;
        private System.Windows.Forms.CheckBox readCheckBox;
        private System.Windows.Forms.CheckBox writeCheckBox;
        private System.Windows.Forms.CheckBox encryptCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
