// Stands in for Microsoft's Composite UI Application Block (CAB): a named place in the shell's UI
// that modules add elements to.
namespace Microsoft.Practices.CompositeUI.UIElements
{
    public class UIExtensionSite
    {
        private readonly IUIElementAdapter adapter;

        internal UIExtensionSite(IUIElementAdapter adapter)
        {
            this.adapter = adapter;
        }

        public TElement Add<TElement>(TElement uiElement)
        {
            return (TElement)this.adapter.Add(uiElement);
        }
    }
}
