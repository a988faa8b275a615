/*
 * Holds the base name under which chart string resources are found.
 */
namespace Infragistics.UltraChart.Resources
{
    internal class AssemblyRef
    {
        public const string BaseResourceName = "Infragistics.Win.UltraWinChart.ChartCore.Strings";
    }
}
