// Stand-in for the Infragistics UltraWinDock library: a dock manager that shows its panes as
// tabbed panels at the sides of its host control, with pin, close and dock buttons and an XML
// layout. Written from this project's calls; it is not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedTop, DockedLeft, DockedRight, DockedBottom, Floating }
    public enum ChildPaneStyle { TabGroup, HorizontalSplit, VerticalSplit }
    public enum AnimationSpeed { StandardSpeed, UltraFast }
    public enum DragWindowStyle { Standard, LayeredWindowWithoutDropShadow }
    public enum UnpinnedTabHoverAction { None, Flyout }

    public class PaneEventArgs : EventArgs
    {
        public PaneEventArgs(DockablePaneBase pane) { Pane = pane; }
        public DockablePaneBase Pane { get; private set; }
    }

    public delegate void PaneEventHandler(object sender, PaneEventArgs e);

    public class PanesEventArgs : EventArgs
    {
        public PanesEventArgs(DockablePaneBase[] panes) { Panes = panes; }
        public DockablePaneBase[] Panes { get; private set; }
    }

    public delegate void PanesEventHandler(object sender, PanesEventArgs e);

    public class PaneButtonEventArgs : PaneEventArgs
    {
        public PaneButtonEventArgs(DockablePaneBase pane) : base(pane) { }
    }

    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

    public abstract class DockablePaneBase
    {
        public string Key { get; set; }
        public Size Size { get; set; }
    }

    public class PaneSettings
    {
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowMaximize { get; set; }
        public DefaultableBoolean AllowMinimize { get; set; }
        public DefaultableBoolean AllowPin { get; set; }
        public DefaultableBoolean AllowResize { get; set; }
        public DefaultableBoolean AllowClose { get; set; }
        public Appearance Appearance { get; set; }
    }

    /// <summary>A pane that shows one control; it lives in one dock area.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        private readonly PaneSettings _settings = new PaneSettings();
        internal bool _closed;
        internal bool _pinned = true;
        internal DockAreaPane Area;

        /// <summary>
        /// This constructor ignores every argument, so a pane joins an area only when a collection
        /// adds it; UltraWinDock's constructor records the pane's id and its floating and docked
        /// parents.
        /// </summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        public Control Control { get; set; }
        public Size FlyoutSize { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public PaneSettings Settings { get { return _settings; } }
        public string Text { get; set; }
        public string TextTab { get; set; }
        public string ToolTipCaption { get; set; }
        public string ToolTipTab { get; set; }

        /// <summary>Pinning applies to the whole tab group the pane is in.</summary>
        public bool Pinned
        {
            get { return _pinned; }
            set
            {
                _pinned = value;
                if (Area == null) return;
                foreach (DockableControlPane pane in Area.ControlPanes) pane._pinned = value;
                Area.FlyOut = false;
                Area.Sync();
            }
        }

        public bool Closed
        {
            get { return _closed; }
            set
            {
                _closed = value;
                if (Area != null) Area.Sync();
            }
        }

        public bool IsActive { get { return Area != null && Area.View != null && Area.View.IsShowing(this); } }

        public void Show() { Activate(); }

        /// <summary>Opens the pane, selects its tab and, when unpinned, flies its area out.</summary>
        public void Activate()
        {
            _closed = false;
            if (Area == null) return;
            Area.SelectedTabIndex = Area.Panes.List.IndexOf(this);
            if (Area.Manager != null) Area.Manager.FlyOut(_pinned ? null : Area);
            Area.Sync();
        }
    }

    public class DockablePanesCollection : IEnumerable
    {
        private readonly DockAreaPane _owner;
        internal readonly List<DockablePaneBase> List = new List<DockablePaneBase>();

        internal DockablePanesCollection(DockAreaPane owner) { _owner = owner; }

        public void AddRange(DockablePaneBase[] panes)
        {
            foreach (DockablePaneBase pane in panes) Insert(List.Count, pane);
            _owner.Sync();
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        /// <summary>Moves the pane here from whatever area held it.</summary>
        internal void Insert(int index, DockablePaneBase pane)
        {
            DockableControlPane controlPane = pane as DockableControlPane;
            if (controlPane != null)
            {
                if (controlPane.Area != null) controlPane.Area.Panes.List.Remove(controlPane);
                controlPane.Area = _owner;
            }
            List.Insert(Math.Max(0, Math.Min(index, List.Count)), pane);
        }
    }

    /// <summary>One docked group of panes at a side of the host.</summary>
    public class DockAreaPane : DockablePaneBase
    {
        private readonly DockablePanesCollection _panes;
        internal readonly Guid Id;
        internal DockedLocation Location;
        internal UltraDockManager Manager;
        internal AreaView View;
        internal bool FlyOut;

        public DockAreaPane(DockedLocation location, Guid id)
        {
            Location = location;
            Id = id;
            _panes = new DockablePanesCollection(this);
        }

        /// <summary>
        /// ChildPaneStyle is stored but never read, so panes always show as tabs here; UltraWinDock
        /// lays out HorizontalSplit and VerticalSplit groups side by side.
        /// </summary>
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Guid DockedBefore { get; set; }
        public DockablePanesCollection Panes { get { return _panes; } }
        public int SelectedTabIndex { get; set; }
        public Point FloatingLocation { get; set; }

        internal IEnumerable<DockableControlPane> ControlPanes { get { return _panes.List.OfType<DockableControlPane>(); } }

        internal void Sync() { if (Manager != null) Manager.Sync(); }
    }

    public class DockAreasCollection : IEnumerable
    {
        private readonly UltraDockManager _owner;
        internal readonly List<DockAreaPane> List = new List<DockAreaPane>();

        internal DockAreasCollection(UltraDockManager owner) { _owner = owner; }

        public void AddRange(DockAreaPane[] areas)
        {
            foreach (DockAreaPane area in areas) Add(area);
            _owner.Sync();
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        internal void Add(DockAreaPane area)
        {
            area.Manager = _owner;
            List.Add(area);
        }
    }

    /// <summary>Every control pane of every area.</summary>
    public class ControlPanesCollection : IEnumerable
    {
        private readonly UltraDockManager _owner;

        internal ControlPanesCollection(UltraDockManager owner) { _owner = owner; }

        public DockableControlPane this[string key]
        {
            get
            {
                DockableControlPane pane = _owner.FindPane(key);
                if (pane == null) throw new KeyNotFoundException("No pane with key '" + key + "'.");
                return pane;
            }
        }

        public IEnumerator GetEnumerator() { return _owner.AllPanes().GetEnumerator(); }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        private const string RootName = "DockLayout";
        private readonly DockAreasCollection _areas;
        private readonly ClickWatcher _watcher;
        private Control _host;
        private bool _initializing;

        public UltraDockManager(IContainer container)
        {
            if (container != null) container.Add(this);
            _areas = new DockAreasCollection(this);
            _watcher = new ClickWatcher(this);
            Application.AddMessageFilter(_watcher);
        }

        public DockAreasCollection DockAreas { get { return _areas; } }
        public ControlPanesCollection ControlPanes { get { return new ControlPanesCollection(this); } }

        public Control HostControl
        {
            get { return _host; }
            set
            {
                _host = value;
                Sync();
            }
        }

        /// <summary>
        /// These display options are stored but never read in this stub; UltraWinDock applies them
        /// to animation, auto-hide timing, drag feedback, buttons and flat drawing.
        /// </summary>
        public AnimationSpeed AnimationSpeed { get; set; }
        public int AutoHideDelay { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public bool ShowDisabledButtons { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public UnpinnedTabHoverAction UnpinnedTabHoverAction { get; set; }

        public event PaneEventHandler AfterDockChange;
        public event PaneEventHandler AfterToggleDockState;
        public event PanesEventHandler AfterSplitterDrag;
        public event PaneButtonEventHandler AfterPaneButtonClick;

        void ISupportInitialize.BeginInit() { _initializing = true; }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            Sync();
        }

        /// <summary>Writes every area (location, size, selected tab) and every pane (area, index, states).</summary>
        public void SaveAsXML(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings { CloseOutput = false, Encoding = new UTF8Encoding(false), Indent = true };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement(RootName);
                foreach (DockAreaPane area in _areas.List)
                {
                    writer.WriteStartElement("Area");
                    writer.WriteAttributeString("Id", area.Id.ToString());
                    writer.WriteAttributeString("Key", area.Key ?? "");
                    writer.WriteAttributeString("Location", area.Location.ToString());
                    writer.WriteAttributeString("Width", XmlConvert.ToString(area.Size.Width));
                    writer.WriteAttributeString("Height", XmlConvert.ToString(area.Size.Height));
                    writer.WriteAttributeString("SelectedTab", XmlConvert.ToString(area.SelectedTabIndex));
                    writer.WriteEndElement();
                }
                foreach (DockableControlPane pane in AllPanes())
                {
                    writer.WriteStartElement("Pane");
                    writer.WriteAttributeString("Key", pane.Key ?? "");
                    writer.WriteAttributeString("Area", pane.Area.Id.ToString());
                    writer.WriteAttributeString("Index", XmlConvert.ToString(pane.Area.Panes.List.IndexOf(pane)));
                    writer.WriteAttributeString("Closed", XmlConvert.ToString(pane._closed));
                    writer.WriteAttributeString("Pinned", XmlConvert.ToString(pane._pinned));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Restores a layout written by SaveAsXML; anything else throws before any change.</summary>
        public void LoadFromXML(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }))
            {
                doc.Load(reader);
            }
            if (doc.DocumentElement == null || doc.DocumentElement.Name != RootName)
                throw new InvalidDataException("Not a dock layout.");
            var areas = doc.DocumentElement.SelectNodes("Area").Cast<XmlElement>().Select(e => new
            {
                Id = new Guid(e.GetAttribute("Id")),
                Key = e.GetAttribute("Key"),
                Location = (DockedLocation)Enum.Parse(typeof(DockedLocation), e.GetAttribute("Location")),
                Size = new Size(ReadInt(e, "Width"), ReadInt(e, "Height")),
                SelectedTab = ReadInt(e, "SelectedTab")
            }).ToList();
            var panes = doc.DocumentElement.SelectNodes("Pane").Cast<XmlElement>().Select(e => new
            {
                Pane = FindPane(e.GetAttribute("Key")),
                Area = new Guid(e.GetAttribute("Area")),
                Index = ReadInt(e, "Index"),
                Closed = XmlConvert.ToBoolean(e.GetAttribute("Closed")),
                Pinned = XmlConvert.ToBoolean(e.GetAttribute("Pinned"))
            }).Where(p => p.Pane != null).OrderBy(p => p.Index).ToList();
            if (panes.Any(p => !areas.Any(a => a.Id == p.Area)))
                throw new InvalidDataException("A pane refers to an unknown area.");

            foreach (var item in areas)
            {
                DockAreaPane area = _areas.List.FirstOrDefault(a => a.Id == item.Id);
                if (area == null) _areas.Add(area = new DockAreaPane(item.Location, item.Id));
                area.Key = item.Key.Length == 0 ? null : item.Key;
                area.Location = item.Location;
                area.Size = item.Size;
                area.SelectedTabIndex = item.SelectedTab;
                area.FlyOut = false;
            }
            foreach (var item in panes) item.Pane.Area.Panes.List.Remove(item.Pane);
            foreach (var item in panes)
            {
                _areas.List.First(a => a.Id == item.Area).Panes.Insert(item.Index, item.Pane);
                item.Pane._closed = item.Closed;
                item.Pane._pinned = item.Pinned;
            }
            Sync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Application.RemoveMessageFilter(_watcher);
            base.Dispose(disposing);
        }

        private static int ReadInt(XmlElement e, string name)
        {
            return int.Parse(e.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        internal IEnumerable<DockableControlPane> AllPanes()
        {
            return _areas.List.SelectMany(a => a.ControlPanes).ToList();
        }

        internal DockableControlPane FindPane(string key)
        {
            return AllPanes().FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Only one unpinned area flies out at a time.</summary>
        internal void FlyOut(DockAreaPane area)
        {
            foreach (DockAreaPane other in _areas.List) other.FlyOut = other == area;
        }

        /// <summary>Shows every docked area at its side, each one inside the one before it, the host's fill control innermost.</summary>
        internal void Sync()
        {
            if (_initializing || _host == null || _host.IsDisposed) return;
            _host.SuspendLayout();
            foreach (DockAreaPane area in _areas.List)
            {
                if (area.View == null)
                {
                    // Floating areas never get a view, so their panes are not shown at all in this
                    // stub; UltraWinDock shows floating panes in a window of their own.
                    if (area.Location == DockedLocation.Floating || !area.ControlPanes.Any()) continue;
                    area.View = new AreaView(area);
                    _host.Controls.Add(area.View);
                    _host.Controls.Add(area.View.Splitter);
                }
                area.View.Sync();
            }
            foreach (DockAreaPane area in _areas.List.Where(a => a.View != null))
            {
                _host.Controls.SetChildIndex(area.View, 0);
                _host.Controls.SetChildIndex(area.View.Splitter, 0);
            }
            foreach (Control fill in _host.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.Fill && !(c is AreaView)).ToList())
                fill.BringToFront();
            _host.ResumeLayout(true);
        }

        internal void MovePane(DockableControlPane pane, DockedLocation location)
        {
            if (pane.Area.Location == location) return;
            DockAreaPane target = _areas.List.FirstOrDefault(a => a.Location == location);
            if (target == null)
            {
                target = new DockAreaPane(location, Guid.NewGuid()) { Size = new Size(250, 160) };
                _areas.Add(target);
            }
            target.Panes.Insert(target.Panes.List.Count, pane);
            pane.Activate();
            if (AfterDockChange != null) AfterDockChange(this, new PaneEventArgs(pane));
        }

        internal void OnPinClicked(DockableControlPane pane)
        {
            pane.Pinned = !pane.Pinned;
            if (AfterToggleDockState != null) AfterToggleDockState(this, new PaneEventArgs(pane));
        }

        internal void OnCloseClicked(DockableControlPane pane)
        {
            pane.Closed = true;
            if (AfterPaneButtonClick != null) AfterPaneButtonClick(this, new PaneButtonEventArgs(pane));
        }

        internal void OnSplitterMoved(DockAreaPane area)
        {
            if (AfterSplitterDrag != null) AfterSplitterDrag(this, new PanesEventArgs(new DockablePaneBase[] { area }));
        }

        /// <summary>A click outside a flown-out area folds it back.</summary>
        private void OnMouseDown(Control target)
        {
            bool changed = false;
            foreach (DockAreaPane area in _areas.List.Where(a => a.FlyOut && a.View != null))
            {
                Control c = target;
                while (c != null && c != area.View) c = c.Parent;
                if (c != null) continue;
                area.FlyOut = false;
                changed = true;
            }
            if (changed) Sync();
        }

        private sealed class ClickWatcher : IMessageFilter
        {
            private readonly UltraDockManager _owner;

            public ClickWatcher(UltraDockManager owner) { _owner = owner; }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == 0x201 || m.Msg == 0x204) _owner.OnMouseDown(Control.FromChildHandle(m.HWnd));
                return false;
            }
        }
    }

    /// <summary>The panel that shows one area: a caption bar with buttons over the pane tabs, or,
    /// while unpinned and folded, a strip of the pane captions.</summary>
    internal class AreaView : Panel
    {
        private const int StripSize = 24;
        private readonly DockAreaPane _area;
        private readonly Panel _header = new Panel { Dock = DockStyle.Top, Height = 22, BackColor = SystemColors.InactiveCaption };
        private readonly Label _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Button _dock = NewButton("Dock", 44);
        private readonly Button _pin = NewButton("Pin", 44);
        private readonly Button _close = NewButton("X", 22);
        private readonly ContextMenuStrip _dockMenu = new ContextMenuStrip();
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill, ShowToolTips = true };
        private readonly CaptionStrip _strip;
        private readonly Panel _parking = new Panel { Visible = false };
        private readonly Dictionary<DockableControlPane, TabPage> _pages = new Dictionary<DockableControlPane, TabPage>();
        private List<DockableControlPane> _shown = new List<DockableControlPane>();
        private DockableControlPane _selected;
        private bool _showing;
        private bool _expanded;
        private bool _syncing;
        internal readonly AreaSplitter Splitter;

        public AreaView(DockAreaPane area)
        {
            _area = area;
            _strip = new CaptionStrip(this) { Dock = DockStyle.Fill };
            Splitter = new AreaSplitter(this);
            _header.Controls.Add(_caption);
            _header.Controls.Add(_dock);
            _header.Controls.Add(_pin);
            _header.Controls.Add(_close);
            Controls.Add(_tabs);
            Controls.Add(_strip);
            Controls.Add(_header);
            Controls.Add(_parking);
            foreach (DockedLocation location in new[] { DockedLocation.DockedLeft, DockedLocation.DockedRight, DockedLocation.DockedTop, DockedLocation.DockedBottom })
            {
                DockedLocation target = location;
                _dockMenu.Items.Add(location.ToString().Substring(6), null, delegate { if (_selected != null) _area.Manager.MovePane(_selected, target); });
            }
            _dock.Click += delegate { _dockMenu.Show(_dock, new Point(0, _dock.Height)); };
            _pin.Click += delegate { if (_selected != null) _area.Manager.OnPinClicked(_selected); };
            _close.Click += delegate { if (_selected != null) _area.Manager.OnCloseClicked(_selected); };
            _tabs.SelectedIndexChanged += delegate
            {
                if (_syncing || _tabs.SelectedIndex < 0 || _tabs.SelectedIndex >= _shown.Count) return;
                DockableControlPane pane = _shown[_tabs.SelectedIndex];
                _area.SelectedTabIndex = _area.Panes.List.IndexOf(pane);
                if (_expanded && !pane._pinned) _area.Manager.FlyOut(_area);
                Sync();
            };
        }

        internal List<DockableControlPane> Shown { get { return _shown; } }
        internal DockAreaPane Area { get { return _area; } }
        internal bool Vertical { get { return _area.Location == DockedLocation.DockedLeft || _area.Location == DockedLocation.DockedRight; } }

        internal bool IsShowing(DockableControlPane pane) { return _showing && _expanded && _selected == pane; }

        internal void Sync()
        {
            _syncing = true;
            List<DockableControlPane> visible = _area.ControlPanes.Where(p => !p._closed).ToList();
            foreach (DockableControlPane pane in _area.ControlPanes.Where(p => p._closed && p.Control != null && p.Control.Parent != _parking))
                _parking.Controls.Add(pane.Control);
            if (!visible.SequenceEqual(_shown))
            {
                _tabs.TabPages.Clear();
                foreach (DockableControlPane pane in visible)
                {
                    if (!_pages.ContainsKey(pane)) _pages.Add(pane, new TabPage());
                    _tabs.TabPages.Add(_pages[pane]);
                }
                _shown = visible;
            }
            foreach (DockableControlPane pane in visible)
            {
                TabPage page = _pages[pane];
                page.Text = pane.TextTab ?? pane.Text;
                page.ToolTipText = pane.ToolTipTab;
                if (pane.Control != null && pane.Control.Parent != page)
                {
                    pane.Control.Dock = DockStyle.Fill;
                    page.Controls.Add(pane.Control);
                }
            }
            int index = _area.SelectedTabIndex;
            _selected = index >= 0 && index < _area.Panes.List.Count ? _area.Panes.List[index] as DockableControlPane : null;
            if (_selected == null || _selected._closed) _selected = visible.FirstOrDefault();
            if (_selected != null)
            {
                _area.SelectedTabIndex = _area.Panes.List.IndexOf(_selected);
                _tabs.SelectedTab = _pages[_selected];
                _caption.Text = " " + _selected.Text;
                _pin.Text = _selected._pinned ? "Unpin" : "Pin";
                // AllowClose is the only pane setting this stub honours; the other Allow settings
                // are ignored here, while UltraWinDock applies them to the matching buttons and
                // actions.
                _close.Visible = _selected.Settings.AllowClose != DefaultableBoolean.False;
            }

            _showing = _selected != null && _area.Location != DockedLocation.Floating;
            _expanded = _selected != null && (_selected._pinned || _area.FlyOut);
            _header.Visible = _tabs.Visible = _expanded;
            _strip.Visible = !_expanded;
            Dock = Splitter.Dock = DockFor(_area.Location);
            Splitter.Cursor = Vertical ? Cursors.VSplit : Cursors.HSplit;
            if (Vertical) Width = _expanded ? _area.Size.Width : StripSize;
            else Height = _expanded ? _area.Size.Height : StripSize;
            Visible = _showing;
            Splitter.Visible = _showing && _expanded;
            _strip.Invalidate();
            _syncing = false;
        }

        private static DockStyle DockFor(DockedLocation location)
        {
            switch (location)
            {
                case DockedLocation.DockedTop: return DockStyle.Top;
                case DockedLocation.DockedBottom: return DockStyle.Bottom;
                case DockedLocation.DockedRight: return DockStyle.Right;
                default: return DockStyle.Left;
            }
        }

        private static Button NewButton(string text, int width)
        {
            Button button = new Button { Text = text, Width = width, Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat, TabStop = false };
            button.FlatAppearance.BorderSize = 0;
            return button;
        }
    }

    /// <summary>Dragging it resizes its area.</summary>
    internal class AreaSplitter : Control
    {
        private readonly AreaView _view;
        private Point _start;
        private Size _startSize;
        private bool _dragging;

        public AreaSplitter(AreaView view)
        {
            _view = view;
            Width = Height = 4;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _start = MousePosition;
            _startSize = _view.Area.Size;
            _dragging = true;
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragging) return;
            DockedLocation location = _view.Area.Location;
            int sign = location == DockedLocation.DockedLeft || location == DockedLocation.DockedTop ? 1 : -1;
            Point delta = new Point(MousePosition.X - _start.X, MousePosition.Y - _start.Y);
            _view.Area.Size = _view.Vertical
                ? new Size(Math.Max(40, _startSize.Width + sign * delta.X), _startSize.Height)
                : new Size(_startSize.Width, Math.Max(40, _startSize.Height + sign * delta.Y));
            if (_view.Vertical) _view.Width = _view.Area.Size.Width;
            else _view.Height = _view.Area.Size.Height;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_dragging) return;
            _dragging = false;
            Capture = false;
            _view.Area.Manager.OnSplitterMoved(_view.Area);
        }
    }

    /// <summary>The folded form of an unpinned area: its pane captions; a click flies the pane out.</summary>
    internal class CaptionStrip : Control
    {
        private readonly AreaView _view;
        private readonly List<KeyValuePair<Rectangle, DockableControlPane>> _items = new List<KeyValuePair<Rectangle, DockableControlPane>>();

        public CaptionStrip(AreaView view)
        {
            _view = view;
            BackColor = SystemColors.ControlLight;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _items.Clear();
            bool vertical = _view.Vertical;
            int offset = 4;
            foreach (DockableControlPane pane in _view.Shown)
            {
                string text = pane.TextTab ?? pane.Text ?? "";
                int length = (int)e.Graphics.MeasureString(text, Font).Width + 16;
                Rectangle rect = vertical ? new Rectangle(2, offset, Width - 5, length) : new Rectangle(offset, 2, length, Height - 5);
                e.Graphics.FillRectangle(SystemBrushes.Control, rect);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
                if (vertical)
                {
                    e.Graphics.TranslateTransform(rect.Right - 2, rect.Top);
                    e.Graphics.RotateTransform(90);
                    e.Graphics.DrawString(text, Font, SystemBrushes.ControlText, 8, 2);
                    e.Graphics.ResetTransform();
                }
                else
                {
                    e.Graphics.DrawString(text, Font, SystemBrushes.ControlText, rect.Left + 8, rect.Top + 2);
                }
                _items.Add(new KeyValuePair<Rectangle, DockableControlPane>(rect, pane));
                offset += length + 4;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            DockableControlPane pane = PaneAt(e.Location);
            if (pane != null) pane.Activate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            DockableControlPane pane = PaneAt(PointToClient(MousePosition));
            if (pane != null && _view.Area.Manager.UnpinnedTabHoverAction == UnpinnedTabHoverAction.Flyout) pane.Activate();
        }

        private DockableControlPane PaneAt(Point point)
        {
            return _items.Where(i => i.Key.Contains(point)).Select(i => i.Value).FirstOrDefault();
        }
    }

    /// <summary>Designer placeholders: the manager shows the panes itself, so these take no space.</summary>
    public class WindowDockingArea : Control
    {
        public WindowDockingArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : Control
    {
        public DockableWindow() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Control
    {
        public AutoHideControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }

    public class UnpinnedTabArea : Control
    {
        public UnpinnedTabArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }
}
