// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinTree): the tree's
// GetNodeFromPoint, which the alerts panel uses to select the node under a right click.
using System.Drawing;

namespace Infragistics.Win.UltraWinTree
{
    public static class UltraTreeNodeFromPoint
    {
        /// <summary>The node at the point in the tree's client area, or null.</summary>
        public static UltraTreeNode GetNodeFromPoint(this UltraTree tree, Point point)
        {
            return tree.GetNodeAt(point) as UltraTreeNode;
        }
    }
}
