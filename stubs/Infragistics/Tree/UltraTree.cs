// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinTree): the tree
// control, built on the stock TreeView, with keyed nodes, tri-state check boxes drawn as state
// images, node images and cells.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>A tree of <see cref="UltraTreeNode"/>s.</summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        private const int CheckBoxWidth = 16;
        private readonly TreeNodesCollection nodes;
        private Infragistics.Win.Appearance appearance;
        private Override treeOverride = new Override();
        private Color imageTransparentColor = Color.Transparent;

        public UltraTree()
        {
            this.nodes = new TreeNodesCollection(base.Nodes);
            this.ImageList = new ImageList();
            this.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            // Nodes without an image show this blank one.
            this.ImageList.Images.Add(string.Empty, new Bitmap(16, 16));
        }

        /// <summary>Raised after a node's <see cref="UltraTreeNode.CheckedState"/> changed.</summary>
        public new event AfterNodeChangedEventHandler AfterCheck;

        /// <summary>Raised after the selection changed.</summary>
        public new event AfterNodeSelectEventHandler AfterSelect;

        /// <summary>The root nodes.</summary>
        public new TreeNodesCollection Nodes
        {
            get { return this.nodes; }
        }

        /// <summary>The selected nodes (the tree selects one node at a time).</summary>
        public SelectedNodesCollection SelectedNodes
        {
            get { return new SelectedNodesCollection(this.SelectedNode as UltraTreeNode); }
        }

        /// <summary>Colours of the tree; a transparent back colour keeps the window colour.</summary>
        public Infragistics.Win.Appearance Appearance
        {
            get
            {
                if (this.appearance == null)
                {
                    this.Appearance = new Infragistics.Win.Appearance();
                }
                return this.appearance;
            }
            set
            {
                this.appearance = value;
                value.Changed += delegate { this.ApplyAppearance(); };
                this.ApplyAppearance();
            }
        }

        /// <summary>Node style, sorting and column set of the whole tree.</summary>
        public Override Override
        {
            get { return this.treeOverride; }
            set
            {
                this.treeOverride = value;
                this.ApplyOverride();
            }
        }

        /// <summary>Colour of the node images taken as transparent.</summary>
        public Color ImageTransparentColor
        {
            get { return this.imageTransparentColor; }
            set
            {
                this.imageTransparentColor = value;
                this.ImageList.TransparentColor = value;
            }
        }

        /// <summary>Colour of the lines between the nodes.</summary>
        public Color NodeConnectorColor
        {
            get { return this.LineColor; }
            set { this.LineColor = value; }
        }

        public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }

        /// <summary>The node with the key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return FindByKey(this.nodes, key);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.ApplyOverride();
        }

        /// <summary>Shows the first left image of the node and of its children.</summary>
        internal void ApplyImages(UltraTreeNode node)
        {
            if (node.LeftImages.Count > 0)
            {
                string key = "image" + this.ImageList.Images.Count;
                this.ImageList.Images.Add(key, node.LeftImages[0]);
                node.ImageKey = key;
                node.SelectedImageKey = key;
            }
            foreach (UltraTreeNode child in node.Nodes)
            {
                this.ApplyImages(child);
            }
        }

        internal void OnAfterCheck(UltraTreeNode node)
        {
            AfterNodeChangedEventHandler handler = this.AfterCheck;
            if (handler != null)
            {
                handler(this, new NodeEventArgs(node));
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterNodeSelectEventHandler handler = this.AfterSelect;
            if (handler != null)
            {
                handler(this, new SelectEventArgs());
            }
        }

        /// <summary>A click on a node's check box cycles it to checked, or from checked to unchecked.</summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            UltraTreeNode node = e.Node as UltraTreeNode;
            int imageWidth = this.ImageList.ImageSize.Width;
            if (node != null && this.StateImageList != null && e.Button == MouseButtons.Left
                && e.X < node.Bounds.X - imageWidth && e.X >= node.Bounds.X - imageWidth - CheckBoxWidth - 4)
            {
                node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            }
        }

        private static UltraTreeNode FindByKey(TreeNodesCollection nodes, string key)
        {
            foreach (UltraTreeNode node in nodes)
            {
                UltraTreeNode found = node.Key == key ? node : FindByKey(node.Nodes, key);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void ApplyAppearance()
        {
            if (this.appearance.BackColor.A == 255)
            {
                this.BackColor = this.appearance.BackColor;
            }
            if (this.appearance.ForeColor.A == 255)
            {
                this.ForeColor = this.appearance.ForeColor;
            }
        }

        private void ApplyOverride()
        {
            this.Sorted = this.treeOverride.Sort == SortType.Ascending;
            if (this.treeOverride.NodeStyle == NodeStyle.CheckBox && this.StateImageList == null)
            {
                // Check box images in the order of CheckState: unchecked, checked, indeterminate.
                ImageList checkImages = new ImageList();
                checkImages.ColorDepth = ColorDepth.Depth32Bit;
                foreach (CheckBoxState state in new CheckBoxState[] { CheckBoxState.UncheckedNormal, CheckBoxState.CheckedNormal, CheckBoxState.MixedNormal })
                {
                    Bitmap image = new Bitmap(CheckBoxWidth, CheckBoxWidth);
                    using (Graphics graphics = Graphics.FromImage(image))
                    {
                        CheckBoxRenderer.DrawCheckBox(graphics, new Point(1, 1), state);
                    }
                    checkImages.Images.Add(image);
                }
                this.StateImageList = checkImages;
            }
        }
    }
}
