// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): the
// toolbars manager, which docks its ribbon (a tab control of tool strips) in a form.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Owns the ribbon and the root tools, shows the ribbon in <see cref="DockWithinContainer"/>
    /// and raises the click and tab selection events.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly Ribbon ribbon = new Ribbon();
        private readonly ToolsCollection tools = new ToolsCollection();
        private Control dockWithinContainer;
        private RibbonControl ribbonControl;

        public UltraToolbarsManager()
        {
            this.ribbon.SelectedTabChanged += this.Ribbon_SelectedTabChanged;
        }

        public UltraToolbarsManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>Raised when any tool is clicked, after the tool's own event.</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>Raised after the selected tab of the ribbon changed.</summary>
        public event RibbonTabEventHandler AfterRibbonTabSelected;

        public Ribbon Ribbon
        {
            get { return this.ribbon; }
        }

        /// <summary>Every tool of the manager.</summary>
        public ToolsCollection Tools
        {
            get { return this.tools; }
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

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Raises the tool's click event, then the manager's.</summary>
        internal void PerformToolClick(ToolBase tool)
        {
            ToolClickEventArgs e = new ToolClickEventArgs(tool);
            tool.OnToolClick(e);
            ToolClickEventHandler handler = this.ToolClick;
            if (handler != null)
            {
                handler(this, e);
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
