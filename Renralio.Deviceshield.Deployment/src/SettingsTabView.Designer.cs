namespace Renralio.Deviceshield.Deployment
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
            this.authenticationGroupBox = new System.Windows.Forms.GroupBox();
            this.keyPictureBox = new System.Windows.Forms.PictureBox();
            this.activeLoginLabel = new System.Windows.Forms.Label();
            this.activeLoginValueLabel = new System.Windows.Forms.Label();
            this.impersonateCheckBox = new System.Windows.Forms.CheckBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.tamperGroupBox = new System.Windows.Forms.GroupBox();
            this.tamperCheckBox = new System.Windows.Forms.CheckBox();
            this.authenticationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.keyPictureBox)).BeginInit();
            this.tamperGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // authenticationGroupBox
            // 
            this.authenticationGroupBox.Controls.Add(this.keyPictureBox);
            this.authenticationGroupBox.Controls.Add(this.activeLoginLabel);
            this.authenticationGroupBox.Controls.Add(this.activeLoginValueLabel);
            this.authenticationGroupBox.Controls.Add(this.impersonateCheckBox);
            this.authenticationGroupBox.Controls.Add(this.userLabel);
            this.authenticationGroupBox.Controls.Add(this.userTextBox);
            this.authenticationGroupBox.Controls.Add(this.passwordLabel);
            this.authenticationGroupBox.Controls.Add(this.passwordTextBox);
            this.authenticationGroupBox.Location = new System.Drawing.Point(8, 8);
            this.authenticationGroupBox.Name = "authenticationGroupBox";
            this.authenticationGroupBox.Size = new System.Drawing.Size(436, 176);
            this.authenticationGroupBox.TabIndex = 0;
            this.authenticationGroupBox.TabStop = false;
            this.authenticationGroupBox.Text = "Remote Authentication";
            // 
            // keyPictureBox
            // 
            this.keyPictureBox.Image = global::Renralio.Deviceshield.Deployment.Properties.Resources.remote_authentication_key;
            this.keyPictureBox.Location = new System.Drawing.Point(12, 24);
            this.keyPictureBox.Name = "keyPictureBox";
            this.keyPictureBox.Size = new System.Drawing.Size(64, 64);
            this.keyPictureBox.TabIndex = 0;
            this.keyPictureBox.TabStop = false;
            // 
            // activeLoginLabel
            // 
            this.activeLoginLabel.AutoSize = true;
            this.activeLoginLabel.Location = new System.Drawing.Point(88, 26);
            this.activeLoginLabel.Name = "activeLoginLabel";
            this.activeLoginLabel.Size = new System.Drawing.Size(68, 13);
            this.activeLoginLabel.TabIndex = 1;
            this.activeLoginLabel.Text = "Active login:";
            // 
            // activeLoginValueLabel
            // 
            this.activeLoginValueLabel.AutoSize = true;
            this.activeLoginValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.activeLoginValueLabel.Location = new System.Drawing.Point(170, 26);
            this.activeLoginValueLabel.Name = "activeLoginValueLabel";
            this.activeLoginValueLabel.Size = new System.Drawing.Size(0, 13);
            this.activeLoginValueLabel.TabIndex = 2;
            // 
            // impersonateCheckBox
            // 
            this.impersonateCheckBox.AutoSize = true;
            this.impersonateCheckBox.Location = new System.Drawing.Point(88, 56);
            this.impersonateCheckBox.Name = "impersonateCheckBox";
            this.impersonateCheckBox.Size = new System.Drawing.Size(240, 17);
            this.impersonateCheckBox.TabIndex = 3;
            this.impersonateCheckBox.Text = "Deploy and manage the clients as this user:";
            this.impersonateCheckBox.CheckedChanged += new System.EventHandler(this.impersonateCheckBox_CheckedChanged);
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new System.Drawing.Point(88, 88);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(92, 13);
            this.userLabel.TabIndex = 4;
            this.userLabel.Text = "User (DOMAIN\\user):";
            // 
            // userTextBox
            // 
            this.userTextBox.Enabled = false;
            this.userTextBox.Location = new System.Drawing.Point(200, 85);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(190, 20);
            this.userTextBox.TabIndex = 5;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(88, 120);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Enabled = false;
            this.passwordTextBox.Location = new System.Drawing.Point(200, 117);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(190, 20);
            this.passwordTextBox.TabIndex = 7;
            // 
            // tamperGroupBox
            // 
            this.tamperGroupBox.Controls.Add(this.tamperCheckBox);
            this.tamperGroupBox.Location = new System.Drawing.Point(8, 192);
            this.tamperGroupBox.Name = "tamperGroupBox";
            this.tamperGroupBox.Size = new System.Drawing.Size(436, 56);
            this.tamperGroupBox.TabIndex = 1;
            this.tamperGroupBox.TabStop = false;
            this.tamperGroupBox.Text = "Tamper Protection";
            // 
            // tamperCheckBox
            // 
            this.tamperCheckBox.AutoSize = true;
            this.tamperCheckBox.Location = new System.Drawing.Point(12, 24);
            this.tamperCheckBox.Name = "tamperCheckBox";
            this.tamperCheckBox.Size = new System.Drawing.Size(260, 17);
            this.tamperCheckBox.TabIndex = 0;
            this.tamperCheckBox.Text = "Protect the clients from being stopped or removed";
            // 
            // SettingsTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.authenticationGroupBox);
            this.Controls.Add(this.tamperGroupBox);
            this.Name = "SettingsTabView";
            this.Size = new System.Drawing.Size(452, 256);
            this.authenticationGroupBox.ResumeLayout(false);
            this.authenticationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.keyPictureBox)).EndInit();
            this.tamperGroupBox.ResumeLayout(false);
            this.tamperGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox authenticationGroupBox;
        private System.Windows.Forms.PictureBox keyPictureBox;
        private System.Windows.Forms.Label activeLoginLabel;
        private System.Windows.Forms.Label activeLoginValueLabel;
        private System.Windows.Forms.CheckBox impersonateCheckBox;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.TextBox userTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.GroupBox tamperGroupBox;
        private System.Windows.Forms.CheckBox tamperCheckBox;
    }
}
