// Stands in for the Infragistics WinForms controls (Infragistics.Win): the appearance object that
// the designers fill and the stand-in controls read when they draw or lay out their parts.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// Colours, image and font of a part of a control. Owners listen to <see cref="Changed"/> to
    /// show a change at once.
    /// </summary>
    public class Appearance
    {
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private object image;
        private FontData fontData;

        /// <summary>Raised when a property that changes what is shown is set.</summary>
        public event EventHandler Changed;

        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; this.OnChanged(); }
        }

        /// <summary>End colour of the background gradient.</summary>
        public Color BackColor2 { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        public Color BorderColor { get; set; }

        public Color BorderColor2 { get; set; }

        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; this.OnChanged(); }
        }

        /// <summary>The image (an <see cref="System.Drawing.Image"/>) shown by the part.</summary>
        public object Image
        {
            get { return this.image; }
            set { this.image = value; this.OnChanged(); }
        }

        public TextTrimming TextTrimming { get; set; }

        public FontData FontData
        {
            get
            {
                if (this.fontData == null)
                {
                    this.fontData = new FontData();
                    this.fontData.Changed += delegate { this.OnChanged(); };
                }
                return this.fontData;
            }
        }

        /// <summary>The image as a bitmap, or null when none is set.</summary>
        internal Image GetImage()
        {
            return this.image as Image;
        }

        /// <summary>The font of <paramref name="baseFont"/> changed by the font data set here.</summary>
        internal Font GetFont(Font baseFont)
        {
            return this.fontData == null ? baseFont : this.fontData.GetFont(baseFont);
        }

        private void OnChanged()
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
