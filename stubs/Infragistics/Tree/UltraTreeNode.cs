// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinTree): a node of the
// tree, a stock TreeNode known by its key, with a check state, left images and cells.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>A node of an <see cref="UltraTree"/>; its key is the TreeNode name.</summary>
    public class UltraTreeNode : TreeNode
    {
        private readonly TreeNodesCollection nodes;
        private readonly List<Image> leftImages = new List<Image>();
        private readonly Dictionary<UltraTreeNodeColumn, object> cells = new Dictionary<UltraTreeNodeColumn, object>();
        private CheckState checkedState;

        public UltraTreeNode()
            : this(null, null)
        {
        }

        public UltraTreeNode(string key, string text)
        {
            this.Name = key;
            this.Text = text;
            this.nodes = new TreeNodesCollection(base.Nodes);
            this.StateImageIndex = (int)CheckState.Unchecked;
        }

        public string Key
        {
            get { return this.Name; }
        }

        public new TreeNodesCollection Nodes
        {
            get { return this.nodes; }
        }

        public new UltraTreeNode Parent
        {
            get { return base.Parent as UltraTreeNode; }
        }

        /// <summary>Images shown left of the text; the first one is drawn.</summary>
        public List<Image> LeftImages
        {
            get { return this.leftImages; }
        }

        /// <summary>The check box state; a change raises the tree's AfterCheck.</summary>
        public CheckState CheckedState
        {
            get { return this.checkedState; }
            set
            {
                if (value == this.checkedState)
                {
                    return;
                }
                this.checkedState = value;
                this.StateImageIndex = (int)value;
                UltraTree tree = this.TreeView as UltraTree;
                if (tree != null)
                {
                    tree.OnAfterCheck(this);
                }
            }
        }

        /// <summary>Selects the node in its tree (or clears the selection).</summary>
        public bool Selected
        {
            get { return this.IsSelected; }
            set
            {
                if (this.TreeView == null)
                {
                    return;
                }
                if (value)
                {
                    this.TreeView.SelectedNode = this;
                }
                else if (this.IsSelected)
                {
                    this.TreeView.SelectedNode = null;
                }
            }
        }

        /// <summary>Scrolls the tree and expands the parents so that the node is seen.</summary>
        public void BringIntoView()
        {
            this.EnsureVisible();
        }

        /// <summary>Sets the cell of the column; the node shows its cells in column order.</summary>
        public void SetCellValue(UltraTreeNodeColumn column, object value)
        {
            this.cells[column] = value;
            StringBuilder text = new StringBuilder();
            foreach (UltraTreeNodeColumn cellColumn in column.ColumnSet.Columns)
            {
                object cell;
                if (this.cells.TryGetValue(cellColumn, out cell))
                {
                    if (text.Length > 0)
                    {
                        text.Append("  |  ");
                    }
                    text.Append(cell);
                }
            }
            this.Text = text.ToString();
        }
    }
}
