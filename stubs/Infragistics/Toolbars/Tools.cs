// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): the tools
// shown in ribbon groups (drawn as tool strip buttons) and their shared properties.
using System;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>A tool of the ribbon, known by its key.</summary>
    public abstract class ToolBase : KeyedToolbarItem
    {
        protected ToolBase(string key)
            : base(key)
        {
            this.SharedProps = new SharedProps();
            this.SharedProps.Changed += delegate { this.OnChanged(); };
        }

        /// <summary>Caption, tool tip, images and state of the tool.</summary>
        public SharedProps SharedProps { get; private set; }

        /// <summary>Raised when the tool is clicked.</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>Raises <see cref="ToolClick"/>.</summary>
        internal void OnToolClick(ToolClickEventArgs e)
        {
            ToolClickEventHandler handler = this.ToolClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>A push button tool.</summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key)
            : base(key)
        {
        }
    }

    /// <summary>The properties that every instance of a tool shares.</summary>
    public class SharedProps
    {
        private string caption;
        private string toolTipText;
        private bool enabled = true;

        internal SharedProps()
        {
            this.AppearancesLarge = new ToolAppearances();
            this.AppearancesLarge.Appearance.Changed += delegate { this.OnChanged(); };
        }

        internal event EventHandler Changed;

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; this.OnChanged(); }
        }

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value; this.OnChanged(); }
        }

        /// <summary>False greys the tool out and ignores its clicks.</summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                if (this.enabled != value)
                {
                    this.enabled = value;
                    this.OnChanged();
                }
            }
        }

        /// <summary>Appearance of the tool when shown large (32 pixel image).</summary>
        public ToolAppearances AppearancesLarge { get; private set; }

        private void OnChanged()
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Holds the appearance of a tool at one size.</summary>
    public class ToolAppearances
    {
        private readonly Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
        }
    }

    /// <summary>Data of the <see cref="ToolBase.ToolClick"/> event.</summary>
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            this.Tool = tool;
        }

        /// <summary>The tool that was clicked.</summary>
        public ToolBase Tool { get; private set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}
