// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinTree): the node
// collections of the tree and of each node, and the selected nodes.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>The child nodes of a tree or node, found by key.</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection inner;
        private Override nodesOverride;

        internal TreeNodesCollection(TreeNodeCollection inner)
        {
            this.inner = inner;
        }

        public int Count
        {
            get { return this.inner.Count; }
        }

        /// <summary>The child with the key, or null.</summary>
        public UltraTreeNode this[string key]
        {
            get { return (UltraTreeNode)this.inner[key]; }
        }

        /// <summary>Settings of these nodes, such as the column set of their cells.</summary>
        public Override Override
        {
            get
            {
                if (this.nodesOverride == null)
                {
                    this.nodesOverride = new Override();
                }
                return this.nodesOverride;
            }
        }

        /// <summary>Adds a new node without key or text.</summary>
        public UltraTreeNode Add()
        {
            UltraTreeNode node = new UltraTreeNode();
            this.Add(node);
            return node;
        }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            this.Add(node);
            return node;
        }

        public void Add(UltraTreeNode node)
        {
            this.inner.Add(node);
            UltraTree tree = node.TreeView as UltraTree;
            if (tree != null)
            {
                tree.ApplyImages(node);
            }
        }

        public void Clear()
        {
            this.inner.Clear();
        }

        public bool Exists(string key)
        {
            return this.inner.ContainsKey(key);
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            foreach (TreeNode node in this.inner)
            {
                yield return (UltraTreeNode)node;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>The selected nodes of a tree.</summary>
    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();

        internal SelectedNodesCollection(UltraTreeNode selected)
        {
            if (selected != null)
            {
                this.nodes.Add(selected);
            }
        }

        public int Count
        {
            get { return this.nodes.Count; }
        }

        public UltraTreeNode this[int index]
        {
            get { return this.nodes[index]; }
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return this.nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.nodes.GetEnumerator();
        }
    }
}
