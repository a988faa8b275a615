namespace Renralio.Deviceshield.Policies
{
    partial class DeviceModelRuleForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.modelRadioButton = new System.Windows.Forms.RadioButton();
            this.volumeRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Text = "Device Model Rule";
            // 
            // instructionLabel
            // 
            this.instructionLabel.Text = "Choose or type the device model or volume the rule controls.";
            // 
            // nameLabel
            // 
            this.nameLabel.Text = "&Name:";
            // 
            // nameComboBox
            // 
            this.nameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // modelRadioButton
            // 
            this.modelRadioButton.AutoSize = true;
            this.modelRadioButton.Checked = true;
            this.modelRadioButton.Location = new System.Drawing.Point(12, 74);
            this.modelRadioButton.Name = "modelRadioButton";
            this.modelRadioButton.Size = new System.Drawing.Size(88, 17);
            this.modelRadioButton.TabIndex = 9;
            this.modelRadioButton.TabStop = true;
            this.modelRadioButton.Text = "Device &model";
            this.modelRadioButton.UseVisualStyleBackColor = true;
            // 
            // volumeRadioButton
            // 
            this.volumeRadioButton.AutoSize = true;
            this.volumeRadioButton.Location = new System.Drawing.Point(130, 74);
            this.volumeRadioButton.Name = "volumeRadioButton";
            this.volumeRadioButton.Size = new System.Drawing.Size(92, 17);
            this.volumeRadioButton.TabIndex = 10;
            this.volumeRadioButton.Text = "Device &volume";
            this.volumeRadioButton.UseVisualStyleBackColor = true;
            this.volumeRadioButton.CheckedChanged += new System.EventHandler(this.volumeRadioButton_CheckedChanged);
            // 
            // DeviceModelRuleForm
            // 
            this.Controls.Add(this.modelRadioButton);
            this.Controls.Add(this.volumeRadioButton);
            this.Name = "DeviceModelRuleForm";
            this.Text = "Device Model Rule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton modelRadioButton;
        private System.Windows.Forms.RadioButton volumeRadioButton;
    }
}
