namespace Renralio.Deviceshield.Policies
{
    partial class PortRuleForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Text = "Port Rule";
            // 
            // instructionLabel
            // 
            this.instructionLabel.Text = "Choose the port the rule controls and what it lets users do.";
            // 
            // nameLabel
            // 
            this.nameLabel.Text = "&Port:";
            // 
            // PortRuleForm
            // 
            this.Name = "PortRuleForm";
            this.Text = "Port Rule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
