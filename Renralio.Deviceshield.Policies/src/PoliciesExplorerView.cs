/*
 * Shows the policies as a sorted tree and publishes the key of the selected node to its work item
 * whenever the selection changes. The injected presenter is handed this view and initialized as
 * soon as it is assigned; RefreshView later repeats that initialization. When a policy is added
 * anywhere, the shared data-access broker calls back here to scroll to the new node and select it.
 * The context menu opens a modal dialog for a new policy and sends deletion to the policies
 * controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;

using Infragistics.Win.UltraWinTree;

using Renralio.Cab.Interface;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Policies
{
    [SmartPart]
    public partial class PoliciesExplorerView : UserControl, IRenralioView
    {
        private WorkItem workItem;
        private PoliciesExplorerViewPresenter presenter;

        [InjectionConstructor]
        public PoliciesExplorerView(
             [ServiceDependency] WorkItem workItem
            )
        {
            InitializeComponent();
            this.workItem = workItem;
            // The broker is a singleton, so a policy added from any view raises PolicyAddedHandler
            // here until the view is disposed.
            DataAccessEventBroker.Instance.PolicyAdded += new EventHandler<StringEventArgs>(this.PolicyAddedHandler);
            // Removal works with a fresh delegate because delegates with the same target and
            // method compare equal, so the subscription ends when the control is disposed.
            this.Disposed += delegate { DataAccessEventBroker.Instance.PolicyAdded -= new EventHandler<StringEventArgs>(this.PolicyAddedHandler); };
            Paint += new PaintEventHandler(PoliciesExplorerView_Paint);
        }

        private void PoliciesExplorerView_Paint(object sender, PaintEventArgs e)
        {
            Image image = Properties.Resources.ghosted_policy_icon;
            // Anchors the watermark at the bottom-right corner; at the designed 222×275 size, a
            // 48×48 image would be drawn at (174, 227).
            e.Graphics.DrawImage(image, Width - image.Width, Height - image.Height);
        }

        /// <summary>
        /// The Presenter is declared as a CreateNewAttribute
        /// </summary>
        [CreateNew]
        public PoliciesExplorerViewPresenter Presenter
        {
            // View must be set before Initialize so that the presenter can call back into this
            // view while it initializes.
            set
            {
                this.presenter = value;
                this.presenter.View = this;
                this.presenter.Initialize();
            }
        }

        public void RefreshView()
        {
            this.Refresh();
            // Repeats the same presenter initialization that the Presenter setter runs, after
            // repainting.
            this.presenter.Initialize();
        }

        #region Implementation of IRenralioView
        public RenralioWorkItem WorkItem
        {
            get
            {
                return this.workItem as RenralioWorkItem;
            }
        }
        #endregion

        [EventPublication("event://PoliciesExplorerView/PolicySelectionChanged", PublicationScope.WorkItem)]
        public event EventHandler<DataEventArgs<string>> PolicySelectionChanged;

        public UltraTreeNode FindPolicy(string policyName)
        {
            return policiesTree.GetNodeByKey(policyName);
        }

        public UltraTreeNode AddPolicy(string policyName, Image image)
        {
            // The policy name is both key and text, so FindPolicy and PolicyAddedHandler locate
            // nodes by that name.
            UltraTreeNode node = new UltraTreeNode(policyName, policyName);
            node.LeftImages.Add(image);
            policiesTree.Nodes.Add(node);
            return node;
        }

        public void DeleteSelectedPolicy()
        {
            if (policiesTree.SelectedNodes.Count > 0)
            {
                foreach (UltraTreeNode node in policiesTree.SelectedNodes)
                {
                    presenter.DeletePolicy(node);
                }
            }
            // Selecting the node keyed by the Everyone policy name relies on that node being
            // present once the view has been refreshed.
            RefreshView();
            policiesTree.Nodes[EveryonePolicy.Instance.Name].Selected = true;
        }

        public void SelectEveryoneNode()
        {
            policiesTree.Nodes[EveryonePolicy.Instance.Name].Selected = true;
        }

        private void OnPolicySelectionChanged()
        {
            // Publishes only the first selected node's key; nothing is raised when nothing is
            // selected or nobody subscribes.
            if (policiesTree.SelectedNodes.Count > 0 && this.PolicySelectionChanged != null)
            {
                PolicySelectionChanged(this, new DataEventArgs<string>(policiesTree.SelectedNodes[0].Key));
            }
        }

        private void policiesTree_AfterSelect(object sender, SelectEventArgs e)
        {
            this.OnPolicySelectionChanged();
        }

        public void PolicyAddedHandler(object sender, StringEventArgs e)
        {
            // Refresh only repaints the control, so the lookup finds a node only if it was already
            // added to the tree; if it is absent, the selection stays as it was.
            this.Refresh();
            Infragistics.Win.UltraWinTree.UltraTreeNode node = policiesTree.GetNodeByKey(e.StringValue);
            if (null != node)
            {
                node.BringIntoView();
                node.Selected = true;
            }
        }

        private void newPolicyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (NewPolicyForm newPolicyForm = new NewPolicyForm(this.WorkItem))
            {
                newPolicyForm.ShowDialog();
            }
        }

        /// <summary>
        /// Deletion goes through the work item's controller rather than calling
        /// DeleteSelectedPolicy directly.
        /// </summary>
        private void deletePolicyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (this.WorkItem.Controller as PoliciesWorkItemController).DeletePolicy();
        }
    }
}
