namespace Renralio.Deviceshield.Overview
{
    partial class DeviceshieldServiceForm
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
            this.serviceGroupBox = new System.Windows.Forms.GroupBox();
            this.serverGroupBox = new System.Windows.Forms.GroupBox();
            this.logonGroupBox = new System.Windows.Forms.GroupBox();
            this.statusCaptionLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.versionCaptionLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.installButton = new System.Windows.Forms.Button();
            this.serverNameCaptionLabel = new System.Windows.Forms.Label();
            this.serverNameLabel = new System.Windows.Forms.Label();
            this.serverPortCaptionLabel = new System.Windows.Forms.Label();
            this.serverPortLabel = new System.Windows.Forms.Label();
            this.wanAddressCaptionLabel = new System.Windows.Forms.Label();
            this.wanAddressLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.logonButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.serviceGroupBox.SuspendLayout();
            this.serverGroupBox.SuspendLayout();
            this.logonGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // serviceGroupBox
            // 
            this.serviceGroupBox.Controls.Add(this.statusCaptionLabel);
            this.serviceGroupBox.Controls.Add(this.statusLabel);
            this.serviceGroupBox.Controls.Add(this.versionCaptionLabel);
            this.serviceGroupBox.Controls.Add(this.versionLabel);
            this.serviceGroupBox.Controls.Add(this.installButton);
            this.serviceGroupBox.Location = new System.Drawing.Point(12, 12);
            this.serviceGroupBox.Name = "serviceGroupBox";
            this.serviceGroupBox.Size = new System.Drawing.Size(400, 80);
            this.serviceGroupBox.TabStop = false;
            this.serviceGroupBox.Text = "DeviceShield System Service";
            // 
            // serverGroupBox
            // 
            this.serverGroupBox.Controls.Add(this.serverNameCaptionLabel);
            this.serverGroupBox.Controls.Add(this.serverNameLabel);
            this.serverGroupBox.Controls.Add(this.serverPortCaptionLabel);
            this.serverGroupBox.Controls.Add(this.serverPortLabel);
            this.serverGroupBox.Controls.Add(this.wanAddressCaptionLabel);
            this.serverGroupBox.Controls.Add(this.wanAddressLabel);
            this.serverGroupBox.Location = new System.Drawing.Point(12, 100);
            this.serverGroupBox.Name = "serverGroupBox";
            this.serverGroupBox.Size = new System.Drawing.Size(400, 100);
            this.serverGroupBox.TabStop = false;
            this.serverGroupBox.Text = "Client Connections";
            // 
            // logonGroupBox
            // 
            this.logonGroupBox.Controls.Add(this.userNameLabel);
            this.logonGroupBox.Controls.Add(this.userNameTextBox);
            this.logonGroupBox.Controls.Add(this.passwordLabel);
            this.logonGroupBox.Controls.Add(this.passwordTextBox);
            this.logonGroupBox.Controls.Add(this.logonButton);
            this.logonGroupBox.Location = new System.Drawing.Point(12, 208);
            this.logonGroupBox.Name = "logonGroupBox";
            this.logonGroupBox.Size = new System.Drawing.Size(400, 110);
            this.logonGroupBox.TabStop = false;
            this.logonGroupBox.Text = "Log On As";
            // 
            // statusCaptionLabel
            // 
            this.statusCaptionLabel.AutoSize = true;
            this.statusCaptionLabel.Location = new System.Drawing.Point(12, 24);
            this.statusCaptionLabel.Name = "statusCaptionLabel";
            this.statusCaptionLabel.Text = "Status:";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(120, 24);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "";
            // 
            // versionCaptionLabel
            // 
            this.versionCaptionLabel.AutoSize = true;
            this.versionCaptionLabel.Location = new System.Drawing.Point(12, 50);
            this.versionCaptionLabel.Name = "versionCaptionLabel";
            this.versionCaptionLabel.Text = "Version:";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(120, 50);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "";
            // 
            // installButton
            // 
            this.installButton.Location = new System.Drawing.Point(290, 19);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(95, 23);
            this.installButton.TabIndex = 0;
            this.installButton.Text = "Install Service";
            this.installButton.UseVisualStyleBackColor = true;
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // serverNameCaptionLabel
            // 
            this.serverNameCaptionLabel.AutoSize = true;
            this.serverNameCaptionLabel.Location = new System.Drawing.Point(12, 24);
            this.serverNameCaptionLabel.Name = "serverNameCaptionLabel";
            this.serverNameCaptionLabel.Text = "Server name:";
            // 
            // serverNameLabel
            // 
            this.serverNameLabel.AutoSize = true;
            this.serverNameLabel.Location = new System.Drawing.Point(120, 24);
            this.serverNameLabel.Name = "serverNameLabel";
            this.serverNameLabel.Text = "";
            // 
            // serverPortCaptionLabel
            // 
            this.serverPortCaptionLabel.AutoSize = true;
            this.serverPortCaptionLabel.Location = new System.Drawing.Point(12, 48);
            this.serverPortCaptionLabel.Name = "serverPortCaptionLabel";
            this.serverPortCaptionLabel.Text = "Client port:";
            // 
            // serverPortLabel
            // 
            this.serverPortLabel.AutoSize = true;
            this.serverPortLabel.Location = new System.Drawing.Point(120, 48);
            this.serverPortLabel.Name = "serverPortLabel";
            this.serverPortLabel.Text = "";
            // 
            // wanAddressCaptionLabel
            // 
            this.wanAddressCaptionLabel.AutoSize = true;
            this.wanAddressCaptionLabel.Location = new System.Drawing.Point(12, 72);
            this.wanAddressCaptionLabel.Name = "wanAddressCaptionLabel";
            this.wanAddressCaptionLabel.Text = "WAN address:";
            // 
            // wanAddressLabel
            // 
            this.wanAddressLabel.AutoSize = true;
            this.wanAddressLabel.Location = new System.Drawing.Point(120, 72);
            this.wanAddressLabel.Name = "wanAddressLabel";
            this.wanAddressLabel.Text = "";
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(12, 27);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Text = "User name:";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(120, 24);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(265, 20);
            this.userNameTextBox.TabIndex = 1;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(12, 53);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(120, 50);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(265, 20);
            this.passwordTextBox.TabIndex = 2;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // logonButton
            // 
            this.logonButton.Location = new System.Drawing.Point(290, 77);
            this.logonButton.Name = "logonButton";
            this.logonButton.Size = new System.Drawing.Size(95, 23);
            this.logonButton.TabIndex = 3;
            this.logonButton.Text = "Change Logon";
            this.logonButton.UseVisualStyleBackColor = true;
            this.logonButton.Click += new System.EventHandler(this.logonButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(337, 328);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // DeviceshieldServiceForm
            // 
            this.AcceptButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(424, 363);
            this.Controls.Add(this.serviceGroupBox);
            this.Controls.Add(this.serverGroupBox);
            this.Controls.Add(this.logonGroupBox);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceshieldServiceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeviceShield System Service";
            this.serviceGroupBox.ResumeLayout(false);
            this.serviceGroupBox.PerformLayout();
            this.serverGroupBox.ResumeLayout(false);
            this.serverGroupBox.PerformLayout();
            this.logonGroupBox.ResumeLayout(false);
            this.logonGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox serviceGroupBox;
        private System.Windows.Forms.GroupBox serverGroupBox;
        private System.Windows.Forms.GroupBox logonGroupBox;
        private System.Windows.Forms.Label statusCaptionLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label versionCaptionLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Button installButton;
        private System.Windows.Forms.Label serverNameCaptionLabel;
        private System.Windows.Forms.Label serverNameLabel;
        private System.Windows.Forms.Label serverPortCaptionLabel;
        private System.Windows.Forms.Label serverPortLabel;
        private System.Windows.Forms.Label wanAddressCaptionLabel;
        private System.Windows.Forms.Label wanAddressLabel;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button logonButton;
        private System.Windows.Forms.Button closeButton;
    }
}
