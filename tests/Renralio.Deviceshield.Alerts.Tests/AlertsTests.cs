/*
 * Exercises the alert library against the ALERT table. Alerts are stored through the wizard
 * presenter or the controller singleton, read back through ConfiguredAlerts, shown in the alerts
 * tree view and deleted from it. Theories pin down the rules for each type: unit conversion of
 * comparison values, which types count as multi-operation, and the column, filter and comparison
 * each type checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Infragistics.Win.UltraWinTree;
using Renralio.Deviceshield.Data;
using Xunit;

namespace Renralio.Deviceshield.Alerts.Tests
{
    /// <summary>
    /// The alerts library against the database stand-in; each test starts and ends with an empty
    /// ALERT table.
    /// </summary>
    public class AlertsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test and Dispose
        /// runs after it.
        /// </summary>
        public AlertsTests()
        {
            ClearAlerts();
        }

        public void Dispose()
        {
            ClearAlerts();
        }

        private static void ClearAlerts()
        {
            using (SqlConnection conn = DeviceshieldConnection.Instance.CreateOpenConnection())
            {
                // Deletes every row, whatever its type or scope. The using block closes the
                // connection even if the command fails.
                new SqlCommand("DELETE FROM ALERT", conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void AlertAddedThroughTheWizardIsReadBackWithItsSummaries()
        {
            AlertsWizardPresenter wizard = new AlertsWizardPresenter();
            // A count type ignores its units, so 25 KB stays a comparison value of 25. The 120
            // preceding minutes read back as 2 hours, and the 30 minutes until the next alert read
            // back as 30 minutes.
            wizard.AddAlert(AlertType.NumUpExceeded, AlertScope.User, "jdoe",
                            wizard.GetComparisonValue(AlertType.NumUpExceeded, "", 25, "KB"), 120, 30);
            wizard.AddAlert(AlertType.FileSizeDownExceeded, AlertScope.Computer, "FINANCE37",
                            wizard.GetComparisonValue(AlertType.FileSizeDownExceeded, "", 5, "MB"), 0, 0);

            List<Alert> alerts = AlertsController.Instance.ConfiguredAlerts;

            // Assert.IsType requires the exact class, so a count type must read back as a
            // MultiOperationAlert.
            MultiOperationAlert multi = Assert.IsType<MultiOperationAlert>(alerts.Single(a => a.AlertType == AlertType.NumUpExceeded));
            Assert.Equal("User: jdoe", multi.ScopeSummary);
            Assert.Equal("25 operations", multi.TriggerSummary);
            Assert.Equal("2 hours", multi.PrecedingTimeSummary);
            Assert.Equal("30 minutes", multi.NextAlertTimeSummary);
            Assert.Equal(ColumnOperator.Count, multi.ColumnOperator);
            // An alert that has never fired has a null last-alert column and reads back as
            // DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, multi.LastAlert);

            SingleOperationAlert single = Assert.IsType<SingleOperationAlert>(alerts.Single(a => a.AlertType == AlertType.FileSizeDownExceeded));
            Assert.Equal("Computer: FINANCE37", single.ScopeSummary);
            Assert.Equal("5 MB", single.TriggerSummary);
        }

        [Fact]
        public void DeletingTheSelectedAlertThroughThePresenterRemovesIt()
        {
            AlertsController.Instance.AddAlert(AlertType.NumBlockedExceeded, AlertScope.User, "jdoe", "3", 60, 60);
            AlertsController.Instance.AddAlert(AlertType.FileNameMatch, AlertScope.User, "jdoe", "secret.doc", 0, 0);
            AlertsView view = new AlertsView();
            AlertsViewPresenter presenter = new AlertsViewPresenter();
            presenter.View = view;
            presenter.Initialize();
            // Category nodes are keyed by the scope node's text plus the alert description, so the
            // same category can exist under each scope.
            string blockedKey = AlertsTreeNodeText.UserNode + AlertDescriptions.numBlockedExceeded;
            UltraTreeNode alertNode = view.UserAlertNode.Nodes[blockedKey].Nodes.First();
            alertNode.Selected = true;

            // Only the selected alert node is passed, so the other alert, which sits under a
            // different category, must survive.
            presenter.DeleteAlerts(((UltraTree)alertNode.TreeView).SelectedNodes);

            Alert left = Assert.Single(AlertsController.Instance.ConfiguredAlerts);
            Assert.Equal(AlertType.FileNameMatch, left.AlertType);
            // Removing the last alert of a category also removes its category node.
            Assert.False(view.UserAlertNode.Nodes.Exists(blockedKey));
        }

        [Fact]
        public void RefreshViewFillsTheTreeUnderTheScopeNodes()
        {
            AlertsController.Instance.AddAlert(AlertType.FileExtMatch, AlertScope.Group, "Sales", "exe;zip", 0, 0);
            AlertsController.Instance.AddAlert(AlertType.AmountUpExceeded, AlertScope.EntireNetwork, "", "1073741824", 1440, 60);
            AlertsView view = new AlertsView();

            // The view fills itself from the stored alerts without a presenter.
            view.RefreshView();

            UltraTreeNode extNode = view.GroupAlertNode.Nodes[AlertsTreeNodeText.GroupNode + AlertDescriptions.fileExtMatch];
            // Keys carry the scope prefix, but the node text shows only the description. Each
            // alert node holds its Alert in Tag.
            Assert.Equal(AlertDescriptions.fileExtMatch, extNode.Text);
            Assert.Same(view.SingleOperationColumnSet, extNode.Nodes.Override.ColumnSet);
            Assert.Equal("Sales", ((Alert)extNode.Nodes.First().Tag).ScopeFilter);
            UltraTreeNode amountNode = view.EntireNetworkAlertNode.Nodes[AlertsTreeNodeText.EntireNetworkNode + AlertDescriptions.amountUpExceeded];
            Assert.Same(view.MultiOperationColumnSet, amountNode.Nodes.Override.ColumnSet);
            // 1073741824 is 1024 cubed bytes, so the summary shows 1 GB.
            Assert.Equal("1 GB", ((Alert)amountNode.Nodes.First().Tag).TriggerSummary);
            // No alert has User or Computer scope, so those scope nodes stay empty.
            Assert.Equal(0, view.UserAlertNode.Nodes.Count + view.ComputerAlertNode.Nodes.Count);
        }

        [Theory]
        [InlineData(AlertType.FileSizeUpExceeded, 5, "KB", "5120")]
        [InlineData(AlertType.AmountDownExceeded, 5, "MB", "5242880")]
        [InlineData(AlertType.FileSizeDownExceeded, 2, "GB", "2147483648")]
        [InlineData(AlertType.NumUpExceeded, 5, "MB", "5")]
        public void GetComparisonValueTurnsSizeUnitsIntoBytes(AlertType alertType, int value, string units, string expected)
        {
            // KB, MB and GB multiply by 1024, 1024 squared and 1024 cubed, so 5 KB gives 5120 and
            // 2 GB gives 2147483648. That last value is one more than int.MaxValue, so its row
            // passes only if the product does not overflow a 32-bit int. Count types keep the
            // number as given.
            Assert.Equal(expected, new AlertsWizardPresenter().GetComparisonValue(alertType, "", value, units));
        }

        [Theory]
        [InlineData(AlertType.FileNameMatch, false)]
        [InlineData(AlertType.FileExtMatch, false)]
        [InlineData(AlertType.FileSizeDownExceeded, false)]
        [InlineData(AlertType.FileSizeUpExceeded, false)]
        [InlineData(AlertType.AmountUpExceeded, true)]
        [InlineData(AlertType.NumAllowedExceeded, true)]
        public void OnlyTheSingleFileTypesAreSingleOperation(AlertType alertType, bool multi)
        {
            // Only the name, extension and file-size types are single-operation. Amount and count
            // types are multi-operation.
            Assert.Equal(multi, AlertsController.Instance.IsMultiOperationAlert(alertType));
        }

        [Theory]
        [InlineData(AlertType.AmountDownExceeded, "_SIZE", AlertFilter.Downloaded, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        [InlineData(AlertType.AmountUpExceeded, "_SIZE", AlertFilter.Uploaded, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        [InlineData(AlertType.FileSizeDownExceeded, "_SIZE", AlertFilter.Downloaded, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        [InlineData(AlertType.FileSizeUpExceeded, "_SIZE", AlertFilter.Uploaded, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        [InlineData(AlertType.FileExtMatch, "_FILEEXT", AlertFilter.None, ComparisonValueType.String, ComparisonOperator.Equal)]
        [InlineData(AlertType.FileNameMatch, "_FILE", AlertFilter.None, ComparisonValueType.String, ComparisonOperator.Equal)]
        [InlineData(AlertType.NumAllowedExceeded, "*", AlertFilter.Allowed, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        [InlineData(AlertType.NumBlockedExceeded, "*", AlertFilter.Blocked, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        [InlineData(AlertType.NumDownExceeded, "*", AlertFilter.Downloaded, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        [InlineData(AlertType.NumUpExceeded, "*", AlertFilter.Uploaded, ComparisonValueType.Integer, ComparisonOperator.GreaterThan)]
        public void EachAlertTypeChecksItsColumnFilterAndComparison(AlertType alertType, string column, AlertFilter filter, ComparisonValueType valueType, ComparisonOperator op)
        {
            // The column, filter and comparison follow from the alert type alone, even though
            // every row builds a SingleOperationAlert.
            Alert alert = new SingleOperationAlert(1, AlertScope.EntireNetwork, "", alertType, "1", DateTime.MinValue);

            Assert.Equal(column, alert.Column);
            Assert.Equal(filter, alert.AlertFilter);
            Assert.Equal(valueType, alert.ComparisonValueType);
            Assert.Equal(op, alert.ComparisonOperator);
        }

        [Fact]
        public void GetAlertTypeRefusesUnknownText()
        {
            // Assert.Throws matches the exact type, so GetAlertType must throw a plain Exception,
            // not a subclass, for text that matches no alert type.
            Assert.Throws<Exception>(() => AlertsController.Instance.GetAlertType("Total number of copied files"));
        }
    }
}
