namespace Renralio.Deviceshield.Overview
{
    partial class SettingsTabView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.emailGroupBox = new System.Windows.Forms.GroupBox();
            this.serverLabel = new System.Windows.Forms.Label();
            this.serverTextBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portUpDown = new System.Windows.Forms.NumericUpDown();
            this.addressLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.authenticationCheckBox = new System.Windows.Forms.CheckBox();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.frequencyComboBox = new System.Windows.Forms.ComboBox();
            this.emailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // emailGroupBox
            // 
            this.emailGroupBox.Controls.Add(this.serverLabel);
            this.emailGroupBox.Controls.Add(this.serverTextBox);
            this.emailGroupBox.Controls.Add(this.portLabel);
            this.emailGroupBox.Controls.Add(this.portUpDown);
            this.emailGroupBox.Controls.Add(this.addressLabel);
            this.emailGroupBox.Controls.Add(this.addressTextBox);
            this.emailGroupBox.Controls.Add(this.authenticationCheckBox);
            this.emailGroupBox.Controls.Add(this.userNameLabel);
            this.emailGroupBox.Controls.Add(this.userNameTextBox);
            this.emailGroupBox.Controls.Add(this.passwordLabel);
            this.emailGroupBox.Controls.Add(this.passwordTextBox);
            this.emailGroupBox.Controls.Add(this.frequencyLabel);
            this.emailGroupBox.Controls.Add(this.frequencyComboBox);
            this.emailGroupBox.Location = new System.Drawing.Point(6, 6);
            this.emailGroupBox.Name = "emailGroupBox";
            this.emailGroupBox.Size = new System.Drawing.Size(440, 250);
            this.emailGroupBox.TabIndex = 0;
            this.emailGroupBox.TabStop = false;
            this.emailGroupBox.Text = "Dashboard Email Settings";
            // 
            // serverLabel
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new System.Drawing.Point(12, 28);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Text = "SMTP server:";
            // 
            // serverTextBox
            // 
            this.serverTextBox.Location = new System.Drawing.Point(150, 25);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.Size = new System.Drawing.Size(270, 20);
            this.serverTextBox.TabIndex = 1;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(12, 58);
            this.portLabel.Name = "portLabel";
            this.portLabel.Text = "SMTP port:";
            // 
            // portUpDown
            // 
            this.portUpDown.Location = new System.Drawing.Point(150, 55);
            this.portUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.portUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.portUpDown.Name = "portUpDown";
            this.portUpDown.Size = new System.Drawing.Size(80, 20);
            this.portUpDown.TabIndex = 2;
            this.portUpDown.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(12, 88);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Text = "Email address:";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(150, 85);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(270, 20);
            this.addressTextBox.TabIndex = 3;
            // 
            // authenticationCheckBox
            // 
            this.authenticationCheckBox.AutoSize = true;
            this.authenticationCheckBox.Location = new System.Drawing.Point(15, 115);
            this.authenticationCheckBox.Name = "authenticationCheckBox";
            this.authenticationCheckBox.TabIndex = 4;
            this.authenticationCheckBox.Text = "The SMTP server requires authentication";
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(12, 148);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Text = "User name:";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(150, 145);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(270, 20);
            this.userNameTextBox.TabIndex = 5;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(12, 178);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(150, 175);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(270, 20);
            this.passwordTextBox.TabIndex = 6;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Location = new System.Drawing.Point(12, 211);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Text = "Send the report email:";
            // 
            // frequencyComboBox
            // 
            this.frequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequencyComboBox.Items.AddRange(new object[] { "Daily", "Weekly", "Monthly" });
            this.frequencyComboBox.Location = new System.Drawing.Point(150, 208);
            this.frequencyComboBox.Name = "frequencyComboBox";
            this.frequencyComboBox.Size = new System.Drawing.Size(120, 21);
            this.frequencyComboBox.TabIndex = 7;
            this.frequencyComboBox.SelectedIndex = 0;
            // 
            // SettingsTabView
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.emailGroupBox);
            this.Name = "SettingsTabView";
            this.Size = new System.Drawing.Size(460, 270);
            this.emailGroupBox.ResumeLayout(false);
            this.emailGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox emailGroupBox;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.TextBox serverTextBox;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.NumericUpDown portUpDown;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.CheckBox authenticationCheckBox;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label frequencyLabel;
        private System.Windows.Forms.ComboBox frequencyComboBox;
    }
}
