namespace Renralio.Deviceshield.Policies
{
    partial class FileTypeRuleForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.Text = "File Type Rule";
            // 
            // instructionLabel
            // 
            this.instructionLabel.Text = "Type the extension of the files the rule controls, for example MP3.";
            // 
            // nameLabel
            // 
            this.nameLabel.Text = "&File type:";
            // 
            // nameComboBox
            // 
            this.nameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // FileTypeRuleForm
            // 
            this.Name = "FileTypeRuleForm";
            this.Text = "File Type Rule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
