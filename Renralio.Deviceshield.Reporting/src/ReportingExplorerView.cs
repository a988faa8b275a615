using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WizardBase;
using Renralio.Deviceshield.Data;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Renralio.Deviceshield.Reporting
{
    /// <summary>
    /// The explorer bar class for reporting.  This class contains all the
    /// controls for searching the database for reporting information.
    /// </summary>
    [SmartPart]
    public partial class ReportingExplorerView : UserControl, IRenralioView
    {
        private RenralioWorkItem workItem;
        private DateTime minDate = new DateTime(2000, 1, 1);

        /// <summary>
        /// Constructor for ReportingExplorerView.  This constructor
        /// will initialize the view and retrieve the current minimum
        /// date from the log tables (to use as the minimum date in the
        /// re-write reports).  It will call the Initialize method to update
        /// all the controls that contain a list or drop-down.
        /// </summary>
        /// <param name="workItem">The work item containing the parent module (should be the ReportingModule class)</param>
        [InjectionConstructor]
        public ReportingExplorerView([ServiceDependency]WorkItem workItem)
        {            
            // This call is required by the win designer.
            InitializeComponent();
            // If the injected work item is not a RenralioWorkItem this is null, and RefreshView
            // and generateButton_Click both dereference it.
            this.workItem = workItem as RenralioWorkItem;

            // Get the minimum date from the database to use in the rewrite reports.
            ReportingDataAccess accessor = new ReportingDataAccess();
            // Replaces the 2000-01-01 default; this becomes the start of every "All Dates" report.
            minDate = accessor.GetMinDate();

            // Initialize any controls with database data.
            Initialize();
        }

       /// <summary>
       /// Refresh the control with any database objects that have changed
       /// (such as users).
       /// </summary>
        public void RefreshView()
        {
            Refresh();
            Initialize();

            // Toolbar state is updated after the lists are reloaded so it reflects the current
            // data.
            workItem.ToolbarsController.UpdateTools();
        }

        /// <summary>
        /// Get the work item containing this view (from the CAB).
        /// </summary>
        public RenralioWorkItem WorkItem
        {
            get   { return workItem; }
        }

        // Initialize all the database-populated controls.
        private void Initialize()
        {
            ReportingDataAccess accessor = new ReportingDataAccess();

            // Get a list of all the users (used in the user list).
            List<string> users = accessor.GetUsers();

            // Get a list of all the computers (used in the computer list).
            List<string> assets = accessor.GetComputers();

            // Get a list of all the custom reports (used in the custom report list).
            List<string> customReports = accessor.GetCustomReports();
           
            // Add the range items to the list.
            usersComboBox.Items.Clear();
            // Clearing first keeps repeated calls from duplicating entries.
            computerComboBox.Items.Clear();
            customComboBox.Items.Clear();
            customComboBox.Items.Add(MiscStrings.CreateReportOption);

            // Add the database items to each of the lists.
            usersComboBox.Items.AddRange(users.ToArray());
            computerComboBox.Items.AddRange(assets.ToArray());
            customComboBox.Items.AddRange(customReports.ToArray());
        }

        // Called when the generate report button is clicked
        // (off of the new report screen).
        private void generateButton_Click(object sender, EventArgs e)
        {
            // Get the controller class out of the workitem.
            ReportingWorkItemController controller = (ReportingWorkItemController)workItem.Controller;

            // Handle the simple/summary graphical reports.
            if (graphicalRadioButton.Checked)
            {
                // The scope buttons share one container, so exactly one is checked; Entire Network
                // is checked by default.
                if (networkRadioButton.Checked)
                {
                    controller.ShowAllReport(GetStartDate(), GetEndDate());
                }
                else if (userRadioButton.Checked)
                {
                    controller.ShowUserReport(GetStartDate(), GetEndDate(), usersComboBox.Text);
                }
                else if (computerRadioButton.Checked)
                {
                    controller.ShowComputerReport(GetStartDate(), GetEndDate(), computerComboBox.Text);
                }
            }
            // Handle the detailed/data grid reports.
            else if (detailedRadioButton.Checked)
            {
                controller.ShowDetailedReport(GetStartDate(), GetEndDate());
                
                // If a user or computer has been specified, filter based on that user/computer.
                if (userRadioButton.Checked)
                {
                    // The filter acts on the grid ShowDetailedReport has just shown, so it must
                    // come after that call.
                    controller.FilterGridColumn("_USER", usersComboBox.Text);
                }
                else if (computerRadioButton.Checked)
                {
                    controller.FilterGridColumn("_ASSET", computerComboBox.Text);
                }
            }
            // Handle the custom reports (already built in a file somewhere...just needs to be displayed).
            else if (customRadioButton.Checked)
            {
                // A custom report is shown only when a name is entered or selected; otherwise
                // nothing is generated.
                if (customComboBox.Text != null && customComboBox.Text != "")
                {
                    controller.ShowCustomReport(GetStartDate(), GetEndDate(), customComboBox.Text);

                    // If a user or computer has been specified, filter based on that user/computer.
                    if (userRadioButton.Checked)
                    {
                        controller.FilterGridColumn("_USER", usersComboBox.Text);
                    }
                    else if (computerRadioButton.Checked)
                    {
                        controller.FilterGridColumn("_ASSET", computerComboBox.Text);
                    }
                }
                else
                {
                    MessageBox.Show("Please select a valid custom report", "Invalid Custom Report");
                }
            }

            // Runs on every branch, including after the invalid custom report message.
            workItem.ToolbarsController.UpdateTools();
        }

        // Get the start point of the report based on the dates specified.
        private DateTime GetStartDate()
        {
            // All Dates wins over Today, which wins over the range. Today at 14:30 gives 00:00 to
            // 14:30, since GetEndDate returns the current time.
            if (allRadioButton.Checked)
                return minDate;
            else if (todayRadioButton.Checked)
                return DateTime.Now.Date;

            return dateRangeControl.StartDate;
        }

        // Get the end point fo the report based on the dates specified.
        private DateTime GetEndDate()
        {
            // Both All Dates and Today end at the current moment, not at midnight.
            if (allRadioButton.Checked)
                return DateTime.Now;
            else if (todayRadioButton.Checked)
                return DateTime.Now;
            
            return dateRangeControl.EndDate;
        }

        // Called when the date range radio button has been checked (so we can enable the controls).
        private void rangeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The range picker starts disabled in the designer and is editable only while Date
            // Range is chosen.
            dateRangeControl.Enabled = rangeRadioButton.Checked;
        }

        // Called when the user radio button has been checked (so we can enable the controls).
        private void userRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Initialize reloads all three lists, not only the user list, each time this button is
            // selected.
            if (userRadioButton.Checked)
            {
                // re-populate the user list (whenever this radio button gets selected).
                Initialize();

                usersComboBox.Enabled = true;
            }
            else
                usersComboBox.Enabled = false;
        }

        // Called when the computer radio button has been checked (so we can enable the controls).
        private void computerRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (computerRadioButton.Checked)
            {
                // re-populate the computer list (whenever this radio button gets selected).
                Initialize();
                computerComboBox.Enabled = true;
            }  
            else
                computerComboBox.Enabled = false;
        }

        // Called when the custom report radio button has been checked (so we can enable the controls).
        private void customRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (customRadioButton.Checked)
            {
                // re-populate the custom report list (whenever this radio button gets selected).
                Initialize();
                customComboBox.Enabled = true;
            }    
            else                
                customComboBox.Enabled = false;
        }

        // Called before one of the explorer bar categories is collapsed (if
        // trying to collapse the generate report group, cancel the operation).
        private void reportingExplorerBar_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            // Matched by header text, so this string must stay equal to the group's Text set in
            // the designer, or the group becomes collapsible.
            if (e.Group.Text == "Generate Report")
                e.Cancel = true;
        }

        // The custom report combo box has changed...check to see if the
        // user is trying to create a new report.
        private void customComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Must match the entry added in Initialize exactly; the list is sorted, so this entry
            // is found by text, not by index.
            if (customComboBox.Text == MiscStrings.CreateReportOption)
            {
                using (ReportWizardForm wizard = new ReportWizardForm())
                {
                    // ShowDialog blocks until the wizard closes, so the list is rebuilt only after any
                    // new report has been saved.
                    wizard.ShowDialog();

                    // Re-populate the list and select the new report.
                    Initialize();
                    if (wizard.ReportName != null && wizard.ReportName != "")
                        customComboBox.Text = wizard.ReportName;
                }
            }
        }
    }
}
