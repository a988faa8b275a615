// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinTree): the override
// settings, column sets, event arguments and enumerations of the tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>Settings of a tree or of a collection of nodes.</summary>
    public class Override
    {
        /// <summary>CheckBox shows a tri-state check box before each node.</summary>
        public NodeStyle NodeStyle { get; set; }

        public DefaultableBoolean ReserveCheckBoxSpace { get; set; }

        /// <summary>Ascending sorts the nodes by text.</summary>
        public SortType Sort { get; set; }

        /// <summary>The columns of the cells of the nodes.</summary>
        public UltraTreeColumnSet ColumnSet { get; set; }
    }

    /// <summary>The columns of the cells that nodes show.</summary>
    public class UltraTreeColumnSet
    {
        public UltraTreeColumnSet()
        {
            this.Columns = new UltraTreeNodeColumnsCollection(this);
        }

        /// <summary>The columns in the order their cells are shown.</summary>
        public UltraTreeNodeColumnsCollection Columns { get; private set; }
    }

    /// <summary>The columns of a column set.</summary>
    public class UltraTreeNodeColumnsCollection : IEnumerable<UltraTreeNodeColumn>
    {
        private readonly List<UltraTreeNodeColumn> columns = new List<UltraTreeNodeColumn>();
        private readonly UltraTreeColumnSet columnSet;

        internal UltraTreeNodeColumnsCollection(UltraTreeColumnSet columnSet)
        {
            this.columnSet = columnSet;
        }

        public UltraTreeNodeColumn this[int index]
        {
            get { return this.columns[index]; }
        }

        /// <summary>Adds a column after the others.</summary>
        public UltraTreeNodeColumn Add(string key)
        {
            UltraTreeNodeColumn column = new UltraTreeNodeColumn(this.columnSet);
            this.columns.Add(column);
            return column;
        }

        public IEnumerator<UltraTreeNodeColumn> GetEnumerator()
        {
            return this.columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.columns.GetEnumerator();
        }
    }

    /// <summary>A column of a column set.</summary>
    public class UltraTreeNodeColumn
    {
        internal UltraTreeNodeColumn(UltraTreeColumnSet columnSet)
        {
            this.ColumnSet = columnSet;
        }

        public UltraTreeColumnSet ColumnSet { get; private set; }
    }

    /// <summary>Data of the AfterCheck event.</summary>
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node)
        {
            this.TreeNode = node;
        }

        /// <summary>The node whose state changed.</summary>
        public UltraTreeNode TreeNode { get; private set; }
    }

    /// <summary>Data of the AfterSelect event; the tree's SelectedNodes holds the selection.</summary>
    public class SelectEventArgs : EventArgs
    {
    }

    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    /// <summary>How nodes are drawn.</summary>
    public enum NodeStyle
    {
        Default,
        CheckBox
    }

    /// <summary>Order of the nodes.</summary>
    public enum SortType
    {
        Default,
        Ascending
    }
}
