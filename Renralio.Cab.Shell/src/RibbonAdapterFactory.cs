using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Renralio.Cab.Shell
{
    /// <summary>
    /// Lets UI extension sites be registered on the ribbon's tabs, a tab's groups and a group's
    /// tools: adding to such a site adds the tab, group or tool to that collection.
    /// </summary>
    public class RibbonAdapterFactory : IUIElementAdapterFactory
    {
        public bool Supports(object uiElement)
        {
            return uiElement is RibbonTabCollection || uiElement is RibbonGroupCollection || uiElement is ToolsCollection;
        }

        public IUIElementAdapter GetAdapter(object uiElement)
        {
            if (uiElement is RibbonTabCollection)
            {
                return new RibbonAdapter<RibbonTab>((RibbonTabCollection)uiElement);
            }
            if (uiElement is RibbonGroupCollection)
            {
                return new RibbonAdapter<RibbonGroup>((RibbonGroupCollection)uiElement);
            }
            return new RibbonAdapter<ToolBase>((ToolsCollection)uiElement);
        }

        private class RibbonAdapter<T> : IUIElementAdapter where T : KeyedToolbarItem
        {
            private readonly KeyedItemCollection<T> collection;

            public RibbonAdapter(KeyedItemCollection<T> collection)
            {
                this.collection = collection;
            }

            public object Add(object uiElement)
            {
                return this.collection.Add((T)uiElement);
            }
        }
    }
}
