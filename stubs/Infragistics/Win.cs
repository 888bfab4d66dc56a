// Stand-in for the shared types of the Infragistics WinForms library (Infragistics.Win,
// Infragistics.Shared): appearances, value lists, UI element events and the enums that the
// designer files set. Written from this project's calls; it is not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum GradientStyle { Default, None, Vertical, Horizontal }
    public enum GradientAlignment { Default, Element, Client, Form }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum DropDownListAlignment { Default, LeftEdge, RightEdge }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2007 }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, WindowsVista }
    public enum ToolTipImage { Default, None, Info, Warning, Error }
    public enum ValueListSortStyle { None, Ascending, Descending }

    /// <summary>Visual settings of an element; the stand-in controls read colours and the image.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        /// <summary>An Image, or an object that is one.</summary>
        public object Image { get; set; }
    }

    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() { return DisplayText ?? Convert.ToString(DataValue); }
    }

    public class ValueListItemsCollection : IEnumerable
    {
        private readonly List<ValueListItem> _items = new List<ValueListItem>();
        internal event EventHandler Changed;

        public int Count { get { return _items.Count; } }
        public ValueListItem this[int index] { get { return _items[index]; } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            _items.Add(item);
            OnChanged();
            return item;
        }

        public void AddRange(ValueListItem[] items)
        {
            _items.AddRange(items);
            OnChanged();
        }

        public void Clear()
        {
            _items.Clear();
            OnChanged();
        }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>The items a drop-down offers.</summary>
    public class ValueList
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();

        public ValueList() { }
        public ValueList(int contextId) { }

        public ValueListItemsCollection ValueListItems { get { return _items; } }
        public int ItemCount { get { return _items.Count; } }
        public DropDownListAlignment DropDownListAlignment { get; set; }
        /// <summary>
        /// SortStyle is only stored, and items keep the order they were added in, while
        /// Infragistics sorts the list by it.
        /// </summary>
        public ValueListSortStyle SortStyle { get; set; }
    }

    /// <summary>A visible part of a control; its context is the object it shows (a tool, a pane).</summary>
    public class UIElement
    {
        private readonly object _context;

        public UIElement(object context) { _context = context; }

        /// <summary>
        /// Only this element's own context is checked here, unlike Infragistics, where GetContext
        /// also searches the element's ancestors for a context of the type.
        /// </summary>
        public object GetContext(Type type)
        {
            return _context != null && type.IsInstanceOfType(_context) ? _context : null;
        }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>What changed: PropId names the property, for example "Tools" or "Visible".</summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object propId) { PropId = propId; }
        public object PropId { get; private set; }
    }

    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(PropChangeInfo changeInfo) { ChangeInfo = changeInfo; }
        public PropChangeInfo ChangeInfo { get; private set; }
    }

    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);
}

namespace Infragistics.Shared
{
    using System.Collections.Generic;

    /// <summary>Replaces a library string with the application's own text.</summary>
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        private readonly Func<string, string> _defaults;

        public ResourceCustomizer(Func<string, string> defaults) { _defaults = defaults; }

        public void SetCustomizedString(string name, string value) { _strings[name] = value; }

        public string GetString(string name)
        {
            string value;
            return _strings.TryGetValue(name, out value) ? value : _defaults(name);
        }
    }
}
