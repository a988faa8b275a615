namespace Renralio.Deviceshield.Policies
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.encryptionGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.aes256RadioButton = new System.Windows.Forms.RadioButton();
            this.aes128RadioButton = new System.Windows.Forms.RadioButton();
            this.headerLabel = new Infragistics.Win.Misc.UltraLabel();
            this.instructionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.footerPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.encryptionGroupBox)).BeginInit();
            this.encryptionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // encryptionGroupBox
            // 
            this.encryptionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.White;
            this.encryptionGroupBox.Appearance = appearance1;
            this.encryptionGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolidOffice2007;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            this.encryptionGroupBox.ContentAreaAppearance = appearance2;
            this.encryptionGroupBox.Controls.Add(this.pictureBox1);
            this.encryptionGroupBox.Controls.Add(this.aes256RadioButton);
            this.encryptionGroupBox.Controls.Add(this.aes128RadioButton);
            this.encryptionGroupBox.Controls.Add(this.headerLabel);
            this.encryptionGroupBox.Controls.Add(this.instructionLabel);
            this.encryptionGroupBox.Controls.Add(this.footerPictureBox);
            this.encryptionGroupBox.Location = new System.Drawing.Point(3, 3);
            this.encryptionGroupBox.Name = "encryptionGroupBox";
            this.encryptionGroupBox.Size = new System.Drawing.Size(314, 210);
            this.encryptionGroupBox.TabIndex = 1;
            this.encryptionGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // aes256RadioButton
            // 
            this.aes256RadioButton.AutoSize = true;
            this.aes256RadioButton.Location = new System.Drawing.Point(43, 98);
            this.aes256RadioButton.Name = "aes256RadioButton";
            this.aes256RadioButton.Size = new System.Drawing.Size(81, 17);
            this.aes256RadioButton.TabIndex = 6;
            this.aes256RadioButton.Text = "256-bit AES";
            this.aes256RadioButton.UseVisualStyleBackColor = true;
            // 
            // aes128RadioButton
            // 
            this.aes128RadioButton.AutoSize = true;
            this.aes128RadioButton.Checked = true;
            this.aes128RadioButton.Location = new System.Drawing.Point(43, 75);
            this.aes128RadioButton.Name = "aes128RadioButton";
            this.aes128RadioButton.Size = new System.Drawing.Size(81, 17);
            this.aes128RadioButton.TabIndex = 5;
            this.aes128RadioButton.TabStop = true;
            this.aes128RadioButton.Text = "128-bit AES";
            this.aes128RadioButton.UseVisualStyleBackColor = true;
            // 
            // headerLabel
            // 
            appearance3.FontData.BoldAsString = "True";
            this.headerLabel.Appearance = appearance3;
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Location = new System.Drawing.Point(44, 12);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(121, 15);
            this.headerLabel.TabIndex = 4;
            this.headerLabel.Text = "Encryption Settings";
            // 
            // instructionLabel
            // 
            this.instructionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.instructionLabel.Location = new System.Drawing.Point(44, 33);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(265, 34);
            this.instructionLabel.TabIndex = 1;
            this.instructionLabel.Text = "Select the type of encryption to be use when encryption is enabled for removable devices:";
            // 
            // footerPictureBox
            // 
            this.footerPictureBox.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.encryption_settings_footer;
            this.footerPictureBox.Location = new System.Drawing.Point(2, 116);
            this.footerPictureBox.Name = "footerPictureBox";
            this.footerPictureBox.Size = new System.Drawing.Size(312, 92);
            this.footerPictureBox.TabIndex = 7;
            this.footerPictureBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.encryption32;
            this.pictureBox1.Location = new System.Drawing.Point(6, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // SettingsTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.encryptionGroupBox);
            this.Name = "SettingsTabView";
            this.Size = new System.Drawing.Size(320, 230);
            ((System.ComponentModel.ISupportInitialize)(this.encryptionGroupBox)).EndInit();
            this.encryptionGroupBox.ResumeLayout(false);
            this.encryptionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox encryptionGroupBox;
        private Infragistics.Win.Misc.UltraLabel headerLabel;
        private Infragistics.Win.Misc.UltraLabel instructionLabel;
        private System.Windows.Forms.RadioButton aes256RadioButton;
        private System.Windows.Forms.RadioButton aes128RadioButton;
        private System.Windows.Forms.PictureBox footerPictureBox;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
