using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Infragistics.Win.UltraWinTree;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The Deployment explorer: Entire Network, its groups and their computers, built by the
    /// presenter. Selecting a node publishes the computer or the groups (all of them for Entire
    /// Network) that the client operations act on.
    /// </summary>
    [SmartPart]
    public partial class DeploymentExplorerView : UserControl, IRenralioView
    {
        private WorkItem workItem;
        private DeploymentExplorerViewPresenter presenter;
        private bool refreshing;
        private readonly Thread viewThread = Thread.CurrentThread;
        private readonly SynchronizationContext viewContext;

        [InjectionConstructor]
        public DeploymentExplorerView(
             [ServiceDependency] WorkItem workItem
            )
        {
            InitializeComponent();
            this.viewContext = SynchronizationContext.Current;
            this.workItem = workItem;
            this.entireNetworkNode.LeftImages.Add(Properties.Resources.entire_network16);
            this.deploymentTree.Nodes.Add(this.entireNetworkNode);
        }

        /// <summary>
        /// The Presenter is declared as a CreateNewAttribute
        /// </summary>
        [CreateNew]
        public DeploymentExplorerViewPresenter Presenter
        {
            set
            {
                this.presenter = value;
                this.presenter.View = this;
                this.presenter.Initialize();
                this.entireNetworkNode.ExpandAll();
            }
        }

        #region Implementation of IRenralioView
        public RenralioWorkItem WorkItem
        {
            get
            {
                return this.workItem as RenralioWorkItem;
            }
        }

        /// <summary>
        /// Loads the tree again (on the thread of the view, waiting for it, so a client operation
        /// sees the new deployed count). The selection is gone, so an empty one is published.
        /// </summary>
        public void RefreshView()
        {
            // The view's thread also before the view has a handle (InvokeRequired is false then).
            if (Thread.CurrentThread != this.viewThread)
            {
                this.viewContext.Send(delegate { this.RefreshView(); }, null);
                return;
            }
            // The tree selects other nodes while it is emptied and loaded; that is not the user's
            // selection, so nothing is published until it is done.
            this.refreshing = true;
            this.presenter.Initialize();
            this.entireNetworkNode.ExpandAll();
            this.deploymentTree.SelectedNode = null;
            this.refreshing = false;
            if (this.ComputerSelectionChanged != null)
            {
                this.ComputerSelectionChanged(this, new ComputerEventArgs(new List<Computer>()));
            }
        }
        #endregion

        [EventPublication(EventTopics.ComputerSelectionChanged, PublicationScope.WorkItem)]
        public event EventHandler<ComputerEventArgs> ComputerSelectionChanged;

        [EventPublication(EventTopics.GroupSelectionChanged, PublicationScope.WorkItem)]
        public event EventHandler<GroupEventArgs> GroupSelectionChanged;

        /// <summary>
        /// The root node; its nodes are the groups, keyed by name.
        /// </summary>
        public UltraTreeNode EntireNetworkNode
        {
            get { return this.entireNetworkNode; }
        }

        /// <summary>
        /// Removes every group and computer, leaving Entire Network.
        /// </summary>
        public void Clear()
        {
            this.entireNetworkNode.Nodes.Clear();
        }

        private void deploymentTree_AfterSelect(object sender, SelectEventArgs e)
        {
            if (this.refreshing || this.deploymentTree.SelectedNodes.Count == 0)
            {
                return;
            }
            UltraTreeNode node = this.deploymentTree.SelectedNodes[0];
            if (node.Parent != null && node.Parent != this.entireNetworkNode)
            {
                List<Computer> computers = new List<Computer>();
                computers.Add(this.presenter.GetComputer(node.Parent.Key, node.Key));
                if (this.ComputerSelectionChanged != null)
                {
                    this.ComputerSelectionChanged(this, new ComputerEventArgs(computers));
                }
                return;
            }

            List<ComputerGroup> groups = new List<ComputerGroup>();
            if (node == this.entireNetworkNode)
            {
                foreach (UltraTreeNode groupNode in this.entireNetworkNode.Nodes)
                {
                    groups.Add(this.presenter.GetGroup(groupNode.Key));
                }
            }
            else
            {
                groups.Add(this.presenter.GetGroup(node.Key));
            }
            if (this.GroupSelectionChanged != null)
            {
                this.GroupSelectionChanged(this, new GroupEventArgs(groups));
            }
        }
    }
}
