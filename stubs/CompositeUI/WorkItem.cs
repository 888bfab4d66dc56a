// Stand-in for the Composite UI Application Block's WorkItem, its collections and its object
// builder (Microsoft.Practices.CompositeUI, .Collections). Written from this project's calls; it is
// not the vendor's code. Building an object: the [InjectionConstructor] with [ServiceDependency]
// arguments (else the default constructor), then [ServiceDependency] and [CreateNew] properties in
// declaration order (base class first), then event publications and subscriptions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    public class WorkItem
    {
        internal class Entry
        {
            public string Id;
            public object Item;
            public bool SmartPart;
        }

        internal readonly List<Entry> Entries = new List<Entry>();

        public WorkItem()
        {
            Items = new ManagedObjectCollection<object>(this, false);
            SmartParts = new ManagedObjectCollection<object>(this, true);
            Services = new ServiceCollection(this);
            Workspaces = new WorkspaceCollection();
            UIExtensionSites = new UIExtensionSiteCollection();
            EventTopics = new EventTopicCollection();
            Commands = new CommandCollection();
        }

        /// <summary>This stand-in has no child work items, so every work item is its own root.</summary>
        public WorkItem RootWorkItem { get { return this; } }
        public ManagedObjectCollection<object> Items { get; private set; }
        public ManagedObjectCollection<object> SmartParts { get; private set; }
        public ServiceCollection Services { get; private set; }
        public WorkspaceCollection Workspaces { get; private set; }
        public UIExtensionSiteCollection UIExtensionSites { get; private set; }
        public EventTopicCollection EventTopics { get; private set; }
        public CommandCollection Commands { get; private set; }

        internal void AddItem(object item, string id, bool smartPart)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (id == null) id = Guid.NewGuid().ToString();
            if (Entries.Any(e => e.Id == id))
                throw new ArgumentException("An object with this ID already exists: " + id + ".");
            bool built = Entries.Any(e => ReferenceEquals(e.Item, item));
            smartPart |= item.GetType().IsDefined(typeof(SmartPartAttribute), true);
            Entries.Add(new Entry { Id = id, Item = item, SmartPart = smartPart });
            if (!built) BuildUp(item);
        }

        internal void RemoveItem(object item)
        {
            Entries.RemoveAll(e => ReferenceEquals(e.Item, item));
            EventTopics.RemoveSubscriber(item);
        }

        internal object AddNewItem(Type type, string id, bool smartPart)
        {
            object item = Create(type);
            AddItem(item, id, smartPart);
            return item;
        }

        internal object Create(Type type)
        {
            ConstructorInfo ctor = type.GetConstructors().FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                ?? type.GetConstructor(Type.EmptyTypes);
            if (ctor == null) throw new InvalidOperationException("No constructor to build " + type.FullName + ".");
            object[] args = ctor.GetParameters()
                .Select(p => p.IsDefined(typeof(CreateNewAttribute), false) ? AddNewItem(p.ParameterType, null, false) : Resolve(p.ParameterType))
                .ToArray();
            return ctor.Invoke(args);
        }

        internal void BuildUp(object item)
        {
            Control control = item as Control;
            if (control != null) RegisterWorkspaces(control);

            foreach (PropertyInfo property in PropertiesInDeclarationOrder(item.GetType()))
            {
                if (property.IsDefined(typeof(ServiceDependencyAttribute), true))
                    property.SetValue(item, Resolve(property.PropertyType), null);
                else if (property.IsDefined(typeof(CreateNewAttribute), true))
                    property.SetValue(item, AddNewItem(property.PropertyType, null, false), null);
            }
            EventTopics.Register(item, this);
        }

        private object Resolve(Type type)
        {
            if (type.IsAssignableFrom(typeof(WorkItem))) return this;
            object service = Services.Get(type, false);
            if (service == null) throw new ServiceMissingException(type);
            return service;
        }

        private static IEnumerable<PropertyInfo> PropertiesInDeclarationOrder(Type type)
        {
            List<Type> hierarchy = new List<Type>();
            for (Type t = type; t != null; t = t.BaseType) hierarchy.Insert(0, t);
            return hierarchy.SelectMany(t => t
                .GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanWrite)
                .OrderBy(p => p.MetadataToken));
        }

        /// <summary>Workspaces among a control's children are registered under their Name.</summary>
        private void RegisterWorkspaces(Control control)
        {
            foreach (Control child in control.Controls)
            {
                IWorkspace workspace = child as IWorkspace;
                if (workspace != null && !string.IsNullOrEmpty(child.Name) && !Workspaces.Contains(child.Name))
                    Workspaces.Add(workspace, child.Name);
                RegisterWorkspaces(child);
            }
        }
    }

    public class ServiceMissingException : Exception
    {
        public ServiceMissingException(Type serviceType)
            : base("The service " + serviceType.FullName + " is not registered.") { }
    }

    public class ServiceCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        internal ServiceCollection(WorkItem workItem) { _workItem = workItem; }

        public TService Get<TService>() { return (TService)Get(typeof(TService), false); }

        public TService Get<TService>(bool ensureExists) { return (TService)Get(typeof(TService), ensureExists); }

        public object Get(Type serviceType, bool ensureExists)
        {
            object service;
            if (!_services.TryGetValue(serviceType, out service))
                service = _services.Values.FirstOrDefault(serviceType.IsInstanceOfType);
            if (service == null && ensureExists) throw new ServiceMissingException(serviceType);
            return service;
        }

        private void Add(Type serviceType, object service)
        {
            if (_services.ContainsKey(serviceType))
                throw new ArgumentException("A service of type " + serviceType.FullName + " is already registered.");
            _services.Add(serviceType, service);
        }

        /// <summary>Builds TService through the work item and registers it as TRegisterAs.</summary>
        public TRegisterAs AddNew<TService, TRegisterAs>() where TService : TRegisterAs
        {
            object service = _workItem.Create(typeof(TService));
            Add(typeof(TRegisterAs), service);
            _workItem.BuildUp(service);
            return (TRegisterAs)service;
        }
    }

    public class WorkspaceCollection : IEnumerable<KeyValuePair<string, IWorkspace>>
    {
        private readonly List<KeyValuePair<string, IWorkspace>> _workspaces = new List<KeyValuePair<string, IWorkspace>>();

        public IWorkspace this[string name]
        {
            get { return _workspaces.Where(w => w.Key == name).Select(w => w.Value).FirstOrDefault(); }
        }

        public void Add(IWorkspace workspace, string name)
        {
            if (Contains(name)) throw new ArgumentException("A workspace named " + name + " already exists.");
            _workspaces.Add(new KeyValuePair<string, IWorkspace>(name, workspace));
        }

        public bool Contains(string name) { return _workspaces.Any(w => w.Key == name); }

        public IEnumerator<KeyValuePair<string, IWorkspace>> GetEnumerator() { return _workspaces.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class ModuleInit
    {
        public virtual void Load() { }
    }
}

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>The objects a work item holds, by id; the SmartParts view lists the smart parts.</summary>
    public class ManagedObjectCollection<TItem> : IEnumerable<KeyValuePair<string, TItem>>
    {
        private readonly WorkItem _workItem;
        private readonly bool _smartParts;

        internal ManagedObjectCollection(WorkItem workItem, bool smartParts)
        {
            _workItem = workItem;
            _smartParts = smartParts;
        }

        private IEnumerable<WorkItem.Entry> Entries
        {
            get { return _workItem.Entries.Where(e => !_smartParts || e.SmartPart); }
        }

        public TItem this[string id] { get { return Get(id); } }

        private TItem Get(string id)
        {
            return Entries.Where(e => e.Id == id).Select(e => (TItem)e.Item).FirstOrDefault();
        }

        public T Get<T>(string id) { return (T)(object)Get(id); }

        public bool Contains(string id) { return Entries.Any(e => e.Id == id); }

        public bool ContainsObject(TItem item) { return Entries.Any(e => ReferenceEquals(e.Item, item)); }

        public TItem Add(TItem item) { return Add(item, null); }

        public TItem Add(TItem item, string id)
        {
            _workItem.AddItem(item, id, _smartParts);
            return item;
        }

        public T AddNew<T>() where T : TItem { return AddNew<T>(null); }

        public T AddNew<T>(string id) where T : TItem
        {
            return (T)_workItem.AddNewItem(typeof(T), id, _smartParts);
        }

        public object AddNew(Type typeToBuild) { return _workItem.AddNewItem(typeToBuild, null, _smartParts); }

        public void Remove(TItem item) { _workItem.RemoveItem(item); }

        public IEnumerator<KeyValuePair<string, TItem>> GetEnumerator()
        {
            return Entries.Select(e => new KeyValuePair<string, TItem>(e.Id, (TItem)e.Item)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
