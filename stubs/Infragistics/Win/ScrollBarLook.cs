// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinScrollBar): the scroll
// bar look that the tree, list view and explorer bar designers set; the stock scroll bars are used.
namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>Look of a control's scroll bars.</summary>
    public class ScrollBarLook
    {
        public ScrollBarViewStyle ViewStyle { get; set; }
    }

    /// <summary>Drawing style of a scroll bar.</summary>
    public enum ScrollBarViewStyle
    {
        Default,
        Office2007,
        Flat
    }
}
