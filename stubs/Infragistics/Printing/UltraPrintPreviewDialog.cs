// Stands in for the Infragistics WinForms controls (Infragistics.Win.Printing): the print preview
// dialog, a stock PrintPreviewDialog.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    /// <summary>Shows a print preview of its Document; its print button prints the Document.</summary>
    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        private PrintController printController;

        public UltraPrintPreviewDialog(IContainer container)
        {
            container.Add(this);
            // Mono's dialog draws a tool bar whose print button (the first) prints nothing.
            foreach (Control control in this.Controls)
            {
                ToolBar toolBar = control as ToolBar;
                if (toolBar != null)
                {
                    toolBar.ButtonClick += this.ToolBar_ButtonClick;
                }
            }
        }

        public Infragistics.Win.UltraWinToolbars.ToolbarStyle Style { get; set; }

        /// <summary>
        /// The preview puts a controller of its own on the Document while the dialog shows: the
        /// Document's own one is kept, and given back when the dialog hides.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
            {
                this.printController = this.Document.PrintController;
            }
            else
            {
                this.Document.PrintController = this.printController;
            }
            base.OnVisibleChanged(e);
        }

        private void ToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (((ToolBar)sender).Buttons.IndexOf(e.Button) != 0)
            {
                return;
            }
            PrintController preview = this.Document.PrintController;
            this.Document.PrintController = this.printController;
            this.Document.Print();
            this.Document.PrintController = preview;
        }
    }
}
