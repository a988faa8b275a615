// Stands in for the WizardBase wizard control (third-party): a page between the first and the last,
// with a header band (its colour, the binding image over it, the title and subtitle) above the
// page's controls.
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
    /// <summary>
    /// A middle page of a wizard.
    /// </summary>
    public class IntermediateStep : WizardStep
    {
        /// <summary>
        /// Height of the header band; the designers place the page's controls below it.
        /// </summary>
        private const int HeaderHeight = 64;

        private static readonly Color DefaultHeaderBackColor = Color.FromArgb(0, 70, 130);

        private Color headerBackColor = DefaultHeaderBackColor;

        /// <summary>
        /// Colour of the header band; an empty colour keeps the default band colour.
        /// </summary>
        public Color HeaderBackColor
        {
            get { return this.headerBackColor; }
            set { this.headerBackColor = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, this.Width, HeaderHeight);
            Color fill = this.headerBackColor.IsEmpty ? DefaultHeaderBackColor : this.headerBackColor;
            using (Brush brush = new SolidBrush(fill))
            {
                e.Graphics.FillRectangle(brush, header);
            }
            if (this.BindingImage != null)
            {
                e.Graphics.DrawImage(this.BindingImage, header);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, this.Width, HeaderHeight);
            this.DrawTitles(e.Graphics, new Rectangle(12, 6, this.Width - 24, HeaderHeight - 8));
        }
    }
}
