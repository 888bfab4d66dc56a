// Stand-in for the Composite UI Application Block's UI extension sites. Written from this
// project's calls; it is not the vendor's code. A site wraps a UI collection (a toolbar's tools,
// the status bar's panels, a tree's nodes); Add puts an element into it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI
{
    public class UIExtensionSite
    {
        private readonly object _target;

        internal UIExtensionSite(object target) { _target = target; }

        /// <summary>Adds through the collection's Add(element), else its Insert(Count, element); a
        /// menu tool takes the element into its Tools.</summary>
        public TElement Add<TElement>(TElement element)
        {
            AddTo(_target, element);
            return element;
        }

        private static void AddTo<TElement>(object target, TElement element)
        {
            Type type = target.GetType();
            MethodInfo add = type.GetMethod("Add", new[] { element.GetType() });
            MethodInfo insert = type.GetMethod("Insert", new[] { typeof(int), element.GetType() });
            PropertyInfo tools = type.GetProperty("Tools");
            if (add != null)
                add.Invoke(target, new object[] { element });
            else if (insert != null)
                insert.Invoke(target, new object[] { type.GetProperty("Count").GetValue(target, null), element });
            else if (tools != null)
                AddTo(tools.GetValue(target, null), element);
            else
                throw new NotSupportedException("The site cannot take a " + typeof(TElement).Name + ".");
        }
    }

    public class UIExtensionSiteCollection
    {
        private readonly Dictionary<string, UIExtensionSite> _sites = new Dictionary<string, UIExtensionSite>();

        public UIExtensionSite this[string name] { get { return _sites[name]; } }

        public bool Contains(string name) { return _sites.ContainsKey(name); }

        public void RegisterSite(string name, object uiElement)
        {
            if (Contains(name)) throw new ArgumentException("The site " + name + " is already registered.");
            _sites.Add(name, new UIExtensionSite(uiElement));
        }

        public void UnregisterSite(string name) { _sites.Remove(name); }
    }
}
