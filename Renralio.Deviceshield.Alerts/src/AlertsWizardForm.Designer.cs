namespace Renralio.Deviceshield.Alerts
{
    partial class AlertsWizardForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.headerLabel = new System.Windows.Forms.Label();
            this.introLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.alertsCombo = new System.Windows.Forms.ComboBox();
            this.scopeGroupBox = new System.Windows.Forms.GroupBox();
            this.entireNetworkRadio = new System.Windows.Forms.RadioButton();
            this.groupRadio = new System.Windows.Forms.RadioButton();
            this.userRadio = new System.Windows.Forms.RadioButton();
            this.computerRadio = new System.Windows.Forms.RadioButton();
            this.scopeValueTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.triggerGroupBox = new System.Windows.Forms.GroupBox();
            this.matchLabel = new System.Windows.Forms.Label();
            this.matchTextBox = new System.Windows.Forms.TextBox();
            this.valueLabel = new System.Windows.Forms.Label();
            this.valueNumeric = new System.Windows.Forms.NumericUpDown();
            this.unitsCombo = new System.Windows.Forms.ComboBox();
            this.timeGroupBox = new System.Windows.Forms.GroupBox();
            this.historyLabel = new System.Windows.Forms.Label();
            this.historyNumeric = new System.Windows.Forms.NumericUpDown();
            this.nextAlertLabel = new System.Windows.Forms.Label();
            this.nextAlertNumeric = new System.Windows.Forms.NumericUpDown();
            this.finishButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scopeGroupBox.SuspendLayout();
            this.triggerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueNumeric)).BeginInit();
            this.timeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historyNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextAlertNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(12, 12);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(107, 19);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Add an Alert";
            // 
            // introLabel
            // 
            this.introLabel.Location = new System.Drawing.Point(12, 36);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new System.Drawing.Size(436, 20);
            this.introLabel.TabIndex = 1;
            this.introLabel.Text = "Choose what the alert watches, whom it covers and when it is raised.";
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(12, 67);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(56, 13);
            this.typeLabel.TabIndex = 2;
            this.typeLabel.Text = "Alert type:";
            // 
            // alertsCombo
            // 
            this.alertsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alertsCombo.Location = new System.Drawing.Point(100, 64);
            this.alertsCombo.Name = "alertsCombo";
            this.alertsCombo.Size = new System.Drawing.Size(348, 21);
            this.alertsCombo.TabIndex = 3;
            this.alertsCombo.SelectedIndexChanged += new System.EventHandler(this.alertsCombo_SelectedIndexChanged);
            // 
            // scopeGroupBox
            // 
            this.scopeGroupBox.Controls.Add(this.entireNetworkRadio);
            this.scopeGroupBox.Controls.Add(this.groupRadio);
            this.scopeGroupBox.Controls.Add(this.userRadio);
            this.scopeGroupBox.Controls.Add(this.computerRadio);
            this.scopeGroupBox.Controls.Add(this.scopeValueTextBox);
            this.scopeGroupBox.Controls.Add(this.browseButton);
            this.scopeGroupBox.Location = new System.Drawing.Point(12, 96);
            this.scopeGroupBox.Name = "scopeGroupBox";
            this.scopeGroupBox.Size = new System.Drawing.Size(436, 88);
            this.scopeGroupBox.TabIndex = 4;
            this.scopeGroupBox.TabStop = false;
            this.scopeGroupBox.Text = "Scope";
            // 
            // entireNetworkRadio
            // 
            this.entireNetworkRadio.Checked = true;
            this.entireNetworkRadio.Location = new System.Drawing.Point(12, 20);
            this.entireNetworkRadio.Name = "entireNetworkRadio";
            this.entireNetworkRadio.Size = new System.Drawing.Size(110, 20);
            this.entireNetworkRadio.TabIndex = 0;
            this.entireNetworkRadio.TabStop = true;
            this.entireNetworkRadio.Text = "Entire network";
            this.entireNetworkRadio.CheckedChanged += new System.EventHandler(this.scopeRadio_CheckedChanged);
            // 
            // groupRadio
            // 
            this.groupRadio.Location = new System.Drawing.Point(128, 20);
            this.groupRadio.Name = "groupRadio";
            this.groupRadio.Size = new System.Drawing.Size(70, 20);
            this.groupRadio.TabIndex = 1;
            this.groupRadio.Text = "Group";
            this.groupRadio.CheckedChanged += new System.EventHandler(this.scopeRadio_CheckedChanged);
            // 
            // userRadio
            // 
            this.userRadio.Location = new System.Drawing.Point(204, 20);
            this.userRadio.Name = "userRadio";
            this.userRadio.Size = new System.Drawing.Size(70, 20);
            this.userRadio.TabIndex = 2;
            this.userRadio.Text = "User";
            this.userRadio.CheckedChanged += new System.EventHandler(this.scopeRadio_CheckedChanged);
            // 
            // computerRadio
            // 
            this.computerRadio.Location = new System.Drawing.Point(280, 20);
            this.computerRadio.Name = "computerRadio";
            this.computerRadio.Size = new System.Drawing.Size(90, 20);
            this.computerRadio.TabIndex = 3;
            this.computerRadio.Text = "Computer";
            this.computerRadio.CheckedChanged += new System.EventHandler(this.scopeRadio_CheckedChanged);
            // 
            // scopeValueTextBox
            // 
            this.scopeValueTextBox.Enabled = false;
            this.scopeValueTextBox.Location = new System.Drawing.Point(12, 52);
            this.scopeValueTextBox.Name = "scopeValueTextBox";
            this.scopeValueTextBox.ReadOnly = true;
            this.scopeValueTextBox.Size = new System.Drawing.Size(330, 20);
            this.scopeValueTextBox.TabIndex = 4;
            // 
            // browseButton
            // 
            this.browseButton.Enabled = false;
            this.browseButton.Location = new System.Drawing.Point(348, 50);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 5;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // triggerGroupBox
            // 
            this.triggerGroupBox.Controls.Add(this.matchLabel);
            this.triggerGroupBox.Controls.Add(this.matchTextBox);
            this.triggerGroupBox.Controls.Add(this.valueLabel);
            this.triggerGroupBox.Controls.Add(this.valueNumeric);
            this.triggerGroupBox.Controls.Add(this.unitsCombo);
            this.triggerGroupBox.Location = new System.Drawing.Point(12, 192);
            this.triggerGroupBox.Name = "triggerGroupBox";
            this.triggerGroupBox.Size = new System.Drawing.Size(436, 80);
            this.triggerGroupBox.TabIndex = 5;
            this.triggerGroupBox.TabStop = false;
            this.triggerGroupBox.Text = "Trigger";
            // 
            // matchLabel
            // 
            this.matchLabel.Location = new System.Drawing.Point(12, 22);
            this.matchLabel.Name = "matchLabel";
            this.matchLabel.Size = new System.Drawing.Size(410, 16);
            this.matchLabel.TabIndex = 0;
            this.matchLabel.Text = "Names to match, separated by commas:";
            // 
            // matchTextBox
            // 
            this.matchTextBox.Location = new System.Drawing.Point(12, 44);
            this.matchTextBox.Name = "matchTextBox";
            this.matchTextBox.Size = new System.Drawing.Size(410, 20);
            this.matchTextBox.TabIndex = 1;
            // 
            // valueLabel
            // 
            this.valueLabel.Location = new System.Drawing.Point(12, 22);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(410, 16);
            this.valueLabel.TabIndex = 2;
            this.valueLabel.Text = "Number of operations:";
            // 
            // valueNumeric
            // 
            this.valueNumeric.Location = new System.Drawing.Point(12, 44);
            this.valueNumeric.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.valueNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.valueNumeric.Name = "valueNumeric";
            this.valueNumeric.Size = new System.Drawing.Size(120, 20);
            this.valueNumeric.TabIndex = 3;
            this.valueNumeric.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // unitsCombo
            // 
            this.unitsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitsCombo.Items.AddRange(new object[] {
            "KB",
            "MB",
            "GB"});
            this.unitsCombo.Location = new System.Drawing.Point(140, 43);
            this.unitsCombo.Name = "unitsCombo";
            this.unitsCombo.Size = new System.Drawing.Size(70, 21);
            this.unitsCombo.TabIndex = 4;
            // 
            // timeGroupBox
            // 
            this.timeGroupBox.Controls.Add(this.historyLabel);
            this.timeGroupBox.Controls.Add(this.historyNumeric);
            this.timeGroupBox.Controls.Add(this.nextAlertLabel);
            this.timeGroupBox.Controls.Add(this.nextAlertNumeric);
            this.timeGroupBox.Location = new System.Drawing.Point(12, 280);
            this.timeGroupBox.Name = "timeGroupBox";
            this.timeGroupBox.Size = new System.Drawing.Size(436, 80);
            this.timeGroupBox.TabIndex = 6;
            this.timeGroupBox.TabStop = false;
            this.timeGroupBox.Text = "Time";
            // 
            // historyLabel
            // 
            this.historyLabel.Location = new System.Drawing.Point(12, 22);
            this.historyLabel.Name = "historyLabel";
            this.historyLabel.Size = new System.Drawing.Size(200, 16);
            this.historyLabel.TabIndex = 0;
            this.historyLabel.Text = "History range (minutes):";
            // 
            // historyNumeric
            // 
            this.historyNumeric.Location = new System.Drawing.Point(12, 44);
            this.historyNumeric.Maximum = new decimal(new int[] {
            525600,
            0,
            0,
            0});
            this.historyNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.historyNumeric.Name = "historyNumeric";
            this.historyNumeric.Size = new System.Drawing.Size(120, 20);
            this.historyNumeric.TabIndex = 1;
            this.historyNumeric.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // nextAlertLabel
            // 
            this.nextAlertLabel.Location = new System.Drawing.Point(220, 22);
            this.nextAlertLabel.Name = "nextAlertLabel";
            this.nextAlertLabel.Size = new System.Drawing.Size(200, 16);
            this.nextAlertLabel.TabIndex = 2;
            this.nextAlertLabel.Text = "Alert again after (minutes):";
            // 
            // nextAlertNumeric
            // 
            this.nextAlertNumeric.Location = new System.Drawing.Point(220, 44);
            this.nextAlertNumeric.Maximum = new decimal(new int[] {
            525600,
            0,
            0,
            0});
            this.nextAlertNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nextAlertNumeric.Name = "nextAlertNumeric";
            this.nextAlertNumeric.Size = new System.Drawing.Size(120, 20);
            this.nextAlertNumeric.TabIndex = 3;
            this.nextAlertNumeric.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // finishButton
            // 
            this.finishButton.Location = new System.Drawing.Point(292, 372);
            this.finishButton.Name = "finishButton";
            this.finishButton.Size = new System.Drawing.Size(75, 23);
            this.finishButton.TabIndex = 7;
            this.finishButton.Text = "Finish";
            this.finishButton.Click += new System.EventHandler(this.finishButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(373, 372);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            // 
            // AlertsWizardForm
            // 
            this.AcceptButton = this.finishButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(460, 407);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.introLabel);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.alertsCombo);
            this.Controls.Add(this.scopeGroupBox);
            this.Controls.Add(this.triggerGroupBox);
            this.Controls.Add(this.timeGroupBox);
            this.Controls.Add(this.finishButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertsWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alerts Wizard";
            this.Load += new System.EventHandler(this.AlertsWizardForm_Load);
            this.scopeGroupBox.ResumeLayout(false);
            this.scopeGroupBox.PerformLayout();
            this.triggerGroupBox.ResumeLayout(false);
            this.triggerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueNumeric)).EndInit();
            this.timeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.historyNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextAlertNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label introLabel;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.ComboBox alertsCombo;
        private System.Windows.Forms.GroupBox scopeGroupBox;
        private System.Windows.Forms.RadioButton entireNetworkRadio;
        private System.Windows.Forms.RadioButton groupRadio;
        private System.Windows.Forms.RadioButton userRadio;
        private System.Windows.Forms.RadioButton computerRadio;
        private System.Windows.Forms.TextBox scopeValueTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.GroupBox triggerGroupBox;
        private System.Windows.Forms.Label matchLabel;
        private System.Windows.Forms.TextBox matchTextBox;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.NumericUpDown valueNumeric;
        private System.Windows.Forms.ComboBox unitsCombo;
        private System.Windows.Forms.GroupBox timeGroupBox;
        private System.Windows.Forms.Label historyLabel;
        private System.Windows.Forms.NumericUpDown historyNumeric;
        private System.Windows.Forms.Label nextAlertLabel;
        private System.Windows.Forms.NumericUpDown nextAlertNumeric;
        private System.Windows.Forms.Button finishButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
