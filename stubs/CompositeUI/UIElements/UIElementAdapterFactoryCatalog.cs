// Stands in for Microsoft's Composite UI Application Block (CAB): the adapter factories a shell
// registers; a service of the root work item.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.UIElements
{
    public class UIElementAdapterFactoryCatalog
    {
        private readonly List<IUIElementAdapterFactory> factories = new List<IUIElementAdapterFactory>();

        public void RegisterFactory(IUIElementAdapterFactory factory)
        {
            this.factories.Add(factory);
        }

        /// <summary>
        /// The factory registered last that supports the element.
        /// </summary>
        public IUIElementAdapterFactory GetFactory(object uiElement)
        {
            for (int i = this.factories.Count - 1; i >= 0; i--)
            {
                if (this.factories[i].Supports(uiElement))
                {
                    return this.factories[i];
                }
            }
            throw new ArgumentException("No adapter factory supports a " + uiElement.GetType().FullName + ".", "uiElement");
        }
    }
}
