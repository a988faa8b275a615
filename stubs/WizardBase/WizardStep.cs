// Stands in for the WizardBase wizard control (third-party): the base of a wizard page, with the
// title, subtitle, their fonts and the binding image that the designers set.
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
    /// <summary>
    /// One page of a WizardControl; the derived steps draw the title, subtitle and binding image.
    /// </summary>
    public abstract class WizardStep : UserControl
    {
        private string title;
        private string subtitle;
        private Font titleFont;
        private Font subtitleFont;
        private Image bindingImage;

        protected WizardStep()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Title
        {
            get { return this.title; }
            set { this.title = value; this.Invalidate(); }
        }

        public string Subtitle
        {
            get { return this.subtitle; }
            set { this.subtitle = value; this.Invalidate(); }
        }

        /// <summary>
        /// Font of the title; the step's own font when none is set.
        /// </summary>
        public Font TitleFont
        {
            get { return this.titleFont ?? this.Font; }
            set { this.titleFont = value; this.Invalidate(); }
        }

        /// <summary>
        /// Font of the subtitle; the step's own font when none is set.
        /// </summary>
        public Font SubtitleFont
        {
            get { return this.subtitleFont ?? this.Font; }
            set { this.subtitleFont = value; this.Invalidate(); }
        }

        /// <summary>
        /// The picture that binds the page: the left band of a start step, the header of an
        /// intermediate step.
        /// </summary>
        public Image BindingImage
        {
            get { return this.bindingImage; }
            set { this.bindingImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// Draws the title and below it the subtitle, wrapped, inside the given bounds.
        /// </summary>
        protected void DrawTitles(Graphics graphics, Rectangle bounds)
        {
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                float titleHeight = 0;
                if (!string.IsNullOrEmpty(this.title))
                {
                    titleHeight = graphics.MeasureString(this.title, this.TitleFont, bounds.Width).Height;
                    graphics.DrawString(this.title, this.TitleFont, brush, new RectangleF(bounds.X, bounds.Y, bounds.Width, titleHeight));
                }
                if (!string.IsNullOrEmpty(this.subtitle))
                {
                    float top = bounds.Y + titleHeight + 4;
                    graphics.DrawString(this.subtitle, this.SubtitleFont, brush, new RectangleF(bounds.X + 12, top, bounds.Width - 12, bounds.Bottom - top));
                }
            }
        }
    }
}
