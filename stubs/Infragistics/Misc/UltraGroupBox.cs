// Stands in for the Infragistics WinForms controls (Infragistics.Win.Misc): the group box, a stock
// GroupBox whose content area is filled from its appearances (with a vertical gradient).
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>Border of a group box.</summary>
    public enum GroupBoxBorderStyle
    {
        Default,
        HeaderSolid,
        RectangularSolidOffice2007
    }

    /// <summary>Drawing style of a group box.</summary>
    public enum GroupBoxViewStyle
    {
        Default,
        Office2007
    }

    /// <summary>A group box around other controls.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private Infragistics.Win.Appearance appearance;
        private Infragistics.Win.Appearance contentAreaAppearance;

        /// <summary>Its back colour fills the box.</summary>
        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
            set
            {
                this.appearance = value;
                if (value.BackColor.A == 255)
                {
                    this.BackColor = value.BackColor;
                }
            }
        }

        /// <summary>Its back colours fill the content area, as a gradient when it has one.</summary>
        public Infragistics.Win.Appearance ContentAreaAppearance
        {
            get { return this.contentAreaAppearance; }
            set
            {
                this.contentAreaAppearance = value;
                this.Invalidate();
            }
        }

        public GroupBoxBorderStyle BorderStyle { get; set; }

        public UIElementBorderStyle HeaderBorderStyle { get; set; }

        public GroupBoxViewStyle ViewStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Infragistics.Win.Appearance content = this.contentAreaAppearance;
            if (content == null || this.ClientSize.Width <= 0 || this.ClientSize.Height <= 0)
            {
                return;
            }
            Color start = content.BackColor.IsEmpty ? this.BackColor : content.BackColor;
            Color end = content.BackGradientStyle == GradientStyle.Vertical && !content.BackColor2.IsEmpty ? content.BackColor2 : start;
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, start, end, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
