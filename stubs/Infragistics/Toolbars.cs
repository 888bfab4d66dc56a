// Stand-in for the Infragistics UltraWinToolbars library: tools (root tools and their instances),
// tool collections, toolbars, their settings, events and strings. Written from this project's
// calls; it is not the vendor's code. The manager and the dock area are in ToolbarsManager.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText }
    public enum DockedPosition { Top, Bottom, Left, Right }
    public enum GrabHandleStyle { Default, Caption, None }

    [Flags]
    public enum RuntimeCustomizationOptions
    {
        None = 0,
        AllowCustomizeDialog = 1,
        AllowAltClickToolDragging = 2,
        AllowImageEditing = 4
    }

    /// <summary>Holds the appearance of a tool's small image.</summary>
    public class ToolAppearances
    {
        private readonly ToolBase _tool;
        private Appearance _appearance;

        internal ToolAppearances(ToolBase tool) { _tool = tool; }

        public Appearance Appearance
        {
            get { return _appearance; }
            set { _appearance = value; _tool.OnChanged(); }
        }
    }

    /// <summary>Settings shared by a root tool and all its instances.</summary>
    public class SharedProps
    {
        private readonly ToolBase _tool;
        private string _caption = string.Empty;
        private string _category;
        private string _toolTipText = string.Empty;
        private string _toolTipTitle;
        private bool _visible = true;
        private bool _enabled = true;
        private int _width;
        private ToolDisplayStyle _displayStyle;

        internal SharedProps(ToolBase tool)
        {
            _tool = tool;
            ShowInCustomizer = true;
            AllowMultipleInstances = true;
            AppearancesSmall = new ToolAppearances(tool);
        }

        public string Caption { get { return _caption; } set { Set(ref _caption, value ?? string.Empty); } }
        public string Category { get { return _category; } set { Set(ref _category, value); } }
        public string ToolTipText { get { return _toolTipText; } set { Set(ref _toolTipText, value ?? string.Empty); } }
        public string ToolTipTitle { get { return _toolTipTitle; } set { Set(ref _toolTipTitle, value); } }
        public bool Visible { get { return _visible; } set { Set(ref _visible, value); } }
        public bool Enabled { get { return _enabled; } set { Set(ref _enabled, value); } }
        public int Width { get { return _width; } set { Set(ref _width, value); } }
        public ToolDisplayStyle DisplayStyle { get { return _displayStyle; } set { Set(ref _displayStyle, value); } }
        public bool ShowInCustomizer { get; set; }
        public bool AllowMultipleInstances { get; set; }
        public string CustomizerCaption { get; set; }
        public ToolAppearances AppearancesSmall { get; private set; }

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            _tool.OnChanged();
        }
    }

    /// <summary>Settings of one tool instance (one place where the tool is shown).</summary>
    public class InstanceProps
    {
        private readonly ToolBase _tool;
        private string _caption;
        private DefaultableBoolean _visible;
        private bool _isFirstInGroup;
        private int _width;
        private ToolDisplayStyle _displayStyle;

        internal InstanceProps(ToolBase tool)
        {
            _tool = tool;
            AppearancesSmall = new ToolAppearances(tool);
        }

        /// <summary>The instance's own caption; when none is set, the shared caption.</summary>
        public string Caption { get { return _caption ?? _tool.SharedProps.Caption; } set { Set(ref _caption, value); } }
        public DefaultableBoolean Visible { get { return _visible; } set { Set(ref _visible, value); } }
        public bool IsFirstInGroup { get { return _isFirstInGroup; } set { Set(ref _isFirstInGroup, value); } }
        public int Width { get { return _width; } set { Set(ref _width, value); } }
        public ToolDisplayStyle DisplayStyle { get { return _displayStyle; } set { Set(ref _displayStyle, value); } }
        public object Tag { get; set; }
        public ToolAppearances AppearancesSmall { get; private set; }

        internal bool HasCaption { get { return _caption != null; } }

        internal InstanceProps Copy()
        {
            InstanceProps copy = new InstanceProps(_tool);
            copy.CopyFrom(this);
            return copy;
        }

        internal void CopyFrom(InstanceProps other)
        {
            _caption = other._caption;
            _visible = other._visible;
            _isFirstInGroup = other._isFirstInGroup;
            _width = other._width;
            _displayStyle = other._displayStyle;
            Tag = other.Tag;
            AppearancesSmall.Appearance = other.AppearancesSmall.Appearance;
        }

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            _tool.OnChanged();
        }
    }

    /// <summary>
    /// A tool. The one in the manager's Tools is the root tool; one with the same key in a toolbar
    /// or popup is an instance sharing the root's SharedProps. A tool with no root is its own root.
    /// </summary>
    public abstract class ToolBase
    {
        private readonly SharedProps _sharedProps;
        private ToolsCollection _parent;
        private UltraToolbarsManager _manager;
        private ToolBase _root;

        protected ToolBase(string key)
        {
            Key = key;
            _sharedProps = new SharedProps(this);
            InstanceProps = new InstanceProps(this);
        }

        /// <summary>Raised on the clicked instance after the manager's ToolClick.</summary>
        internal event EventHandler Clicked;

        public string Key { get; private set; }
        public SharedProps SharedProps { get { return Root._sharedProps; } }
        public InstanceProps InstanceProps { get; private set; }
        public object Owner { get { return _parent == null ? null : _parent.Owner; } }
        public string CaptionResolved { get { return InstanceProps.Caption; } }

        internal ToolsCollection Parent
        {
            get { return _parent; }
            set
            {
                if (_manager == null && _parent != null) _manager = _parent.Manager;
                _parent = value;
            }
        }

        internal UltraToolbarsManager Manager
        {
            get
            {
                if (_manager == null && _parent != null) _manager = _parent.Manager;
                return _manager;
            }
        }

        internal ToolBase Root
        {
            get
            {
                if (_root != null) return _root;
                UltraToolbarsManager manager = Manager;
                if (manager == null || _parent == manager.Tools) return this;
                ToolBase root = manager.FindRoot(Key);
                if (root == null || root == this) return this;
                _root = root;
                return root;
            }
        }

        internal ToolBase CreateInstance()
        {
            ToolBase instance = (ToolBase)Activator.CreateInstance(GetType(), Key);
            instance._root = this;
            return instance;
        }

        internal void RaiseClicked()
        {
            if (Clicked != null) Clicked(this, EventArgs.Empty);
        }

        internal void OnChanged()
        {
            if (Manager != null) Manager.OnChanged("Tools");
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    /// <summary>A menu of tools; every instance shows its root's Tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection _tools;

        public PopupMenuTool(string key) : base(key) { _tools = new ToolsCollection(this); }

        public ToolsCollection Tools { get { return (Root as PopupMenuTool ?? this)._tools; } }
    }

    public class TextBoxTool : ToolBase
    {
        private string _text = string.Empty;

        public TextBoxTool(string key) : base(key) { }

        public string Text
        {
            get { return Shared._text; }
            set
            {
                Shared._text = value ?? string.Empty;
                if (Manager != null) Manager.SyncValues();
            }
        }

        private TextBoxTool Shared { get { return Root as TextBoxTool ?? this; } }
    }

    /// <summary>A drop-down of a value list; the list and the value are shared with the root.</summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList _valueList;
        private object _value;

        public ComboBoxTool(string key) : base(key) { ValueList = new ValueList(); }

        public ValueList ValueList
        {
            get { return Shared._valueList; }
            set
            {
                ComboBoxTool shared = Shared;
                if (shared._valueList != null) shared._valueList.ValueListItems.Changed -= shared.OnListChanged;
                shared._valueList = value ?? new ValueList();
                shared._valueList.ValueListItems.Changed += shared.OnListChanged;
                OnListChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The selected DataValue; SelectedIndex is the item holding it.</summary>
        public object Value
        {
            get { return Shared._value; }
            set
            {
                Shared._value = value;
                OnListChanged(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get
            {
                ValueListItemsCollection items = ValueList.ValueListItems;
                for (int i = 0; i < items.Count; i++)
                {
                    if (Equals(items[i].DataValue, Value)) return i;
                }
                return -1;
            }
            set { Value = value < 0 ? null : ValueList.ValueListItems[value].DataValue; }
        }

        public void ResetValueList()
        {
            ValueList.ValueListItems.Clear();
        }

        private ComboBoxTool Shared { get { return Root as ComboBoxTool ?? this; } }

        private void OnListChanged(object sender, EventArgs e)
        {
            if (Manager != null) Manager.SyncValues();
        }
    }

    /// <summary>Tools of a manager (root tools), a toolbar or a popup (instances), in order.</summary>
    public class ToolsCollection : IEnumerable
    {
        private readonly List<ToolBase> _list = new List<ToolBase>();
        private readonly object _owner;

        internal ToolsCollection(object owner) { _owner = owner; }

        public ToolBase this[int index] { get { return _list[index]; } }

        /// <summary>The first tool with the key, ignoring case; throws when there is none.</summary>
        public ToolBase this[string key]
        {
            get
            {
                int index = IndexOf(key);
                if (index < 0) throw new KeyNotFoundException("No tool with the key '" + key + "'.");
                return _list[index];
            }
        }

        public int Count { get { return _list.Count; } }
        public bool IsReadOnly { get { return false; } }
        public ToolBase[] All { get { return _list.ToArray(); } }

        internal object Owner { get { return _owner; } }

        internal UltraToolbarsManager Manager
        {
            get
            {
                if (_owner is UltraToolbarsManager) return (UltraToolbarsManager)_owner;
                if (_owner is UltraToolbar) return ((UltraToolbar)_owner).Manager;
                return ((ToolBase)_owner).Manager;
            }
        }

        public int IndexOf(string key)
        {
            return _list.FindIndex(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public bool Exists(string key) { return IndexOf(key) >= 0; }

        public bool Contains(ToolBase tool) { return _list.Contains(tool); }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools) Attach(tool, _list.Count);
            OnChanged();
        }

        public void Insert(int index, ToolBase tool)
        {
            Attach(tool, index);
            OnChanged();
        }

        /// <summary>Appends a new instance of the root tool with the key.</summary>
        public ToolBase AddTool(string key)
        {
            ToolBase root = Manager == null ? null : Manager.FindRoot(key);
            if (root == null) throw new ArgumentException("No root tool with the key '" + key + "'.");
            ToolBase tool = root.CreateInstance();
            Insert(_list.Count, tool);
            return tool;
        }

        public void Remove(ToolBase tool)
        {
            if (!_list.Remove(tool)) return;
            Detach(tool);
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            ToolBase tool = _list[index];
            _list.RemoveAt(index);
            Detach(tool);
            OnChanged();
        }

        public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }

        internal void SetAll(IEnumerable<ToolBase> tools)
        {
            List<ToolBase> items = new List<ToolBase>(tools);
            foreach (ToolBase tool in _list.ToArray())
            {
                if (items.Contains(tool)) continue;
                _list.Remove(tool);
                Detach(tool);
            }
            _list.Clear();
            foreach (ToolBase tool in items) Attach(tool, _list.Count);
            OnChanged();
        }

        private void Attach(ToolBase tool, int index)
        {
            if (tool.Parent != null && tool.Parent != this) tool.Parent.Remove(tool);
            int old = _list.IndexOf(tool);
            if (old >= 0)
            {
                _list.RemoveAt(old);
                if (old < index) index--;
            }
            _list.Insert(Math.Max(0, Math.Min(index, _list.Count)), tool);
            tool.Parent = this;
        }

        private void Detach(ToolBase tool)
        {
            if (tool.Parent != this) return;
            tool.Parent = null;
            if (_owner is UltraToolbarsManager) ((UltraToolbarsManager)_owner).RememberRoot(tool);
        }

        private void OnChanged()
        {
            if (Manager != null) Manager.OnChanged("Tools");
        }
    }

    /// <summary>
    /// None of these settings is read by this stub's manager, so its toolbars can never be docked
    /// elsewhere, floated, hidden or customized by the user; in the library they govern exactly
    /// those actions and the grab handle drawn on each toolbar.
    /// </summary>
    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public GrabHandleStyle GrabHandleStyle { get; set; }
    }

    /// <summary>A toolbar (or the main menu bar) holding tool instances.</summary>
    public class UltraToolbar
    {
        private ToolBase[] _designTools;
        private InstanceProps[] _designProps;
        private string _designText;
        private int _designRow;
        private int _designColumn;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(this);
            Settings = new ToolbarSettings();
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        /// <summary>
        /// Stored only, since this stub never floats a toolbar; the library shows a floating
        /// toolbar at this location and size.
        /// </summary>
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsMainMenuBar { get; set; }
        public ToolsCollection Tools { get; private set; }
        public ToolsCollection NonInheritedTools { get { return Tools; } }
        public ToolbarSettings Settings { get; private set; }

        internal UltraToolbarsManager Manager { get; set; }

        /// <summary>Puts back the tool instances and their settings of the designer state.</summary>
        public void Reset()
        {
            if (_designTools == null)
            {
                Tools.SetAll(new ToolBase[0]);
                return;
            }
            for (int i = 0; i < _designTools.Length; i++) _designTools[i].InstanceProps.CopyFrom(_designProps[i]);
            Tools.SetAll(_designTools);
        }

        /// <summary>Puts back the text and docked place of the designer state.</summary>
        public void ResetState()
        {
            if (_designTools == null) return;
            Text = _designText;
            DockedRow = _designRow;
            DockedColumn = _designColumn;
        }

        internal void SaveDesignState()
        {
            _designTools = Tools.All;
            _designProps = Array.ConvertAll(_designTools, t => t.InstanceProps.Copy());
            _designText = Text;
            _designRow = DockedRow;
            _designColumn = DockedColumn;
        }
    }

    public class UltraToolbarsCollection : IEnumerable
    {
        private readonly List<UltraToolbar> _list = new List<UltraToolbar>();
        private readonly UltraToolbarsManager _manager;

        internal UltraToolbarsCollection(UltraToolbarsManager manager) { _manager = manager; }

        public UltraToolbar this[int index] { get { return _list[index]; } }

        public UltraToolbar this[string key]
        {
            get
            {
                int index = IndexOf(key);
                if (index < 0) throw new KeyNotFoundException("No toolbar with the key '" + key + "'.");
                return _list[index];
            }
        }

        public int IndexOf(string key)
        {
            return _list.FindIndex(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                toolbar.Manager = _manager;
                _list.Add(toolbar);
            }
            _manager.OnChanged("Toolbars");
        }

        public void Remove(UltraToolbar toolbar)
        {
            if (_list.Remove(toolbar)) _manager.OnChanged("Toolbars");
        }

        public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }

        internal void SetAll(List<UltraToolbar> toolbars)
        {
            _list.Clear();
            AddRange(toolbars.ToArray());
        }
    }

    public class ToolClickEventArgs : EventArgs
    {
        internal ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolKeyEventArgs : EventArgs
    {
        internal ToolKeyEventArgs(ToolBase tool, Keys keyCode)
        {
            Tool = tool;
            KeyCode = keyCode;
        }

        public ToolBase Tool { get; private set; }
        public Keys KeyCode { get; private set; }
    }

    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);

    public class ToolbarModifiedEventArgs : EventArgs
    {
    }

    public delegate void ToolbarModifiedEventHandler(object sender, ToolbarModifiedEventArgs e);

    /// <summary>The library's user-visible strings; the application may replace them.</summary>
    public static class Resources
    {
        private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            { "Customize", "&Customize..." },
            { "CustomizeDialog_CustomizeMain", "Customize" },
            { "CustomizeConfirmResetUsageData", "Forget which tools were used? Your customizations are kept." },
            { "CustomizeConfirmShortcutRemovalTitle", "Customizations" },
            { "CustomizeConfirmShortcutRemoval", "Remove the shortcut? This changes your customizations." },
            { "CustomizeConfirmToolbarReset", "Reset the toolbar '{0}'? Customizations made to it are lost." },
            { "CustomizeDlgKbdResetAll_AccessibleDescription", "Removes every keyboard customization" },
            { "UltraToolbarsManagerActionList_P_RuntimeCustomizationOptions_DisplayName", "Runtime customization options" },
            { "CustomizeDlgKbdTitle", "Customize Keyboard" },
            { "CustomizeKeyboardTitle", "Customize Keyboard" }
        };

        private static readonly ResourceCustomizer TheCustomizer = new ResourceCustomizer(DefaultString);

        public static ResourceCustomizer Customizer { get { return TheCustomizer; } }

        public static string GetString(string name) { return TheCustomizer.GetString(name); }

        private static string DefaultString(string name)
        {
            string value;
            return Defaults.TryGetValue(name, out value) ? value : name;
        }
    }
}
