// Stands in for Microsoft's Composite UI Application Block (CAB): the thread a subscription runs
// on.
namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum ThreadOption
    {
        /// <summary>The thread that raised the event.</summary>
        Publisher,
        /// <summary>The user-interface thread on which the subscriber was built.</summary>
        UserInterface
    }
}
