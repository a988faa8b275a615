// Stands in for the Infragistics WinForms controls (Infragistics.Win.Misc): the push button, a
// stock Button.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A push button.</summary>
    public class UltraButton : Button
    {
        public UIElementButtonStyle ButtonStyle { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }
    }
}
