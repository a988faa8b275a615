// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): the
// toolbars manager, which docks its ribbon (a tab control of tool strips) in a form.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Owns the ribbon, shows it in <see cref="DockWithinContainer"/> and raises the tab
    /// selection event.
    /// </summary>
    public class UltraToolbarsManager : Component
    {
        private readonly Ribbon ribbon = new Ribbon();
        private Control dockWithinContainer;
        private RibbonControl ribbonControl;

        public UltraToolbarsManager()
        {
            this.ribbon.SelectedTabChanged += this.Ribbon_SelectedTabChanged;
        }

        /// <summary>Raised after the selected tab of the ribbon changed.</summary>
        public event RibbonTabEventHandler AfterRibbonTabSelected;

        public Ribbon Ribbon
        {
            get { return this.ribbon; }
        }

        public ToolbarStyle Style { get; set; }

        /// <summary>The form or control along whose top the ribbon is docked.</summary>
        public Control DockWithinContainer
        {
            get { return this.dockWithinContainer; }
            set
            {
                if (this.ribbonControl != null)
                {
                    this.ribbonControl.Parent = null;
                }
                this.dockWithinContainer = value;
                if (value == null)
                {
                    return;
                }
                if (this.ribbonControl == null)
                {
                    this.ribbonControl = new RibbonControl(this);
                }
                value.Controls.Add(this.ribbonControl);
                // Docked before the container's other docked controls, so it keeps the top edge.
                this.ribbonControl.SendToBack();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.ribbonControl != null)
            {
                this.ribbonControl.Dispose();
                this.ribbonControl = null;
            }
            base.Dispose(disposing);
        }

        private void Ribbon_SelectedTabChanged(object sender, RibbonTabEventArgs e)
        {
            if (this.ribbonControl != null)
            {
                this.ribbonControl.ShowSelectedTab();
            }
            RibbonTabEventHandler handler = this.AfterRibbonTabSelected;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
