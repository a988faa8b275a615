// Stands in for Microsoft's Composite UI Application Block (CAB): marks an event whose raising
// fires a topic of the event broker within a scope.
using System;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public sealed class EventPublicationAttribute : Attribute
    {
        private readonly string topic;
        private readonly PublicationScope scope;

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            this.topic = topic;
            this.scope = scope;
        }

        public string Topic
        {
            get { return this.topic; }
        }

        public PublicationScope Scope
        {
            get { return this.scope; }
        }
    }
}
