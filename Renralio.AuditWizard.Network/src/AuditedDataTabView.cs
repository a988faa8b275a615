using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;

namespace Renralio.AuditWizard.Network
{
    /// <summary>
    /// The tab that lists the audited data of the node selected in the network tree: the node
    /// and every item below it.
    /// </summary>
    [SmartPart]
    public partial class AuditedDataTabView : UserControl, IRenralioView
    {
        private WorkItem workItem;

        [InjectionConstructor]
        public AuditedDataTabView([ServiceDependency] WorkItem workItem)
        {
            InitializeComponent();
            this.workItem = workItem;
        }

        #region Implementation of IRenralioView

        public RenralioWorkItem WorkItem
        {
            get { return this.workItem as RenralioWorkItem; }
        }

        public void RefreshView()
        {
            this.Refresh();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the header and the list.
        /// </summary>
        public void Clear()
        {
            this.headerLabel.Text = string.Empty;
            this.itemsListView.Items.Clear();
        }

        /// <summary>
        /// Heads the tab with the node and lists it, then the items below it, each indented under
        /// its parent, with the number of items directly below each.
        /// </summary>
        public void Display(UltraTreeNode node, TreeSelectionEventArgs.ITEMTYPE itemType)
        {
            this.headerLabel.Text = node.Text;
            this.itemsListView.BeginUpdate();
            this.AddItem(node, 0);
            this.itemsListView.EndUpdate();
        }

        private void AddItem(UltraTreeNode node, int level)
        {
            ListViewItem item = this.itemsListView.Items.Add(new string(' ', 4 * level) + node.Text);
            item.SubItems.Add(node.Nodes.Count.ToString());
            foreach (UltraTreeNode child in node.Nodes)
            {
                this.AddItem(child, level + 1);
            }
        }

        #endregion
    }
}
