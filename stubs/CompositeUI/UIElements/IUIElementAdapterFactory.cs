// Stands in for Microsoft's Composite UI Application Block (CAB): makes the adapter of the UI
// elements of one kind, so that a site can be registered on such an element.
namespace Microsoft.Practices.CompositeUI.UIElements
{
    public interface IUIElementAdapterFactory
    {
        bool Supports(object uiElement);

        IUIElementAdapter GetAdapter(object uiElement);
    }
}
