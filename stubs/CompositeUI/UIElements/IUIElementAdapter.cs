// Stands in for Microsoft's Composite UI Application Block (CAB): adds UI elements (a ribbon tab,
// a group, a tool...) to the UI element that a UI extension site stands for.
namespace Microsoft.Practices.CompositeUI.UIElements
{
    public interface IUIElementAdapter
    {
        /// <summary>
        /// Adds the element and returns the element that was added.
        /// </summary>
        object Add(object uiElement);
    }
}
