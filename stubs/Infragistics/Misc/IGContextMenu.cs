// Stands in for the Infragistics WinForms controls (Infragistics.Win.IGControls): the context
// menu, a stock ContextMenu.
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    /// <summary>Drawing style of a menu.</summary>
    public enum MenuStyle
    {
        Default,
        Office2007
    }

    /// <summary>A context menu of MenuItems.</summary>
    public class IGContextMenu : ContextMenu
    {
        /// <summary>Images of the menu items.</summary>
        public ImageList ImageList { get; set; }

        public MenuStyle Style { get; set; }
    }
}
