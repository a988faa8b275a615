// Stands in for the Infragistics WinForms controls (Infragistics.Win): the marker of a control
// sold under the vendor's licence, which Infragistics/Win/UltraWinChart/UltraChart.cs names.
namespace Infragistics.Win
{
    /// <summary>A control under the vendor's licence.</summary>
    public interface IUltraLicensedComponent
    {
    }
}
