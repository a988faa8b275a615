/*
 * Fills a tree view with the configured alerts, grouped first by scope under four top nodes and
 * then by alert description under subcategory nodes that are created when first needed. Each alert
 * becomes a row that carries its Alert object in Tag and fills the cells of either the
 * single-operation or the multi-operation column set. The constructor subscribes to AlertsChanged,
 * so every add or delete made through the controller rebuilds the tree. View must therefore be set
 * before the first change.
 */
using System;
using System.Collections.Generic;

using Infragistics.Win.UltraWinTree;

using Microsoft.Practices.ObjectBuilder;
using Renralio.Deviceshield.Alerts.Properties;

namespace Renralio.Deviceshield.Alerts
{
    public class AlertsViewPresenter
    {
        private AlertsView view;

        /// <summary>
        /// Constructor.
        /// </summary>
        [InjectionConstructor]
        public AlertsViewPresenter()
        {
            // The singleton keeps a reference to this presenter through the handler for as long as
            // the singleton lives.
            AlertsController.Instance.AlertsChanged +=
                new EventHandler(AlertsController_AlertsChanged);
        }

        public AlertsView View
        {
            set { view = value; }
        }

        public void Initialize()
        {
            // Initialize the view, just in case of a reload.
            view.EntireNetworkAlertNode.Nodes.Clear();
            // Clearing the four top nodes removes their subcategories as well, so the rebuild
            // starts from empty groups.
            view.GroupAlertNode.Nodes.Clear();
            view.UserAlertNode.Nodes.Clear();
            view.ComputerAlertNode.Nodes.Clear();

            AlertsController.Instance.Initialize();

            List<Alert> configuredAlerts = AlertsController.Instance.ConfiguredAlerts;
            UltraTreeNode categoryNode;
            UltraTreeNode alertNode;
            MultiOperationAlert moAlert;

            foreach ( Alert alert in configuredAlerts )
            {
                // Returns the description subcategory under the alert's scope node, creating it on
                // first use.
                categoryNode = GetParentNode( alert );
                alertNode = categoryNode.Nodes.Add();
                // DeleteAlerts reads this tag back to find which alerts to delete.
                alertNode.Tag = alert;

                if ( alert is MultiOperationAlert )
                {
                    moAlert = alert as MultiOperationAlert;
                    // The indexes must match the layout of the multi-operation column set: scope
                    // filter, trigger, preceding time, next-alert time, last alert.
                    alertNode.SetCellValue( view.MultiOperationColumnSet.Columns[0], moAlert.ScopeFilter );
                    alertNode.SetCellValue( view.MultiOperationColumnSet.Columns[1], moAlert.TriggerSummary );
                    alertNode.SetCellValue( view.MultiOperationColumnSet.Columns[2], moAlert.PrecedingTimeSummary );
                    alertNode.SetCellValue( view.MultiOperationColumnSet.Columns[3], moAlert.NextAlertTimeSummary );

                    // DateTime.MinValue
                    if ( alert.LastAlert == DateTime.MinValue )
                    {
                        // A null cell means the alert has never been raised.
                        alertNode.SetCellValue( view.MultiOperationColumnSet.Columns[4], null );
                    }
                    else
                    {
                        alertNode.SetCellValue( view.MultiOperationColumnSet.Columns[4], moAlert.LastAlert );
                    }
                }
                else
                {
                    // The single-operation column set has only scope filter, trigger and last
                    // alert.
                    alertNode.SetCellValue( view.SingleOperationColumnSet.Columns[0], alert.ScopeFilter );
                    alertNode.SetCellValue( view.SingleOperationColumnSet.Columns[1], alert.TriggerSummary );

                    // DateTime.MinValue
                    if ( alert.LastAlert == DateTime.MinValue )
                    {
                        alertNode.SetCellValue( view.SingleOperationColumnSet.Columns[2], null );
                    }
                    else
                    {
                        alertNode.SetCellValue( view.SingleOperationColumnSet.Columns[2], alert.LastAlert );
                    }
                }
            }
        }

        /// <summary>
        /// Handles the removal of all selected alerts.
        /// </summary>
        /// <param name="nodes"></param>
        public void DeleteAlerts( SelectedNodesCollection nodes )
        {
            // Each DeleteAlert raises AlertsChanged and rebuilds the tree, so all alerts are
            // gathered before the first delete runs.
            List<Alert> toDelete = new List<Alert>();
            foreach ( UltraTreeNode node in nodes )
            {
                // Subcategory nodes are created without a tag, so only alert rows pass this test
                // and selected category nodes are skipped.
                if ( node.Tag is Alert )
                {
                    toDelete.Add(node.Tag as Alert);
                }
            }
            foreach ( Alert alert in toDelete )
            {
                AlertsController.Instance.DeleteAlert( alert.ID );
            }
        }

        private UltraTreeNode GetParentNode( Alert alert )
        {
            // Locate the parent node.
            UltraTreeNode parentNode;
            // Any scope other than User, Group or Computer is placed under the entire-network
            // node.
            if ( alert.AlertScope == AlertScope.User )
            {
                parentNode = view.UserAlertNode;
            }
            else if ( alert.AlertScope == AlertScope.Group )
            {
                parentNode = view.GroupAlertNode;
            }
            else if ( alert.AlertScope == AlertScope.Computer )
            {
                parentNode = view.ComputerAlertNode;
            }
            else
            {
                parentNode = view.EntireNetworkAlertNode;
            }

            // Locate a subcategory within.
            string subNodeKey = parentNode.Key + alert.Description;
            if ( ! parentNode.Nodes.Exists( subNodeKey ) )
            {
                parentNode = parentNode.Nodes.Add( subNodeKey, alert.Description );
                parentNode.LeftImages.Add( Resources.alert16 );

                // The description fixes the type, and the type fixes single or multi, so every
                // alert in this subcategory shares the column set chosen here.
                if ( alert is SingleOperationAlert )
                {
                    parentNode.Nodes.Override.ColumnSet = view.SingleOperationColumnSet;
                }
                else
                {
                    parentNode.Nodes.Override.ColumnSet = view.MultiOperationColumnSet;
                }
            }
            else
            {
                parentNode = parentNode.Nodes[subNodeKey];
            }
            return parentNode;
        }

        private void AlertsController_AlertsChanged( object sender, EventArgs e )
        {
            // Each change rebuilds the whole tree from a fresh load.
            Initialize();
        }
    }
}
