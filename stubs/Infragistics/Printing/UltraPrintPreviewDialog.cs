// Stands in for the Infragistics WinForms controls (Infragistics.Win.Printing): the print preview
// dialog, a stock PrintPreviewDialog.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    /// <summary>Shows a print preview of its Document.</summary>
    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        public UltraPrintPreviewDialog(IContainer container)
        {
            container.Add(this);
        }

        public Infragistics.Win.UltraWinToolbars.ToolbarStyle Style { get; set; }
    }
}
