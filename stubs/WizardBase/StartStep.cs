// Stands in for the WizardBase wizard control (third-party): the welcome / completion page, with
// the binding image as a band down its left side, the icon top right, and the title and subtitle
// beside the band.
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
    /// <summary>
    /// A first or last page of a wizard.
    /// </summary>
    public class StartStep : WizardStep
    {
        /// <summary>
        /// Width of the binding band; the designers place the page's controls to the right of it.
        /// </summary>
        private const int BandWidth = 164;

        private Image icon;

        public Image Icon
        {
            get { return this.icon; }
            set { this.icon = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.BindingImage != null)
            {
                e.Graphics.DrawImage(this.BindingImage, new Rectangle(0, 0, BandWidth, this.Height));
            }
            if (this.icon != null)
            {
                e.Graphics.DrawImage(this.icon, this.Width - this.icon.Width - 8, 8, this.icon.Width, this.icon.Height);
            }
            this.DrawTitles(e.Graphics, new Rectangle(BandWidth + 8, 16, this.Width - BandWidth - 20, this.Height - 32));
        }
    }
}
