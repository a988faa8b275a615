// Stands in for the Infragistics WinForms controls: namespaces that the modules import
// (AuditedDataTabViewPresenter.cs, the Policies' SettingsTabView.cs, ReportingWorkItemController.cs)
// without using any type from them; each exists through one internal marker.
namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>Makes the imported namespace exist.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Makes the imported namespace exist.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>Makes the imported namespace exist.</summary>
    internal static class NamespaceMarker
    {
    }
}
