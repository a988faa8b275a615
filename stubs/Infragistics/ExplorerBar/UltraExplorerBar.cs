// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinExplorerBar): the
// explorer bar, a scrolling panel of groups, each a header button over its items or its container.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>Groups stacked from the top; a click on a header expands or collapses the group.</summary>
    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        private const int HeaderHeight = 28;
        private const int ItemHeight = 20;
        private readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
        private readonly Dictionary<UltraExplorerBarGroup, Button> headers = new Dictionary<UltraExplorerBarGroup, Button>();
        private readonly Dictionary<UltraExplorerBarGroup, Panel> itemPanels = new Dictionary<UltraExplorerBarGroup, Panel>();

        public UltraExplorerBar()
        {
            this.GroupSettings = new GroupSettings();
            this.Margins = new ExplorerBarMargins();
            this.GroupSpacing = 8;
            this.AutoScroll = true;
        }

        /// <summary>Raised before a group collapses; it may be cancelled.</summary>
        public event GroupCollapsingEventHandler GroupCollapsing;

        public GroupSettings GroupSettings { get; private set; }

        /// <summary>Space between two groups.</summary>
        public int GroupSpacing { get; set; }

        public ExplorerBarMargins Margins { get; private set; }

        /// <summary>
        /// Stored only; the scroll bars are the panel's own Windows ones, unlike Infragistics,
        /// where this setting styles the explorer bar's scroll bars.
        /// </summary>
        public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }

        /// <summary>
        /// Stored only. ShowHeader uses a group's large header image whenever it has one, whatever
        /// this is set to, while in Infragistics this setting chooses whether group headers show
        /// large or small images.
        /// </summary>
        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }

        /// <summary>
        /// Stored only and never read in this stub, while Infragistics uses it to decide whether
        /// the operating system's theme draws the control.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>
        /// Stored only and never read here, so every view style draws the same flat buttons and
        /// white panels, whereas in Infragistics the view style changes how the whole explorer bar
        /// is drawn.
        /// </summary>
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public GroupsCollection Groups
        {
            get { return new GroupsCollection(this); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.PerformLayout();
        }

        /// <summary>Places the headers and the contents of the expanded groups one below the other.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = this.ClientSize.Width - this.Margins.Left - this.Margins.Right;
            int x = this.Margins.Left;
            int y = this.Margins.Top + this.AutoScrollPosition.Y;
            foreach (UltraExplorerBarGroup group in this.groups)
            {
                Button header = this.headers[group];
                this.ShowHeader(group, header);
                header.SetBounds(x, y, width, HeaderHeight);
                y += HeaderHeight;
                Control content = group.Container != null ? (Control)group.Container : this.itemPanels[group];
                content.Visible = group.Expanded;
                if (group.Expanded)
                {
                    int height = group.Container != null
                        ? (group.Settings.ContainerHeight > 0 ? group.Settings.ContainerHeight : group.Container.Height)
                        : group.ItemList.Count * ItemHeight + 4;
                    content.SetBounds(x, y, width, height);
                    y += height;
                }
                y += this.GroupSpacing;
            }
            this.AutoScrollMinSize = new Size(0, y - this.AutoScrollPosition.Y + this.Margins.Bottom);
        }

        private void AddGroup(UltraExplorerBarGroup group)
        {
            Button header = new Button();
            header.FlatStyle = FlatStyle.Flat;
            header.TextAlign = ContentAlignment.MiddleLeft;
            header.ImageAlign = ContentAlignment.MiddleLeft;
            header.TextImageRelation = TextImageRelation.ImageBeforeText;
            header.Font = new Font(this.Font, FontStyle.Bold);
            header.Click += delegate { this.ToggleGroup(group); };
            Panel panel = new Panel();
            panel.BackColor = Color.White;
            panel.Paint += delegate(object sender, PaintEventArgs e) { PaintItems(group, e.Graphics, this.Font, panel.ClientSize.Width); };
            foreach (UltraExplorerBarItem item in group.ItemList)
            {
                item.TextChanged += delegate { panel.Invalidate(); };
            }
            this.headers[group] = header;
            this.itemPanels[group] = panel;
            this.groups.Add(group);
            this.SuspendLayout();
            this.Controls.Add(header);
            this.Controls.Add(group.Container ?? panel);
            this.ResumeLayout(false);
            group.ExpandedChanged += delegate { this.PerformLayout(); };
        }

        /// <summary>Draws each item of the group as its small image and text on one line.</summary>
        private static void PaintItems(UltraExplorerBarGroup group, Graphics graphics, Font font, int width)
        {
            int y = 2;
            foreach (UltraExplorerBarItem item in group.ItemList)
            {
                Infragistics.Win.Appearance appearance = item.Settings.AppearancesSmall.Appearance;
                Image image = appearance == null ? null : appearance.GetImage();
                if (image != null)
                {
                    graphics.DrawImage(image, 4, y + (ItemHeight - 16) / 2, 16, 16);
                }
                TextRenderer.DrawText(graphics, item.Text, font, new Rectangle(24, y, width - 24, ItemHeight),
                    SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                y += ItemHeight;
            }
        }

        private void ShowHeader(UltraExplorerBarGroup group, Button header)
        {
            header.Text = group.Text;
            Infragistics.Win.Appearance image = group.Settings.AppearancesLarge.HeaderAppearance
                ?? group.Settings.AppearancesSmall.HeaderAppearance;
            header.Image = image == null ? null : image.GetImage();
            Infragistics.Win.Appearance colours = this.GroupSettings.AppearancesLarge.HeaderAppearance;
            header.BackColor = colours != null && colours.BackColor.A == 255 ? colours.BackColor : SystemColors.GradientInactiveCaption;
            header.FlatAppearance.BorderColor = colours != null && colours.BorderColor.A == 255 ? colours.BorderColor : SystemColors.InactiveCaption;
        }

        private void ToggleGroup(UltraExplorerBarGroup group)
        {
            if (group.Expanded)
            {
                CancelableGroupEventArgs e = new CancelableGroupEventArgs(group);
                GroupCollapsingEventHandler handler = this.GroupCollapsing;
                if (handler != null)
                {
                    handler(this, e);
                }
                if (e.Cancel)
                {
                    return;
                }
            }
            group.Expanded = !group.Expanded;
        }

        /// <summary>The groups of the explorer bar.</summary>
        public class GroupsCollection
        {
            private readonly UltraExplorerBar owner;

            internal GroupsCollection(UltraExplorerBar owner)
            {
                this.owner = owner;
            }

            public UltraExplorerBarGroup this[int index]
            {
                get { return this.owner.groups[index]; }
            }

            public void AddRange(UltraExplorerBarGroup[] newGroups)
            {
                foreach (UltraExplorerBarGroup group in newGroups)
                {
                    this.owner.AddGroup(group);
                }
                this.owner.PerformLayout();
            }
        }
    }
}
