/*
 * Runs a three-step wizard dialog that collects a report name, the history columns it shows and,
 * optionally, columns to group by, then saves them as a custom report. The constructor fills the
 * column list from HistoryTableColumnSummary. The Next handler checks each step and, on leaving
 * the columns step, copies the checked columns into the grouping list, so only shown columns can
 * be grouped. Finish maps the display names back to column keys, stores the report through
 * ReportingDataAccess, then sets reportName and closes with OK. Cancel closes with Cancel and
 * leaves reportName empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WizardBase;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Reporting
{
    /// <summary>
    /// Creates a custom report in three steps: its name, the history columns it shows and the
    /// columns it is grouped by. Finish saves it; ReportName is then its name, and stays empty
    /// when the wizard is cancelled.
    /// </summary>
    public class ReportWizardForm : Form
    {
        /// <summary>
        /// These indexes match the order the steps are added to WizardSteps in InitializeComponent;
        /// reordering the steps there needs these changed too.
        /// </summary>
        private const int NameStep = 0;
        private const int ColumnsStep = 1;

        private WizardControl wizardControl;
        private IntermediateStep nameWizardStep;
        private IntermediateStep columnsWizardStep;
        private IntermediateStep groupingWizardStep;
        private Label nameLabel;
        private TextBox nameTextBox;
        private CheckedListBox columnsCheckedListBox;
        private CheckedListBox groupingCheckedListBox;
        /// <summary>
        /// Starts empty so a cancelled wizard gives no name; only the Finish handler sets it.
        /// </summary>
        private string reportName = string.Empty;

        public ReportWizardForm()
        {
            InitializeComponent();
            // The Finish handler casts each checked item to string and maps it back to a key, so
            // this list must hold display strings.
            this.columnsCheckedListBox.Items.AddRange(HistoryTableColumnSummary.GetList().ToArray());
        }

        /// <summary>
        /// The name the report was saved under; empty until Finish.
        /// </summary>
        public string ReportName
        {
            get { return this.reportName; }
        }

        // Refuses to leave a step without a name or a column; on leaving the columns step the
        // grouping step offers the columns chosen.
        private void wizardControl_NextButtonClick(WizardControl sender, WizardNextButtonClickEventArgs args)
        {
            // Trim makes a name of only spaces count as empty; setting Cancel keeps the wizard on
            // this step.
            if (sender.CurrentStepIndex == NameStep && this.nameTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter a name for the report", "Invalid Report Name",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                args.Cancel = true;
            }
            else if (sender.CurrentStepIndex == ColumnsStep)
            {
                if (this.columnsCheckedListBox.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Please select at least one column for the report", "Invalid Report Columns",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    args.Cancel = true;
                    return;
                }
                // Clearing rebuilds the list each time the user leaves the columns step, so a
                // column unchecked after going back drops out of the grouping; any grouping checks
                // made earlier are lost.
                this.groupingCheckedListBox.Items.Clear();
                foreach (object column in this.columnsCheckedListBox.CheckedItems)
                {
                    this.groupingCheckedListBox.Items.Add(column);
                }
            }
        }

        // Saves the report with the keys of the columns and groupings chosen.
        private void wizardControl_FinishButtonClick(object sender, EventArgs e)
        {
            // Each checked display name becomes its column key; groups may end up empty when
            // nothing is grouped.
            List<string> columns = new List<string>();
            foreach (object column in this.columnsCheckedListBox.CheckedItems)
            {
                columns.Add(HistoryTableColumnSummary.GetColumnName((string)column));
            }
            List<string> groups = new List<string>();
            foreach (object column in this.groupingCheckedListBox.CheckedItems)
            {
                groups.Add(HistoryTableColumnSummary.GetColumnName((string)column));
            }

            // The trimmed name is the same value the Next check tested.
            string name = this.nameTextBox.Text.Trim();
            ReportingDataAccess accessor = new ReportingDataAccess();
            accessor.AddCustomReport(name, groups, columns);

            // Set only after AddCustomReport returns, so if saving throws, ReportName stays empty.
            this.reportName = name;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.wizardControl = new WizardControl();
            this.nameWizardStep = new IntermediateStep();
            this.columnsWizardStep = new IntermediateStep();
            this.groupingWizardStep = new IntermediateStep();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.columnsCheckedListBox = new CheckedListBox();
            this.groupingCheckedListBox = new CheckedListBox();
            this.SuspendLayout();
            // 
            // nameWizardStep
            // 
            this.nameWizardStep.Name = "nameWizardStep";
            this.nameWizardStep.Title = "Report Name";
            this.nameWizardStep.Subtitle = "Enter the name under which the report is listed.";
            this.nameWizardStep.TitleFont = new Font("Verdana", 12F, FontStyle.Bold);
            this.nameWizardStep.ForeColor = Color.White;
            this.nameWizardStep.Controls.Add(this.nameLabel);
            this.nameWizardStep.Controls.Add(this.nameTextBox);
            // 
            // nameLabel
            // 
            this.nameLabel.ForeColor = SystemColors.ControlText;
            this.nameLabel.Location = new Point(24, 92);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(90, 20);
            this.nameLabel.Text = "Report name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new Point(120, 89);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(300, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // columnsWizardStep
            // 
            this.columnsWizardStep.Name = "columnsWizardStep";
            this.columnsWizardStep.Title = "Report Columns";
            this.columnsWizardStep.Subtitle = "Check the history columns the report shows.";
            this.columnsWizardStep.TitleFont = new Font("Verdana", 12F, FontStyle.Bold);
            this.columnsWizardStep.ForeColor = Color.White;
            this.columnsWizardStep.Controls.Add(this.columnsCheckedListBox);
            // 
            // columnsCheckedListBox
            // 
            this.columnsCheckedListBox.CheckOnClick = true;
            this.columnsCheckedListBox.ForeColor = SystemColors.ControlText;
            this.columnsCheckedListBox.Location = new Point(24, 76);
            this.columnsCheckedListBox.Name = "columnsCheckedListBox";
            this.columnsCheckedListBox.Size = new Size(396, 214);
            this.columnsCheckedListBox.TabIndex = 0;
            // 
            // groupingWizardStep
            // 
            this.groupingWizardStep.Name = "groupingWizardStep";
            this.groupingWizardStep.Title = "Report Grouping";
            this.groupingWizardStep.Subtitle = "Check the columns the records are grouped by, if any.";
            this.groupingWizardStep.TitleFont = new Font("Verdana", 12F, FontStyle.Bold);
            this.groupingWizardStep.ForeColor = Color.White;
            this.groupingWizardStep.Controls.Add(this.groupingCheckedListBox);
            // 
            // groupingCheckedListBox
            // 
            this.groupingCheckedListBox.CheckOnClick = true;
            this.groupingCheckedListBox.ForeColor = SystemColors.ControlText;
            this.groupingCheckedListBox.Location = new Point(24, 76);
            this.groupingCheckedListBox.Name = "groupingCheckedListBox";
            this.groupingCheckedListBox.Size = new Size(396, 214);
            this.groupingCheckedListBox.TabIndex = 0;
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = DockStyle.Fill;
            this.wizardControl.HelpButtonVisible = false;
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.WizardSteps.Add(this.nameWizardStep);
            this.wizardControl.WizardSteps.Add(this.columnsWizardStep);
            this.wizardControl.WizardSteps.Add(this.groupingWizardStep);
            this.wizardControl.NextButtonClick += new WizardNextButtonClickEventHandler(this.wizardControl_NextButtonClick);
            this.wizardControl.FinishButtonClick += new EventHandler(this.wizardControl_FinishButtonClick);
            this.wizardControl.CancelButtonClick += new EventHandler(this.wizardControl_CancelButtonClick);
            // 
            // ReportWizardForm
            // 
            this.ClientSize = new Size(460, 360);
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportWizardForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Custom Report Wizard";
            this.ResumeLayout(false);
        }
    }
}
