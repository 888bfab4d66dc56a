// Stand-in for the Infragistics UltraWinToolbars library: the toolbars manager and its dock area.
// It shows the main menu bar as a MenuStrip and each other toolbar as a ToolStrip, raises the
// tool events and saves/loads the layout as XML. Written from this project's calls; it is not the
// vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> _dockAreas = new List<UltraToolbarsDockArea>();
        private readonly Dictionary<string, ToolBase> _formerRoots = new Dictionary<string, ToolBase>(StringComparer.OrdinalIgnoreCase);
        private readonly List<ToolStrip> _strips = new List<ToolStrip>();
        private readonly List<ToolStripControlHost> _editors = new List<ToolStripControlHost>();
        private Control _dockWithinContainer;
        private bool _showToolTips = true;
        private bool _initializing;
        private bool _dirty;
        private bool _posted;
        private bool _syncing;
        private int _suspend;
        private int _eventDepth;
        private string _pendingChange;

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this);
            Toolbars = new UltraToolbarsCollection(this);
            RuntimeCustomizationOptions = RuntimeCustomizationOptions.AllowCustomizeDialog
                | RuntimeCustomizationOptions.AllowAltClickToolDragging | RuntimeCustomizationOptions.AllowImageEditing;
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;
        public event ToolKeyEventHandler ToolKeyDown;
        public event ToolbarModifiedEventHandler ToolbarModified;
        public event Infragistics.Win.PropertyChangedEventHandler PropertyChanged;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;
        public event EventHandler AfterCustomizeDialogClosed;

        /// <summary>The root tools.</summary>
        public ToolsCollection Tools { get; private set; }
        public UltraToolbarsCollection Toolbars { get; private set; }
        public int DesignerFlags { get; set; }
        /// <summary>
        /// Only stored in this stub, and nothing merges an MDI child's toolbars into this manager;
        /// the library does that merging when this is true.
        /// </summary>
        public bool MdiMergeable { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }

        public Control DockWithinContainer
        {
            get { return _dockWithinContainer; }
            set
            {
                _dockWithinContainer = value;
                Rebuild();
            }
        }

        public bool ShowToolTips
        {
            get { return _showToolTips; }
            set
            {
                _showToolTips = value;
                foreach (ToolStrip strip in _strips) strip.ShowItemToolTips = value;
            }
        }

        public void BeginInit()
        {
            _initializing = true;
            _suspend++;
        }

        public void EndInit()
        {
            _initializing = false;
            _pendingChange = null;
            foreach (UltraToolbar toolbar in Toolbars) toolbar.SaveDesignState();
            _suspend = Math.Max(0, _suspend - 1);
            Rebuild();
        }

        public void BeginUpdate()
        {
            _suspend++;
        }

        public void EndUpdate()
        {
            if (_suspend == 0) return;
            if (--_suspend > 0) return;
            if (_dirty) Rebuild();
            string change = _pendingChange;
            _pendingChange = null;
            if (change != null) OnPropertyChanged(change);
        }

        /// <summary>
        /// saveUserCustomizations is ignored here, and the XML is this stub's own format rather
        /// than the library's layout format. It keeps only keys, types, captions, category, tool
        /// tip, visibility, enabled state, toolbar text, row, column and a few instance settings,
        /// so images, widths, toolbar settings and combo or text values are not saved.
        /// </summary>
        public void SaveAsXml(Stream stream, bool saveUserCustomizations)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement manager = Append(doc, "ToolbarsManager");
            XmlElement tools = Append(manager, "Tools");
            foreach (ToolBase tool in Tools)
            {
                XmlElement element = Append(tools, "Tool");
                SharedProps props = tool.SharedProps;
                element.SetAttribute("key", tool.Key);
                element.SetAttribute("type", tool.GetType().Name);
                element.SetAttribute("caption", props.Caption);
                if (props.Category != null) element.SetAttribute("category", props.Category);
                element.SetAttribute("toolTipText", props.ToolTipText);
                element.SetAttribute("visible", props.Visible ? "true" : "false");
                element.SetAttribute("enabled", props.Enabled ? "true" : "false");
                PopupMenuTool popup = tool as PopupMenuTool;
                if (popup != null) WriteInstances(element, popup.Tools);
            }
            XmlElement toolbars = Append(manager, "Toolbars");
            foreach (UltraToolbar toolbar in Toolbars)
            {
                XmlElement element = Append(toolbars, "Toolbar");
                element.SetAttribute("key", toolbar.Key);
                if (toolbar.Text != null) element.SetAttribute("text", toolbar.Text);
                element.SetAttribute("mainMenu", toolbar.IsMainMenuBar ? "true" : "false");
                element.SetAttribute("row", toolbar.DockedRow.ToString());
                element.SetAttribute("column", toolbar.DockedColumn.ToString());
                WriteInstances(element, toolbar.Tools);
            }
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings)) doc.Save(writer);
        }

        /// <summary>Makes the tools and toolbars match a layout written by SaveAsXml.</summary>
        public void LoadFromXml(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement manager = doc.DocumentElement;
            if (manager == null || manager.Name != "ToolbarsManager") throw new XmlException("Not a toolbars layout.");
            BeginUpdate();
            try
            {
                List<ToolBase> roots = new List<ToolBase>();
                List<XmlElement> toolElements = manager.SelectNodes("Tools/Tool").Cast<XmlElement>().ToList();
                foreach (XmlElement element in toolElements)
                {
                    string key = element.GetAttribute("key");
                    ToolBase tool = FindRoot(key) ?? CreateTool(element.GetAttribute("type"), key);
                    SharedProps props = tool.SharedProps;
                    props.Caption = element.GetAttribute("caption");
                    props.Category = element.HasAttribute("category") ? element.GetAttribute("category") : null;
                    props.ToolTipText = element.GetAttribute("toolTipText");
                    props.Visible = element.GetAttribute("visible") != "false";
                    props.Enabled = element.GetAttribute("enabled") != "false";
                    roots.Add(tool);
                }
                Tools.SetAll(roots);
                for (int i = 0; i < roots.Count; i++)
                {
                    PopupMenuTool popup = roots[i] as PopupMenuTool;
                    if (popup != null) ReadInstances(popup.Tools, toolElements[i]);
                }

                List<UltraToolbar> toolbars = new List<UltraToolbar>();
                List<XmlElement> toolbarElements = manager.SelectNodes("Toolbars/Toolbar").Cast<XmlElement>().ToList();
                foreach (XmlElement element in toolbarElements)
                {
                    string key = element.GetAttribute("key");
                    int index = Toolbars.IndexOf(key);
                    UltraToolbar toolbar = index < 0 ? new UltraToolbar(key) : Toolbars[index];
                    toolbar.Text = element.HasAttribute("text") ? element.GetAttribute("text") : null;
                    toolbar.IsMainMenuBar = element.GetAttribute("mainMenu") == "true";
                    toolbar.DockedRow = ReadInt(element, "row");
                    toolbar.DockedColumn = ReadInt(element, "column");
                    toolbars.Add(toolbar);
                }
                Toolbars.SetAll(toolbars);
                for (int i = 0; i < toolbars.Count; i++) ReadInstances(toolbars[i].Tools, toolbarElements[i]);
            }
            finally
            {
                EndUpdate();
            }
        }

        protected virtual void OnMouseEnterElement(UIElementEventArgs e)
        {
            if (MouseEnterElement != null) MouseEnterElement(this, e);
        }

        protected virtual void OnMouseLeaveElement(UIElementEventArgs e)
        {
            if (MouseLeaveElement != null) MouseLeaveElement(this, e);
        }

        internal ToolBase FindRoot(string key)
        {
            int index = Tools.IndexOf(key);
            if (index >= 0) return Tools[index];
            ToolBase tool;
            return _formerRoots.TryGetValue(key, out tool) ? tool : null;
        }

        /// <summary>A root tool taken out of Tools still serves its instances (and AddTool).</summary>
        internal void RememberRoot(ToolBase tool)
        {
            _formerRoots[tool.Key] = tool;
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            _dockAreas.Add(area);
            if (area.DockedPosition == DockedPosition.Top) Rebuild();
        }

        internal void RemoveDockArea(UltraToolbarsDockArea area)
        {
            _dockAreas.Remove(area);
        }

        internal void OnChanged(string propId)
        {
            if (_suspend > 0)
            {
                _dirty = true;
                if (!_initializing) _pendingChange = propId;
                return;
            }
            Rebuild();
            OnPropertyChanged(propId);
        }

        /// <summary>Shows the current text and combo values without rebuilding.</summary>
        internal void SyncValues()
        {
            if (_syncing) return;
            _syncing = true;
            try
            {
                foreach (ToolStripControlHost host in _editors)
                {
                    TextBoxTool textTool = host.Tag as TextBoxTool;
                    if (textTool != null)
                    {
                        if (host.Text != textTool.Text) host.Text = textTool.Text;
                    }
                    else
                    {
                        FillCombo((ToolStripComboBox)host, (ComboBoxTool)host.Tag);
                    }
                }
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnPropertyChanged(string propId)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new Infragistics.Win.PropertyChangedEventArgs(new PropChangeInfo(propId)));
            }
        }

        #region Showing

        private UltraToolbarsDockArea TopDockArea()
        {
            foreach (UltraToolbarsDockArea area in _dockAreas)
            {
                if (area.DockedPosition == DockedPosition.Top && !area.IsDisposed) return area;
            }
            if (_dockWithinContainer == null || _dockWithinContainer.IsDisposed) return null;
            UltraToolbarsDockArea created = new UltraToolbarsDockArea();
            created.DockedPosition = DockedPosition.Top;
            _suspend++;
            created.ToolbarsManager = this;
            _suspend--;
            _dockWithinContainer.Controls.Add(created);
            return created;
        }

        /// <summary>
        /// Builds the strips again: at once while not shown, else once the current message is
        /// done (so many changes build once); waits while updating or while a tool event runs.
        /// </summary>
        private void Rebuild()
        {
            _dirty = true;
            if (_suspend > 0 || _eventDepth > 0 || _posted) return;
            // Every toolbar is shown in the single top dock area, so bottom, left and right areas
            // stay empty. The library docks each toolbar on its own side or floats it.
            UltraToolbarsDockArea area = TopDockArea();
            if (area == null) return;
            if (area.IsHandleCreated)
            {
                _posted = true;
                area.BeginInvoke((MethodInvoker)delegate
                {
                    _posted = false;
                    if (_suspend == 0 && _eventDepth == 0 && !area.IsDisposed) Build(area);
                });
                return;
            }
            Build(area);
        }

        private void Build(UltraToolbarsDockArea area)
        {
            _dirty = false;
            area.SuspendLayout();
            foreach (ToolStrip old in _strips)
            {
                area.Controls.Remove(old);
                if (old.ContextMenuStrip != null) old.ContextMenuStrip.Dispose();
                old.Dispose();
            }
            _strips.Clear();
            _editors.Clear();
            // Each toolbar gets a row of its own, ordered main menu first, then by row and column.
            // The library instead places toolbars that share a docked row side by side.
            List<UltraToolbar> toolbars = Toolbars.Cast<UltraToolbar>()
                .OrderBy(t => t.IsMainMenuBar ? 0 : 1).ThenBy(t => t.DockedRow).ThenBy(t => t.DockedColumn).ToList();
            int height = 0;
            for (int i = toolbars.Count - 1; i >= 0; i--)
            {
                ToolStrip strip = BuildStrip(toolbars[i]);
                _strips.Insert(0, strip);
                area.Controls.Add(strip);
                height += strip.PreferredSize.Height;
            }
            area.Height = height;
            area.ResumeLayout();
        }

        private ToolStrip BuildStrip(UltraToolbar toolbar)
        {
            ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
            strip.SuspendLayout();
            strip.Dock = DockStyle.Top;
            // Grips are always hidden and strips cannot be dragged, whatever GrabHandleStyle says;
            // the library draws grab handles and lets the user move toolbars.
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.ShowItemToolTips = _showToolTips;
            strip.Text = toolbar.Text;
            strip.Tag = toolbar;
            AddItems(strip.Items, toolbar.Tools, !toolbar.IsMainMenuBar, 0);
            // Of the RuntimeCustomizationOptions flags, only AllowCustomizeDialog is read. Where
            // the library offers a Customize dialog, this stub gives a right-click menu that lists
            // root tools with a check mark and toggles them on this toolbar. It raises
            // AfterCustomizeDialogClosed when that list closes.
            if ((RuntimeCustomizationOptions & RuntimeCustomizationOptions.AllowCustomizeDialog) != 0)
            {
                strip.ContextMenuStrip = BuildCustomizeMenu(toolbar);
            }
            strip.ResumeLayout();
            return strip;
        }

        private void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool onToolbar, int depth)
        {
            if (depth > 10) return;
            foreach (ToolBase tool in tools)
            {
                if (!tool.SharedProps.Visible || tool.InstanceProps.Visible == DefaultableBoolean.False) continue;
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                if (tool is TextBoxTool || tool is ComboBoxTool)
                {
                    ToolDisplayStyle style = StyleOf(tool);
                    if (style == ToolDisplayStyle.TextOnlyAlways || style == ToolDisplayStyle.ImageAndText)
                    {
                        items.Add(new ToolStripLabel(tool.CaptionResolved));
                    }
                    items.Add(BuildEditor(tool));
                }
                else
                {
                    items.Add(BuildItem(tool, onToolbar, depth));
                }
            }
        }

        private ToolStripItem BuildItem(ToolBase tool, bool onToolbar, int depth)
        {
            PopupMenuTool popup = tool as PopupMenuTool;
            ToolStripItem item;
            if (!onToolbar)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                if (popup != null) AddItems(menuItem.DropDownItems, popup.Tools, false, depth + 1);
                item = menuItem;
            }
            else if (popup != null)
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton();
                AddItems(button.DropDownItems, popup.Tools, false, depth + 1);
                item = button;
            }
            else
            {
                item = new ToolStripButton();
            }
            string caption = tool.CaptionResolved;
            item.Text = string.IsNullOrEmpty(caption) ? tool.Key : caption;
            Image image = ImageOf(tool);
            item.Image = image;
            ToolDisplayStyle style = StyleOf(tool);
            if (image == null || style == ToolDisplayStyle.TextOnlyAlways) item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (onToolbar && style != ToolDisplayStyle.ImageAndText) item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            if (popup == null) item.Click += delegate { Dispatch(() => RaiseToolClick(tool)); };
            Prepare(item, tool);
            return item;
        }

        private ToolStripItem BuildEditor(ToolBase tool)
        {
            ToolStripControlHost host;
            TextBoxTool textTool = tool as TextBoxTool;
            int width = tool.InstanceProps.Width > 0 ? tool.InstanceProps.Width : tool.SharedProps.Width;
            width = width > 0 ? width : 100;
            if (textTool != null)
            {
                ToolStripTextBox box = new EditorTextBox(width);
                box.Text = textTool.Text;
                box.TextChanged += delegate { if (!_syncing) textTool.Text = box.Text; };
                host = box;
            }
            else
            {
                ComboBoxTool comboTool = (ComboBoxTool)tool;
                ToolStripComboBox combo = new ToolStripComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                FillCombo(combo, comboTool);
                combo.SelectedIndexChanged += delegate
                {
                    if (_syncing) return;
                    _syncing = true;
                    try { comboTool.SelectedIndex = combo.SelectedIndex; }
                    finally { _syncing = false; }
                };
                host = combo;
            }
            host.Size = new Size(width, host.Height);
            host.KeyDown += (sender, e) => Dispatch(() =>
            {
                if (ToolKeyDown != null) ToolKeyDown(this, new ToolKeyEventArgs(tool, e.KeyCode));
            });
            Prepare(host, tool);
            _editors.Add(host);
            return host;
        }

        private void Prepare(ToolStripItem item, ToolBase tool)
        {
            item.Tag = tool;
            item.ToolTipText = tool.SharedProps.ToolTipText;
            item.Enabled = tool.SharedProps.Enabled;
            // Raised only for tool items in this stub; the library raises MouseEnterElement and
            // MouseLeaveElement for every UI element it draws, toolbars and dock areas included.
            item.MouseEnter += delegate { Dispatch(() => OnMouseEnterElement(new UIElementEventArgs(new UIElement(tool)))); };
            item.MouseLeave += delegate { Dispatch(() => OnMouseLeaveElement(new UIElementEventArgs(new UIElement(tool)))); };
        }

        private static void FillCombo(ToolStripComboBox combo, ComboBoxTool tool)
        {
            ValueListItemsCollection items = tool.ValueList.ValueListItems;
            bool same = combo.Items.Count == items.Count;
            for (int i = 0; same && i < items.Count; i++) same = combo.Items[i] == items[i];
            if (!same)
            {
                combo.Items.Clear();
                foreach (ValueListItem item in items) combo.Items.Add(item);
            }
            if (combo.SelectedIndex != tool.SelectedIndex) combo.SelectedIndex = tool.SelectedIndex;
        }

        private static ToolDisplayStyle StyleOf(ToolBase tool)
        {
            ToolDisplayStyle style = tool.InstanceProps.DisplayStyle;
            return style != ToolDisplayStyle.Default ? style : tool.SharedProps.DisplayStyle;
        }

        private static Image ImageOf(ToolBase tool)
        {
            Appearance appearance = tool.InstanceProps.AppearancesSmall.Appearance ?? tool.SharedProps.AppearancesSmall.Appearance;
            object image = appearance == null ? null : appearance.Image;
            if (image is Icon) return ((Icon)image).ToBitmap();
            return image as Image;
        }

        /// <summary>The right-click menu of a toolbar: check or uncheck a root tool to show it there.</summary>
        private ContextMenuStrip BuildCustomizeMenu(UltraToolbar toolbar)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem customize = new ToolStripMenuItem(Resources.GetString("Customize"));
            foreach (ToolBase root in Tools)
            {
                if (!root.SharedProps.ShowInCustomizer) continue;
                string caption = root.SharedProps.CustomizerCaption ?? root.SharedProps.Caption;
                ToolStripMenuItem item = new ToolStripMenuItem(string.IsNullOrEmpty(caption) ? root.Key : caption);
                item.Checked = toolbar.Tools.Exists(root.Key);
                item.Tag = root;
                string key = root.Key;
                item.Click += delegate { Dispatch(() => ToggleTool(toolbar, key)); };
                customize.DropDownItems.Add(item);
            }
            customize.DropDownClosed += delegate
            {
                if (AfterCustomizeDialogClosed != null) AfterCustomizeDialogClosed(this, EventArgs.Empty);
            };
            menu.Opening += delegate { customize.Text = Resources.GetString("Customize"); };
            menu.Items.Add(customize);
            return menu;
        }

        private void ToggleTool(UltraToolbar toolbar, string key)
        {
            int index = toolbar.Tools.IndexOf(key);
            if (index >= 0) toolbar.Tools.RemoveAt(index);
            else toolbar.Tools.AddTool(key);
            if (ToolbarModified != null) ToolbarModified(this, new ToolbarModifiedEventArgs());
        }

        private void RaiseToolClick(ToolBase tool)
        {
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
            tool.RaiseClicked();
        }

        /// <summary>
        /// Runs a tool event; the strips are rebuilt only afterwards, so the item that raised
        /// the event is not disposed while in use.
        /// </summary>
        private void Dispatch(Action action)
        {
            _eventDepth++;
            try
            {
                action();
            }
            finally
            {
                _eventDepth--;
                if (_eventDepth == 0 && _dirty) Rebuild();
            }
        }

        #endregion

        #region Layout XML

        private static XmlElement Append(XmlNode parent, string name)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = doc.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        private static int ReadInt(XmlElement element, string name)
        {
            int value;
            return int.TryParse(element.GetAttribute(name), out value) ? value : 0;
        }

        private static void WriteInstances(XmlElement parent, ToolsCollection tools)
        {
            foreach (ToolBase tool in tools)
            {
                XmlElement element = Append(parent, "Instance");
                InstanceProps props = tool.InstanceProps;
                element.SetAttribute("key", tool.Key);
                element.SetAttribute("type", tool.GetType().Name);
                if (props.HasCaption || tool.Root == tool) element.SetAttribute("caption", props.Caption);
                if (props.Visible != DefaultableBoolean.Default) element.SetAttribute("visible", props.Visible.ToString());
                if (props.IsFirstInGroup) element.SetAttribute("firstInGroup", "true");
                if (props.DisplayStyle != ToolDisplayStyle.Default) element.SetAttribute("displayStyle", props.DisplayStyle.ToString());
                if (props.Tag != null) element.SetAttribute("tag", props.Tag.ToString());
            }
        }

        private void ReadInstances(ToolsCollection tools, XmlElement parent)
        {
            List<ToolBase> old = new List<ToolBase>(tools.All);
            List<ToolBase> result = new List<ToolBase>();
            foreach (XmlElement element in parent.SelectNodes("Instance"))
            {
                string key = element.GetAttribute("key");
                ToolBase tool = old.Find(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
                if (tool != null)
                {
                    old.Remove(tool);
                }
                else
                {
                    ToolBase root = FindRoot(key);
                    tool = root != null ? root.CreateInstance() : CreateTool(element.GetAttribute("type"), key);
                }
                InstanceProps props = tool.InstanceProps;
                props.Caption = element.HasAttribute("caption") ? element.GetAttribute("caption") : null;
                props.Visible = ReadEnum(element, "visible", DefaultableBoolean.Default);
                props.IsFirstInGroup = element.GetAttribute("firstInGroup") == "true";
                props.DisplayStyle = ReadEnum(element, "displayStyle", ToolDisplayStyle.Default);
                string tag = element.HasAttribute("tag") ? element.GetAttribute("tag") : null;
                if (tag == null || props.Tag == null || props.Tag.ToString() != tag) props.Tag = tag;
                result.Add(tool);
            }
            tools.SetAll(result);
        }

        private static T ReadEnum<T>(XmlElement element, string name, T fallback) where T : struct
        {
            T value;
            return Enum.TryParse(element.GetAttribute(name), out value) ? value : fallback;
        }

        private static ToolBase CreateTool(string typeName, string key)
        {
            Type type = typeof(ToolBase).Assembly.GetType(typeof(ToolBase).Namespace + "." + typeName);
            if (type == null || type.IsAbstract || !typeof(ToolBase).IsAssignableFrom(type)) type = typeof(ButtonTool);
            return (ToolBase)Activator.CreateInstance(type, key);
        }

        #endregion
    }

    /// <summary>A text box that keeps the tool's width (the plain one sizes itself to its text).</summary>
    internal sealed class EditorTextBox : ToolStripTextBox
    {
        private readonly int _width;

        public EditorTextBox(int width)
        {
            _width = width;
            TextBox.Width = width;
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            return new Size(_width, base.GetPreferredSize(constrainingSize).Height);
        }
    }

    /// <summary>The place along one side of the container where the manager shows its toolbars.</summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition _dockedPosition;
        private UltraToolbarsManager _toolbarsManager;

        public DockedPosition DockedPosition
        {
            get { return _dockedPosition; }
            set
            {
                _dockedPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top
                    : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return _toolbarsManager; }
            set
            {
                if (_toolbarsManager == value) return;
                if (_toolbarsManager != null) _toolbarsManager.RemoveDockArea(this);
                _toolbarsManager = value;
                if (value != null) value.AddDockArea(this);
            }
        }
    }
}
