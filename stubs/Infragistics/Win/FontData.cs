// Stands in for the Infragistics WinForms controls (Infragistics.Win): the font part of an
// appearance; unset values fall back to the control's own font.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>Font settings of an <see cref="Appearance"/>.</summary>
    public class FontData
    {
        private DefaultableBoolean bold;
        private DefaultableBoolean underline;
        private string name;
        private float sizeInPoints;

        internal event EventHandler Changed;

        public DefaultableBoolean Bold
        {
            get { return this.bold; }
            set { this.bold = value; this.OnChanged(); }
        }

        /// <summary><see cref="Bold"/> as the designer writes it ("True", "False", "Default").</summary>
        public string BoldAsString
        {
            get { return this.bold.ToString(); }
            set { this.Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
        }

        /// <summary>Underline as the designer writes it ("True", "False", "Default").</summary>
        public string UnderlineAsString
        {
            get { return this.underline.ToString(); }
            set
            {
                this.underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true);
                this.OnChanged();
            }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; this.OnChanged(); }
        }

        public float SizeInPoints
        {
            get { return this.sizeInPoints; }
            set { this.sizeInPoints = value; this.OnChanged(); }
        }

        /// <summary>The font of <paramref name="baseFont"/> with the values set here.</summary>
        internal Font GetFont(Font baseFont)
        {
            if (this.bold == DefaultableBoolean.Default && this.underline == DefaultableBoolean.Default
                && string.IsNullOrEmpty(this.name) && this.sizeInPoints <= 0)
            {
                return baseFont;
            }
            FontStyle style = baseFont.Style;
            style = Apply(style, FontStyle.Bold, this.bold);
            style = Apply(style, FontStyle.Underline, this.underline);
            return new Font(string.IsNullOrEmpty(this.name) ? baseFont.FontFamily.Name : this.name,
                this.sizeInPoints > 0 ? this.sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
        }

        private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
        {
            if (value == DefaultableBoolean.True)
            {
                return style | flag;
            }
            return value == DefaultableBoolean.False ? style & ~flag : style;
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
