// Stands in for Microsoft's Composite UI Application Block (CAB): the UI extension sites of a work
// item. A work item sees its own sites and those of its parents.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.UIElements
{
    public class UIExtensionSiteCollection
    {
        private readonly WorkItem workItem;
        private readonly Dictionary<string, UIExtensionSite> sites = new Dictionary<string, UIExtensionSite>();

        internal UIExtensionSiteCollection(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public UIExtensionSite this[string siteName]
        {
            get
            {
                for (WorkItem w = this.workItem; w != null; w = w.Parent)
                {
                    UIExtensionSite site;
                    if (w.UIExtensionSites.sites.TryGetValue(siteName, out site))
                    {
                        return site;
                    }
                }
                throw new KeyNotFoundException("No UI extension site is registered as \"" + siteName + "\".");
            }
        }

        /// <summary>
        /// Registers a site on the element through the adapter factory that the work item's
        /// UIElementAdapterFactoryCatalog service has for it.
        /// </summary>
        public void RegisterSite(string siteName, object uiElement)
        {
            UIElementAdapterFactoryCatalog catalog = this.workItem.Services.Get<UIElementAdapterFactoryCatalog>();
            if (catalog == null)
            {
                throw new InvalidOperationException("The work item has no UIElementAdapterFactoryCatalog service.");
            }
            this.RegisterSite(siteName, catalog.GetFactory(uiElement).GetAdapter(uiElement));
        }

        public void RegisterSite(string siteName, IUIElementAdapter adapter)
        {
            this.sites.Add(siteName, new UIExtensionSite(adapter));
        }
    }
}
