// Stands in for Microsoft's Composite UI Application Block (CAB): the work item, a container of
// objects, child work items, services and UI extension sites that shares one event broker with
// every work item of its tree.
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// A unit of the application: the objects built in it get their dependencies from it and its
    /// parents, and their event publications and subscriptions join its tree's event broker.
    /// </summary>
    public class WorkItem
    {
        private WorkItem parent;
        private readonly ManagedObjectCollection<object> items;
        private readonly ManagedObjectCollection<WorkItem> workItems;
        private readonly ServiceCollection services;
        private readonly UIExtensionSiteCollection uiExtensionSites;
        private EventTopicCollection eventTopics;
        private WorkItemStatus status = WorkItemStatus.Inactive;

        public WorkItem()
        {
            this.items = new ManagedObjectCollection<object>(this);
            this.workItems = new ManagedObjectCollection<WorkItem>(this);
            this.services = new ServiceCollection(this);
            this.uiExtensionSites = new UIExtensionSiteCollection(this);
        }

        /// <summary>
        /// The work item this one was added to as a child; null for a root.
        /// </summary>
        public WorkItem Parent
        {
            get { return this.parent; }
            internal set { this.parent = value; }
        }

        public WorkItem RootWorkItem
        {
            get
            {
                WorkItem root = this;
                while (root.parent != null)
                {
                    root = root.parent;
                }
                return root;
            }
        }

        public ManagedObjectCollection<object> Items
        {
            get { return this.items; }
        }

        public ManagedObjectCollection<WorkItem> WorkItems
        {
            get { return this.workItems; }
        }

        public ServiceCollection Services
        {
            get { return this.services; }
        }

        public UIExtensionSiteCollection UIExtensionSites
        {
            get { return this.uiExtensionSites; }
        }

        /// <summary>
        /// The topics of the event broker, kept once per tree on its root.
        /// </summary>
        internal EventTopicCollection EventTopics
        {
            get
            {
                WorkItem root = this.RootWorkItem;
                if (root.eventTopics == null)
                {
                    root.eventTopics = new EventTopicCollection();
                }
                return root.eventTopics;
            }
        }

        /// <summary>
        /// Active from its activation until another child of its parent is activated.
        /// </summary>
        public WorkItemStatus Status
        {
            get { return this.status; }
        }

        public void Activate()
        {
            if (this.parent != null)
            {
                foreach (KeyValuePair<string, WorkItem> sibling in this.parent.workItems)
                {
                    sibling.Value.status = WorkItemStatus.Inactive;
                }
            }
            this.status = WorkItemStatus.Active;
            this.OnActivated();
        }

        protected virtual void OnActivated()
        {
        }
    }

    public enum WorkItemStatus
    {
        Active,
        Inactive
    }
}
