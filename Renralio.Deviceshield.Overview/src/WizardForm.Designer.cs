namespace Renralio.Deviceshield.Overview
{
    partial class WizardForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            Infragistics.Win.UltraWinTree.Override treeOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            this.wizardControl = new WizardBase.WizardControl();
            this.welcomeStep = new WizardBase.StartStep();
            this.hideWizardCheckBox = new System.Windows.Forms.CheckBox();
            this.discoverStep = new WizardBase.IntermediateStep();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tcpipRadioButton = new System.Windows.Forms.RadioButton();
            this.netbiosRadioButton = new System.Windows.Forms.RadioButton();
            this.adRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.discoveringStep = new WizardBase.IntermediateStep();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.deploymentStep = new WizardBase.IntermediateStep();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.standardDeployRadio = new System.Windows.Forms.RadioButton();
            this.gpDeployRadio = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.deployClientStep = new WizardBase.IntermediateStep();
            this.deploymentTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.label4 = new System.Windows.Forms.Label();
            this.gpoSettings = new WizardBase.IntermediateStep();
            this.browseButton = new System.Windows.Forms.Button();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.completeStep = new WizardBase.StartStep();
            this.label6 = new System.Windows.Forms.Label();
            this.emailButton = new System.Windows.Forms.Button();
            this.welcomeStep.SuspendLayout();
            this.discoverStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.discoveringStep.SuspendLayout();
            this.deploymentStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.deployClientStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deploymentTree)).BeginInit();
            this.gpoSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.completeStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.BackButtonEnabled = true;
            this.wizardControl.BackButtonVisible = true;
            this.wizardControl.CancelButtonEnabled = true;
            this.wizardControl.CancelButtonVisible = true;
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.HelpButtonEnabled = true;
            this.wizardControl.HelpButtonVisible = true;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.NextButtonEnabled = true;
            this.wizardControl.NextButtonVisible = true;
            this.wizardControl.Size = new System.Drawing.Size(507, 385);
            this.wizardControl.WizardSteps.Add(this.welcomeStep);
            this.wizardControl.WizardSteps.Add(this.discoverStep);
            this.wizardControl.WizardSteps.Add(this.discoveringStep);
            this.wizardControl.WizardSteps.Add(this.deploymentStep);
            this.wizardControl.WizardSteps.Add(this.deployClientStep);
            this.wizardControl.WizardSteps.Add(this.gpoSettings);
            this.wizardControl.WizardSteps.Add(this.completeStep);
            this.wizardControl.HelpButtonClick += new System.EventHandler(this.wizardControl_HelpButtonClick);
            this.wizardControl.FinishButtonClick += new System.EventHandler(this.wizardControl_FinishButtonClick);
            this.wizardControl.NextButtonClick += new WizardBase.WizardNextButtonClickEventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.BackButtonClick += new WizardBase.WizardClickEventHandler(this.wizardControl_BackButtonClick);
            this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
            // 
            // welcomeStep
            // 
            this.welcomeStep.BackColor = System.Drawing.Color.White;
            this.welcomeStep.BackgroundImage = global::Renralio.Deviceshield.Overview.Properties.Resources.entire_network32;
            this.welcomeStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.welcomeStep.BindingImage = global::Renralio.Deviceshield.Overview.Properties.Resources.collage;
            this.welcomeStep.Controls.Add(this.hideWizardCheckBox);
            this.welcomeStep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.welcomeStep.Icon = global::Renralio.Deviceshield.Overview.Properties.Resources.transparent;
            this.welcomeStep.Name = "welcomeStep";
            this.welcomeStep.Subtitle = ((string)(resources.GetObject("welcomeStep.Subtitle")));
            this.welcomeStep.SubtitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeStep.Title = "Welcome to the Setup Wizard";
            this.welcomeStep.TitleFont = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // hideWizardCheckBox
            // 
            this.hideWizardCheckBox.AutoSize = true;
            this.hideWizardCheckBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hideWizardCheckBox.Location = new System.Drawing.Point(183, 313);
            this.hideWizardCheckBox.Name = "hideWizardCheckBox";
            this.hideWizardCheckBox.Size = new System.Drawing.Size(197, 18);
            this.hideWizardCheckBox.TabIndex = 0;
            this.hideWizardCheckBox.Text = "Do not show this wizard on startup";
            this.hideWizardCheckBox.UseVisualStyleBackColor = true;
            // 
            // discoverStep
            // 
            this.discoverStep.BackColor = System.Drawing.Color.White;
            this.discoverStep.BindingImage = global::Renralio.Deviceshield.Overview.Properties.Resources.top_grad;
            this.discoverStep.Controls.Add(this.label2);
            this.discoverStep.Controls.Add(this.pictureBox1);
            this.discoverStep.Controls.Add(this.tcpipRadioButton);
            this.discoverStep.Controls.Add(this.netbiosRadioButton);
            this.discoverStep.Controls.Add(this.adRadioButton);
            this.discoverStep.Controls.Add(this.label1);
            this.discoverStep.ForeColor = System.Drawing.Color.White;
            this.discoverStep.HeaderBackColor = System.Drawing.Color.Empty;
            this.discoverStep.Name = "discoverStep";
            this.discoverStep.Subtitle = "Discover computers on your network\r\n";
            this.discoverStep.SubtitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discoverStep.Title = "Network Discovery";
            this.discoverStep.TitleFont = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(12, 282);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(353, 47);
            this.label2.TabIndex = 12;
            this.label2.Text = "Clicking \'Next\' will begin the selected Network Discovery method.\r\nThe progress of" +
                " Network Discovery will be shown in the application\'s Network Discovery view.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.ghosted_network_discovery;
            this.pictureBox1.Location = new System.Drawing.Point(371, 217);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(136, 128);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // tcpipRadioButton
            // 
            this.tcpipRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.tcpipRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tcpipRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tcpipRadioButton.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.tcp_ip_netdisc32;
            this.tcpipRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tcpipRadioButton.Location = new System.Drawing.Point(46, 220);
            this.tcpipRadioButton.Name = "tcpipRadioButton";
            this.tcpipRadioButton.Size = new System.Drawing.Size(206, 40);
            this.tcpipRadioButton.TabIndex = 9;
            this.tcpipRadioButton.Text = "Discover via TCP/IP";
            this.tcpipRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tcpipRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tcpipRadioButton.UseVisualStyleBackColor = false;
            // 
            // netbiosRadioButton
            // 
            this.netbiosRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.netbiosRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.netbiosRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.netbiosRadioButton.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.netbios_netdisc32;
            this.netbiosRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.netbiosRadioButton.Location = new System.Drawing.Point(46, 174);
            this.netbiosRadioButton.Name = "netbiosRadioButton";
            this.netbiosRadioButton.Size = new System.Drawing.Size(206, 40);
            this.netbiosRadioButton.TabIndex = 8;
            this.netbiosRadioButton.Text = "Discover via NetBIOS";
            this.netbiosRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.netbiosRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.netbiosRadioButton.UseVisualStyleBackColor = false;
            // 
            // adRadioButton
            // 
            this.adRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.adRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.adRadioButton.Checked = true;
            this.adRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.adRadioButton.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.activedirectory_netdisc32;
            this.adRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.adRadioButton.Location = new System.Drawing.Point(46, 128);
            this.adRadioButton.Name = "adRadioButton";
            this.adRadioButton.Size = new System.Drawing.Size(206, 40);
            this.adRadioButton.TabIndex = 7;
            this.adRadioButton.TabStop = true;
            this.adRadioButton.Text = "Import From Active Directory";
            this.adRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.adRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.adRadioButton.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(483, 47);
            this.label1.TabIndex = 10;
            this.label1.Text = ((string)(resources.GetObject("label1.Text")));
            // 
            // discoveringStep
            // 
            this.discoveringStep.BackColor = System.Drawing.Color.White;
            this.discoveringStep.BindingImage = global::Renralio.Deviceshield.Overview.Properties.Resources.top_grad;
            this.discoveringStep.Controls.Add(this.progressBar);
            this.discoveringStep.Controls.Add(this.label5);
            this.discoveringStep.ForeColor = System.Drawing.Color.White;
            this.discoveringStep.HeaderBackColor = System.Drawing.Color.Empty;
            this.discoveringStep.Name = "discoveringStep";
            this.discoveringStep.Subtitle = "DeviceShield is currently discovery computers on your network";
            this.discoveringStep.SubtitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discoveringStep.Title = "Performing Network Discovery";
            this.discoveringStep.TitleFont = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.Location = new System.Drawing.Point(15, 120);
            this.progressBar.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(477, 16);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(12, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(483, 33);
            this.label5.TabIndex = 13;
            this.label5.Text = "DeviceShield is now performing Network Discovery.\r\nYou can view the progress of N" +
                "etwork Discovery in the application\'s Network Discovery view.";
            // 
            // deploymentStep
            // 
            this.deploymentStep.BackColor = System.Drawing.Color.White;
            this.deploymentStep.BindingImage = global::Renralio.Deviceshield.Overview.Properties.Resources.top_grad;
            this.deploymentStep.Controls.Add(this.pictureBox2);
            this.deploymentStep.Controls.Add(this.standardDeployRadio);
            this.deploymentStep.Controls.Add(this.gpDeployRadio);
            this.deploymentStep.Controls.Add(this.label3);
            this.deploymentStep.ForeColor = System.Drawing.Color.White;
            this.deploymentStep.Name = "deploymentStep";
            this.deploymentStep.Subtitle = "Select the method of deployment";
            this.deploymentStep.SubtitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deploymentStep.Title = "Deployment";
            this.deploymentStep.TitleFont = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.ghosted_deployment_icon;
            this.pictureBox2.Location = new System.Drawing.Point(372, 228);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(135, 117);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // standardDeployRadio
            // 
            this.standardDeployRadio.AutoSize = true;
            this.standardDeployRadio.Checked = true;
            this.standardDeployRadio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.standardDeployRadio.Location = new System.Drawing.Point(44, 191);
            this.standardDeployRadio.Name = "standardDeployRadio";
            this.standardDeployRadio.Size = new System.Drawing.Size(152, 17);
            this.standardDeployRadio.TabIndex = 2;
            this.standardDeployRadio.TabStop = true;
            this.standardDeployRadio.Text = "Deploy using DeviceShield";
            this.standardDeployRadio.UseVisualStyleBackColor = true;
            // 
            // gpDeployRadio
            // 
            this.gpDeployRadio.AutoSize = true;
            this.gpDeployRadio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gpDeployRadio.Location = new System.Drawing.Point(44, 214);
            this.gpDeployRadio.Name = "gpDeployRadio";
            this.gpDeployRadio.Size = new System.Drawing.Size(192, 17);
            this.gpDeployRadio.TabIndex = 1;
            this.gpDeployRadio.Text = "Deploy using a Group Policy Object";
            this.gpDeployRadio.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(13, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(467, 100);
            this.label3.TabIndex = 0;
            this.label3.Text = ((string)(resources.GetObject("label3.Text")));
            // 
            // deployClientStep
            // 
            this.deployClientStep.BackColor = System.Drawing.Color.White;
            this.deployClientStep.BindingImage = global::Renralio.Deviceshield.Overview.Properties.Resources.top_grad;
            this.deployClientStep.Controls.Add(this.deploymentTree);
            this.deployClientStep.Controls.Add(this.label4);
            this.deployClientStep.ForeColor = System.Drawing.Color.White;
            this.deployClientStep.Name = "deployClientStep";
            this.deployClientStep.Subtitle = "Select the computers you wish to deploy the DeviceShield client";
            this.deployClientStep.SubtitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deployClientStep.Title = "Deployment";
            this.deployClientStep.TitleFont = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // deploymentTree
            // 
            this.deploymentTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.deploymentTree.Location = new System.Drawing.Point(16, 114);
            this.deploymentTree.Name = "deploymentTree";
            treeOverride.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            treeOverride.ReserveCheckBoxSpace = Infragistics.Win.DefaultableBoolean.True;
            this.deploymentTree.Override = treeOverride;
            scrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.deploymentTree.ScrollBarLook = scrollBarLook;
            this.deploymentTree.Size = new System.Drawing.Size(479, 217);
            this.deploymentTree.TabIndex = 1;
            this.deploymentTree.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.deploymentTree_AfterCheck);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(13, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(482, 34);
            this.label4.TabIndex = 0;
            this.label4.Text = "Below are the computers that were added from Network Discovery.  Mark the compute" +
                "rs to install the DeviceShield client on, and click \'Next\'.\r\n\r\n";
            // 
            // gpoSettings
            // 
            this.gpoSettings.BackColor = System.Drawing.Color.White;
            this.gpoSettings.BindingImage = global::Renralio.Deviceshield.Overview.Properties.Resources.top_grad;
            this.gpoSettings.Controls.Add(this.browseButton);
            this.gpoSettings.Controls.Add(this.pathTextBox);
            this.gpoSettings.Controls.Add(this.label12);
            this.gpoSettings.Controls.Add(this.label7);
            this.gpoSettings.Controls.Add(this.pictureBox3);
            this.gpoSettings.ForeColor = System.Drawing.Color.White;
            this.gpoSettings.Name = "gpoSettings";
            this.gpoSettings.Subtitle = "Enter the settings for the Group Policy Object";
            this.gpoSettings.SubtitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpoSettings.Title = "GPO Settings";
            this.gpoSettings.TitleFont = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // browseButton
            // 
            this.browseButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.browseButton.Location = new System.Drawing.Point(427, 149);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 11;
            this.browseButton.Text = "Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // pathTextBox
            // 
            this.pathTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pathTextBox.Location = new System.Drawing.Point(15, 150);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new System.Drawing.Size(406, 20);
            this.pathTextBox.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(12, 133);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "GPO Distribution Point:";
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(12, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(490, 76);
            this.label7.TabIndex = 0;
            this.label7.Text = ((string)(resources.GetObject("label7.Text")));
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.ghosted_deployment_icon;
            this.pictureBox3.Location = new System.Drawing.Point(375, 230);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(132, 115);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // completeStep
            // 
            this.completeStep.BindingImage = global::Renralio.Deviceshield.Overview.Properties.Resources.collage;
            this.completeStep.Controls.Add(this.label6);
            this.completeStep.Controls.Add(this.emailButton);
            this.completeStep.Icon = global::Renralio.Deviceshield.Overview.Properties.Resources.transparent;
            this.completeStep.Name = "completeStep";
            this.completeStep.Subtitle = ((string)(resources.GetObject("completeStep.Subtitle")));
            this.completeStep.SubtitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.completeStep.Title = "Congratulations!";
            this.completeStep.TitleFont = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(172, 259);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(332, 46);
            this.label6.TabIndex = 1;
            this.label6.Text = "You can also configure DeviceShield to send you emails which provide you with a s" +
                "ummary of the data DeviceShield has collected.  Click the button below to config" +
                "ure your email settings:";
            // 
            // emailButton
            // 
            this.emailButton.Location = new System.Drawing.Point(175, 308);
            this.emailButton.Name = "emailButton";
            this.emailButton.Size = new System.Drawing.Size(82, 23);
            this.emailButton.TabIndex = 0;
            this.emailButton.Text = "Email Settings";
            this.emailButton.UseVisualStyleBackColor = true;
            this.emailButton.Click += new System.EventHandler(this.emailButton_Click);
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(507, 385);
            this.Controls.Add(this.wizardControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardForm_FormClosing);
            this.welcomeStep.ResumeLayout(false);
            this.welcomeStep.PerformLayout();
            this.discoverStep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.discoveringStep.ResumeLayout(false);
            this.deploymentStep.ResumeLayout(false);
            this.deploymentStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.deployClientStep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deploymentTree)).EndInit();
            this.gpoSettings.ResumeLayout(false);
            this.gpoSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.completeStep.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private WizardBase.WizardControl wizardControl;
        private WizardBase.StartStep welcomeStep;
        private WizardBase.IntermediateStep discoverStep;
        private System.Windows.Forms.CheckBox hideWizardCheckBox;
        private System.Windows.Forms.RadioButton tcpipRadioButton;
        private System.Windows.Forms.RadioButton netbiosRadioButton;
        private System.Windows.Forms.RadioButton adRadioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private WizardBase.IntermediateStep deploymentStep;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton standardDeployRadio;
        private System.Windows.Forms.RadioButton gpDeployRadio;
        private System.Windows.Forms.PictureBox pictureBox2;
        private WizardBase.IntermediateStep deployClientStep;
        private System.Windows.Forms.Label label4;
        private WizardBase.StartStep completeStep;
        private WizardBase.IntermediateStep gpoSettings;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Infragistics.Win.UltraWinTree.UltraTree deploymentTree;
        private WizardBase.IntermediateStep discoveringStep;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button emailButton;
    }
}
