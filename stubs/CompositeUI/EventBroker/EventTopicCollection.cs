// Stands in for Microsoft's Composite UI Application Block (CAB): the event broker of a work item
// tree. A publication's event, when raised, calls every subscription of its topic that its scope
// reaches; a user-interface subscription is sent to the synchronization context it was joined on.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    internal class EventTopicCollection
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        /// <summary>
        /// Joins the object's [EventPublication] events and [EventSubscription] methods, as an
        /// object of the work item.
        /// </summary>
        public void Join(WorkItem workItem, object item)
        {
            Type type = item.GetType();
            foreach (EventInfo eventInfo in type.GetEvents(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (EventPublicationAttribute attribute in eventInfo.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    Publication publication = new Publication(this, workItem, attribute.Topic, attribute.Scope);
                    eventInfo.AddEventHandler(item, Delegate.CreateDelegate(eventInfo.EventHandlerType, publication,
                        typeof(Publication).GetMethod("Fire")));
                }
            }
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (EventSubscriptionAttribute attribute in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                {
                    lock (this.subscriptions)
                    {
                        this.subscriptions.Add(new Subscription(workItem, item, method, attribute.Topic,
                            attribute.Thread == ThreadOption.UserInterface ? SynchronizationContext.Current : null));
                    }
                }
            }
        }

        private void Fire(Publication publication, object sender, EventArgs e)
        {
            List<Subscription> reached = new List<Subscription>();
            lock (this.subscriptions)
            {
                foreach (Subscription subscription in this.subscriptions)
                {
                    if (subscription.Topic == publication.Topic && publication.Reaches(subscription.WorkItem))
                    {
                        reached.Add(subscription);
                    }
                }
            }
            foreach (Subscription subscription in reached)
            {
                // A failing subscriber stops the rest, and its exception reaches the publisher.
                // CAB instead calls every subscriber and then throws an EventTopicException
                // holding the failures.
                subscription.Invoke(sender, e);
            }
        }

        private class Publication
        {
            private readonly EventTopicCollection topics;
            private readonly WorkItem workItem;
            private readonly PublicationScope scope;
            public readonly string Topic;

            public Publication(EventTopicCollection topics, WorkItem workItem, string topic, PublicationScope scope)
            {
                this.topics = topics;
                this.workItem = workItem;
                this.Topic = topic;
                this.scope = scope;
            }

            /// <summary>
            /// Added to the publisher's event, so it runs whenever the event is raised.
            /// </summary>
            public void Fire(object sender, EventArgs e)
            {
                this.topics.Fire(this, sender, e);
            }

            public bool Reaches(WorkItem subscriber)
            {
                switch (this.scope)
                {
                    case PublicationScope.WorkItem:
                        return subscriber == this.workItem;
                    // Any scope but WorkItem reaches every work item here. In CAB, Descendants
                    // reaches only the publisher's work item and those below it.
                    default:
                        return true;
                }
            }
        }

        private class Subscription
        {
            public readonly WorkItem WorkItem;
            public readonly string Topic;
            private readonly object subscriber;
            private readonly MethodInfo method;
            private readonly SynchronizationContext context;

            public Subscription(WorkItem workItem, object subscriber, MethodInfo method, string topic, SynchronizationContext context)
            {
                this.WorkItem = workItem;
                this.subscriber = subscriber;
                this.method = method;
                this.Topic = topic;
                this.context = context;
            }

            /// <summary>
            /// Runs on the calling thread unless the subscription was joined on a user-interface
            /// context that is not the caller's; then it runs there and the caller waits for it.
            /// </summary>
            public void Invoke(object sender, EventArgs e)
            {
                object[] arguments = new object[] { sender, e };
                if (this.context == null || this.context == SynchronizationContext.Current)
                {
                    this.Call(arguments);
                    return;
                }
                ExceptionDispatchInfo failure = null;
                this.context.Send(delegate
                {
                    try
                    {
                        this.Call(arguments);
                    }
                    catch (Exception exception)
                    {
                        failure = ExceptionDispatchInfo.Capture(exception);
                    }
                }, null);
                if (failure != null)
                {
                    failure.Throw();
                }
            }

            private void Call(object[] arguments)
            {
                try
                {
                    this.method.Invoke(this.subscriber, arguments);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }
}
