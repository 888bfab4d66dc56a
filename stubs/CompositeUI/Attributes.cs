// Stand-in for the attributes of the Composite UI Application Block and ObjectBuilder that this
// project uses for injection and event wiring. Written from this project's calls; it is not the
// vendor's code.
using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>Marks a property or constructor parameter to be filled with a service (a WorkItem
    /// gets the work item that builds the object).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class ServiceDependencyAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum ThreadOption { Publisher, UserInterface, Background }

    public enum PublicationScope { Global, WorkItem, Descendants }

    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic) : this(topic, PublicationScope.Global) { }

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
            Scope = scope;
        }

        public string Topic { get; private set; }
        public PublicationScope Scope { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic) { Topic = topic; }

        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
            Thread = thread;
        }

        public string Topic { get; private set; }
        public ThreadOption Thread { get; set; }
    }
}

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public class InjectionConstructorAttribute : Attribute
    {
    }

    /// <summary>Marks a property to be filled with a new object built by the same work item.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class CreateNewAttribute : Attribute
    {
    }
}
