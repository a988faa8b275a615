namespace Renralio.Deviceshield.Policies
{
    partial class DeviceRuleForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Text = "Device Rule";
            // 
            // instructionLabel
            // 
            this.instructionLabel.Text = "Choose the type of device the rule controls and what it lets users do.";
            // 
            // nameLabel
            // 
            this.nameLabel.Text = "&Device:";
            // 
            // DeviceRuleForm
            // 
            this.Name = "DeviceRuleForm";
            this.Text = "Device Rule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
