// Stand-in for the Composite UI Application Block's event broker
// (Microsoft.Practices.CompositeUI.EventBroker). Written from this project's calls; it is not the
// vendor's code. [EventPublication] events fire their topic; [EventSubscription] methods receive
// it, on the UI thread when they ask for ThreadOption.UserInterface.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public class EventTopic
    {
        private class Subscription
        {
            public object Target;
            public MethodInfo Method;
            public WorkItem WorkItem;
            public ThreadOption Thread;
            public SynchronizationContext Context;
            public Thread ContextThread;
        }

        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>Global reaches every subscriber; WorkItem and Descendants those of the given work item.</summary>
        public void Fire(object sender, EventArgs e, WorkItem workItem, PublicationScope scope)
        {
            List<Subscription> subscriptions;
            lock (_subscriptions) subscriptions = _subscriptions.ToList();
            foreach (Subscription s in subscriptions)
            {
                // Descendants matches only subscribers built in the same work item, exactly as
                // WorkItem does. In the Composite UI Application Block, Descendants also reaches
                // subscribers in that work item's child work items.
                if (scope != PublicationScope.Global && s.WorkItem != workItem) continue;
                Control control = s.Target as Control;
                if (control != null && control.IsDisposed)
                {
                    RemoveSubscriber(control);
                    continue;
                }
                Subscription subscription = s;
                Action call = () => Invoke(subscription, sender, e);
                if (s.Thread == ThreadOption.UserInterface && s.Context != null && Thread.CurrentThread != s.ContextThread)
                {
                    // A window closed meanwhile has no thread to run the handler on any more.
                    try { s.Context.Send(state => call(), null); }
                    catch (InvalidOperationException) { }
                }
                else if (s.Thread == ThreadOption.Background)
                    ThreadPool.QueueUserWorkItem(state => call());
                else
                    call();
            }
        }

        private static void Invoke(Subscription s, object sender, EventArgs e)
        {
            try
            {
                s.Method.Invoke(s.Target, new object[] { sender, e });
            }
            catch (TargetInvocationException ex)
            {
                // When the handler runs on the publisher's or the UI thread, the subscriber's own
                // exception is rethrown out of Fire and the remaining subscribers are not called.
                // The Composite UI Application Block instead calls every subscriber and then
                // throws one EventTopicException holding all of their exceptions.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        internal void AddSubscription(object target, MethodInfo method, WorkItem workItem, ThreadOption thread)
        {
            SynchronizationContext context = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
            lock (_subscriptions)
                _subscriptions.Add(new Subscription
                {
                    Target = target, Method = method, WorkItem = workItem, Thread = thread,
                    Context = context, ContextThread = Thread.CurrentThread
                });
        }

        internal void RemoveSubscriber(object target)
        {
            lock (_subscriptions) _subscriptions.RemoveAll(s => ReferenceEquals(s.Target, target));
        }
    }

    public class EventTopicCollection
    {
        private readonly Dictionary<string, EventTopic> _topics = new Dictionary<string, EventTopic>();

        public EventTopic this[string name]
        {
            get
            {
                lock (_topics)
                {
                    EventTopic topic;
                    if (!_topics.TryGetValue(name, out topic)) _topics.Add(name, topic = new EventTopic());
                    return topic;
                }
            }
        }

        /// <summary>Joins the object's publications and subscriptions to their topics.</summary>
        internal void Register(object item, WorkItem workItem)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (EventInfo evt in item.GetType().GetEvents(flags))
            {
                foreach (EventPublicationAttribute publication in evt.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    Publisher publisher = new Publisher(this[publication.Topic], workItem, publication.Scope);
                    evt.AddEventHandler(item, Delegate.CreateDelegate(evt.EventHandlerType, publisher, typeof(Publisher).GetMethod("Fire")));
                }
            }
            foreach (MethodInfo method in item.GetType().GetMethods(flags))
            {
                foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                    this[subscription.Topic].AddSubscription(item, method, workItem, subscription.Thread);
            }
        }

        internal void RemoveSubscriber(object item)
        {
            List<EventTopic> topics;
            lock (_topics) topics = _topics.Values.ToList();
            foreach (EventTopic topic in topics) topic.RemoveSubscriber(item);
        }

        private class Publisher
        {
            private readonly EventTopic _topic;
            private readonly WorkItem _workItem;
            private readonly PublicationScope _scope;

            public Publisher(EventTopic topic, WorkItem workItem, PublicationScope scope)
            {
                _topic = topic;
                _workItem = workItem;
                _scope = scope;
            }

            public void Fire(object sender, EventArgs e) { _topic.Fire(sender, e, _workItem, _scope); }
        }
    }
}
