// Stand-in for the Infragistics UltraWinStatusBar library: a status bar shown as a StatusStrip,
// its panels as labels, hosted controls and buttons. Written from this project's calls; it is
// not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Text, Button, Control }
    public enum PanelSizingMode { Fixed, Automatic, Spring }

    public class PanelEventArgs : EventArgs
    {
        public PanelEventArgs(UltraStatusPanel panel) { Panel = panel; }
        public UltraStatusPanel Panel { get; private set; }
    }

    public delegate void PanelEventHandler(object sender, PanelEventArgs e);

    /// <summary>One part of the status bar; changes show at once.</summary>
    public class UltraStatusPanel
    {
        private string _text;
        private PanelStyle _style;
        private Control _control;
        private bool _visible = true;
        private int _width = 100;
        private PanelSizingMode _sizingMode;
        private Appearance _appearance;
        internal UltraStatusBar Bar;
        internal ToolStripItem Item;

        public string Key { get; set; }
        public string Text { get { return _text; } set { _text = value; Update(); } }
        /// <summary>
        /// Changing Style or Control drops the panel's tool-strip item. Once the panel belongs to a
        /// bar, every item of the strip is rebuilt, so the new kind of item shows at once.
        /// </summary>
        public PanelStyle Style { get { return _style; } set { _style = value; Reset(); } }
        public Control Control { get { return _control; } set { _control = value; Reset(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Update(); } }
        public int Width { get { return _width; } set { _width = value; Update(); } }
        public PanelSizingMode SizingMode { get { return _sizingMode; } set { _sizingMode = value; Update(); } }

        public Appearance Appearance
        {
            get { return _appearance ?? (_appearance = new Appearance()); }
            set { _appearance = value; Update(); }
        }

        internal ToolStripItem CreateItem()
        {
            if (_style == PanelStyle.Control && _control != null) return new ToolStripControlHost(_control);
            if (_style == PanelStyle.Button)
            {
                ToolStripButton button = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
                button.Click += delegate { if (Bar != null) Bar.OnButtonClick(this); };
                return button;
            }
            return new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
        }

        internal void Update()
        {
            if (Item == null) return;
            if (!(Item is ToolStripControlHost)) Item.Text = _text;
            Item.Available = _visible;
            // A hosted control keeps its own (scaled) size.
            Item.AutoSize = _sizingMode != PanelSizingMode.Fixed || Item is ToolStripControlHost;
            if (!Item.AutoSize) Item.Width = _width;
            ToolStripStatusLabel label = Item as ToolStripStatusLabel;
            if (label != null) label.Spring = _sizingMode == PanelSizingMode.Spring;
            // This stub uses only the Image of the panel's Appearance, and only for button panels.
            // Colors and the other appearance settings have no effect.
            if (Item is ToolStripButton) Item.Image = Appearance.Image as Image;
            if (Item.Owner != null) Item.Owner.PerformLayout();
        }

        private void Reset()
        {
            Item = null;
            if (Bar != null) Bar.Rebuild();
        }
    }

    public class UltraStatusPanelsCollection : IEnumerable
    {
        private readonly List<UltraStatusPanel> _list = new List<UltraStatusPanel>();
        private readonly UltraStatusBar _bar;

        internal UltraStatusPanelsCollection(UltraStatusBar bar) { _bar = bar; }

        public int Count { get { return _list.Count; } }
        public UltraStatusPanel this[int index] { get { return _list[index]; } }

        public UltraStatusPanel this[string key]
        {
            get
            {
                UltraStatusPanel panel = _list.Find(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
                if (panel == null) throw new KeyNotFoundException("No status panel with key '" + key + "'.");
                return panel;
            }
        }

        public void Add(UltraStatusPanel panel) { AddRange(new[] { panel }); }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels)
            {
                panel.Bar = _bar;
                _list.Add(panel);
            }
            _bar.Rebuild();
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }

        internal List<UltraStatusPanel> List { get { return _list; } }
    }

    public class UltraStatusBar : Control
    {
        private readonly StatusStrip _strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        private readonly UltraStatusPanelsCollection _panels;

        public UltraStatusBar()
        {
            _panels = new UltraStatusPanelsCollection(this);
            Dock = DockStyle.Bottom;
            Height = 23;
            Controls.Add(_strip);
            _strip.Font = Font;
        }

        /// <summary>The panels draw with the control's font, as the real status bar does, not with
        /// the larger default font of a StatusStrip.</summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _strip.Font = Font;
        }

        public UltraStatusPanelsCollection Panels { get { return _panels; } }

        public event PanelEventHandler ButtonClick;

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, Math.Max(height, 23), specified);
        }

        internal void Rebuild()
        {
            _strip.SuspendLayout();
            _strip.Items.Clear();
            foreach (UltraStatusPanel panel in _panels.List)
            {
                if (panel.Item == null) panel.Item = panel.CreateItem();
                panel.Update();
                _strip.Items.Add(panel.Item);
            }
            _strip.ResumeLayout(true);
        }

        internal void OnButtonClick(UltraStatusPanel panel)
        {
            if (ButtonClick != null) ButtonClick(this, new PanelEventArgs(panel));
        }
    }
}
