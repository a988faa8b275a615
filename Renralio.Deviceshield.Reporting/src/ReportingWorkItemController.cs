#region Using Directives

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Reporting.Properties;
using Microsoft.Practices.ObjectBuilder;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using System.Collections.Generic;
#endregion

namespace Renralio.Deviceshield.Reporting
{
    /// <summary>
    /// Drives the reporting tabs. Each Show method prepares a grid or chart view for the chosen
    /// date range and then places it in the tab container with SetTabView.
    /// </summary>
    public class ReportingWorkItemController : RenralioWorkItemController
    {

        #region Constuctor

        [InjectionConstructor]
        public ReportingWorkItemController([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {

        }
        #endregion // Constructor


        #region Public Methods

        /// <summary>
        /// Base activation runs first; the explorer, tab view and toolbars are then refreshed so
        /// they match this work item once it is active.
        /// </summary>
        public override void ActivateWorkItem()
        {
            base.ActivateWorkItem();
            RenralioWorkItem workItem = this.WorkItem;

            workItem.ExplorerView.RefreshView();
            workItem.TabView.RefreshView();
            workItem.ToolbarsController.UpdateTools();
        }


        #region Detailed Report

        public void ShowDetailedReport(DateTime start, DateTime end)
        {
            // One grid view is stored under a single settings key, so detailed, custom and
            // filtered reports all reuse and reconfigure the same instance.
            GridReportingTabView reportingTabView =
                    (GridReportingTabView)WorkItem.Items[Settings.Default.GridReportingTabView];

            // Initialize the report
            // NOTE: this does not call show, that must happen after the view is set in the container
            reportingTabView.CreateReport(start, end);

            SetTabView(reportingTabView);
        }

        #endregion

        #region Custom Report

        public void ShowCustomReport(DateTime start, DateTime end, string reportName)
        {
            ReportingDataAccess reportingDataAccess = new ReportingDataAccess();
            // Saved columns and groupings for reportName are read again on every call.
            List<string> columns = reportingDataAccess.GetReportColumns(reportName);
            List<string> groups = reportingDataAccess.GetReportGrouping(reportName);
          
            GridReportingTabView reportingTabView =
                    (GridReportingTabView)WorkItem.Items[Settings.Default.GridReportingTabView];

            // Initialize the report
            reportingTabView.CreateReport(start, end);
            // Columns and groupings are applied only after CreateReport has built the report.
            reportingTabView.ShowColumns(columns);
            reportingTabView.GroupColumns(groups);

            SetTabView(reportingTabView);
        }
        #endregion

        public void FilterGridColumn(string columnName, string columnValue)
        {
            GridReportingTabView reportingTabView =
                    (GridReportingTabView)WorkItem.Items[Settings.Default.GridReportingTabView];

            // The filter works on the report already held by the shared grid view; no new data is
            // loaded here.
            reportingTabView.FilterColumn(columnName, columnValue);

            SetTabView(reportingTabView);
        }

        #region User Report
        public void ShowUserReport(DateTime start, DateTime end, string user)
        {
            // A null or empty selection only warns and returns, leaving the current tab unchanged.
            if (user == null || user == string.Empty)
            {
                MessageBox.Show("You must first select a user from the list", "Invalid User", 
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The chart view is the work item's main tab view; the current tab view may be the grid.
            ChartReportingTabView chartReportingTabView = WorkItem.Items["MainTabView"] as ChartReportingTabView;

            // Initialize the report
            // NOTE: this does not call show, that must happen after the view is set in the container
            chartReportingTabView.CreateUserReports(start, end, user);

            SetTabView(chartReportingTabView);
        }

        #endregion 

        #region Computer Report
        public void ShowComputerReport(DateTime start, DateTime end, string computer)
        {
            if (computer == null || computer == string.Empty)
            {
                MessageBox.Show("You must first select a computer from the list", "Invalid Computer", 
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ChartReportingTabView chartReportingTabView = WorkItem.Items["MainTabView"] as ChartReportingTabView;

            // Initialize the report
            // NOTE: this does not call show, that must happen after the view is set in the container
            chartReportingTabView.CreateComputerReports(start, end, computer);

            SetTabView(chartReportingTabView);
        }

        #endregion

        #region All Report
        public void ShowAllReport(DateTime start, DateTime end)
        {
            ChartReportingTabView chartReportingTabView = WorkItem.Items["MainTabView"] as ChartReportingTabView;

            // Initialize the report
            // NOTE: this does not call show, that must happen after the view is set in the container
            chartReportingTabView.CreateAllReports(start, end);

            SetTabView(chartReportingTabView);
        }

        #endregion
        #endregion // Public Methods




    }
}
