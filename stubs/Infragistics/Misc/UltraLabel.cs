// Stands in for the Infragistics WinForms controls (Infragistics.Win.Misc): the label, a stock
// Label that takes its colours and font from an appearance.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A label whose appearance sets its colours and font.</summary>
    public class UltraLabel : Label
    {
        private Infragistics.Win.Appearance appearance;

        public Infragistics.Win.Appearance Appearance
        {
            get { return this.appearance; }
            set
            {
                this.appearance = value;
                value.Changed += delegate { this.ApplyAppearance(); };
                this.ApplyAppearance();
            }
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            if (this.appearance != null && !this.Font.Equals(this.appearance.GetFont(this.Font)))
            {
                this.ApplyAppearance();
            }
        }

        private void ApplyAppearance()
        {
            if (this.appearance.ForeColor.A == 255)
            {
                this.ForeColor = this.appearance.ForeColor;
            }
            if (this.appearance.BackColor.A == 255)
            {
                this.BackColor = this.appearance.BackColor;
            }
            this.Font = this.appearance.GetFont(this.Font);
        }
    }
}
