using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;

namespace Renralio.Deviceshield.Alerts
{
    /// <summary>
    /// The alerts panel of the Dashboard: a tree with one node per alert scope, under which the
    /// presenter lists the configured alerts by description. Selected alerts are deleted from the
    /// context menu or with the Delete key.
    /// </summary>
    public partial class AlertsView : UserControl
    {
        private AlertsViewPresenter presenter;
        private UltraTreeNode entireNetworkAlertNode;
        private UltraTreeNode groupAlertNode;
        private UltraTreeNode userAlertNode;
        private UltraTreeNode computerAlertNode;

        public AlertsView()
        {
            InitializeComponent();

            // The captions are also the keys; the presenter prefixes each subcategory key with them.
            this.entireNetworkAlertNode = this.alertsTree.Nodes.Add( AlertsTreeNodeText.EntireNetworkNode, AlertsTreeNodeText.EntireNetworkNode );
            this.groupAlertNode = this.alertsTree.Nodes.Add( AlertsTreeNodeText.GroupNode, AlertsTreeNodeText.GroupNode );
            this.userAlertNode = this.alertsTree.Nodes.Add( AlertsTreeNodeText.UserNode, AlertsTreeNodeText.UserNode );
            this.computerAlertNode = this.alertsTree.Nodes.Add( AlertsTreeNodeText.ComputerNode, AlertsTreeNodeText.ComputerNode );
        }

        #region Properties

        public UltraTreeNode EntireNetworkAlertNode
        {
            get { return this.entireNetworkAlertNode; }
        }

        public UltraTreeNode GroupAlertNode
        {
            get { return this.groupAlertNode; }
        }

        public UltraTreeNode UserAlertNode
        {
            get { return this.userAlertNode; }
        }

        public UltraTreeNode ComputerAlertNode
        {
            get { return this.computerAlertNode; }
        }

        /// <summary>
        /// Scope, trigger and last alert.
        /// </summary>
        public UltraTreeColumnSet SingleOperationColumnSet
        {
            get { return this.singleOperationColumnSet; }
        }

        /// <summary>
        /// Scope, trigger, history range, next alert and last alert.
        /// </summary>
        public UltraTreeColumnSet MultiOperationColumnSet
        {
            get { return this.multiOperationColumnSet; }
        }

        #endregion

        /// <summary>
        /// Reloads the alerts into the tree. The presenter is made on the first call rather than
        /// in the constructor, so the view is built without reading the database.
        /// </summary>
        public void RefreshView()
        {
            if ( this.presenter == null )
            {
                this.presenter = new AlertsViewPresenter();
                this.presenter.View = this;
                // Subscribed after the presenter, so this runs once the presenter has rebuilt the tree.
                AlertsController.Instance.AlertsChanged += new EventHandler( this.AlertsController_AlertsChanged );
            }
            this.presenter.Initialize();
            this.alertsTree.ExpandAll();
        }

        #region Event Handlers

        private void AlertsController_AlertsChanged( object sender, EventArgs e )
        {
            this.alertsTree.ExpandAll();
        }

        private void deleteMenuItem_Click( object sender, EventArgs e )
        {
            this.DeleteSelectedAlerts();
        }

        /// <summary>
        /// A right click selects the node under it, so the context menu deletes that alert.
        /// </summary>
        private void alertsTree_MouseDown( object sender, MouseEventArgs e )
        {
            UltraTreeNode node = this.alertsTree.GetNodeFromPoint( e.Location );
            if ( e.Button == MouseButtons.Right && node != null )
            {
                node.Selected = true;
            }
        }

        private void alertsTree_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Delete )
            {
                this.DeleteSelectedAlerts();
            }
        }

        #endregion

        /// <summary>
        /// Asks first; scope and description nodes in the selection are left alone by the presenter.
        /// </summary>
        private void DeleteSelectedAlerts()
        {
            if ( this.presenter == null || this.alertsTree.SelectedNodes.Count == 0 )
            {
                return;
            }
            if ( MessageBox.Show( "Delete the selected alerts?", "Delete Alerts", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
            {
                this.presenter.DeleteAlerts( this.alertsTree.SelectedNodes );
            }
        }
    }
}
