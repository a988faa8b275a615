// Stands in for Microsoft's Composite UI Application Block (CAB): which subscribers a publication
// reaches, relative to the publisher's work item.
namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum PublicationScope
    {
        /// <summary>Every subscriber of the work item tree.</summary>
        Global,
        /// <summary>Subscribers built in the publisher's own work item.</summary>
        WorkItem
    }
}
