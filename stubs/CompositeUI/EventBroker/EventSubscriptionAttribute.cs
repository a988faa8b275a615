// Stands in for Microsoft's Composite UI Application Block (CAB): marks a method that receives a
// topic of the event broker, on the publisher's thread or on the user-interface thread.
using System;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class EventSubscriptionAttribute : Attribute
    {
        private readonly string topic;
        private readonly ThreadOption thread;

        public EventSubscriptionAttribute(string topic)
            : this(topic, ThreadOption.Publisher)
        {
        }

        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            this.topic = topic;
            this.thread = thread;
        }

        public string Topic
        {
            get { return this.topic; }
        }

        public ThreadOption Thread
        {
            get { return this.thread; }
        }
    }
}
