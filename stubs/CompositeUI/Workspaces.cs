// Stand-in for the Composite UI Application Block's smart part infrastructure
// (Microsoft.Practices.CompositeUI.SmartParts) and its WinForms workspaces
// (Microsoft.Practices.CompositeUI.WinForms: DeckWorkspace, WindowWorkspace, WindowSmartPartInfo).
// Written from this project's calls; it is not the vendor's code.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    public interface ISmartPartInfo
    {
        string Title { get; set; }
        string Description { get; set; }
    }

    public class SmartPartInfo : ISmartPartInfo
    {
        public SmartPartInfo() { }

        public SmartPartInfo(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A place that shows smart parts (views).</summary>
    public interface IWorkspace
    {
        object ActiveSmartPart { get; }
        ReadOnlyCollection<object> SmartParts { get; }
        void Show(object smartPart);
        void Show(object smartPart, ISmartPartInfo smartPartInfo);
        void Activate(object smartPart);
        void Hide(object smartPart);
        void Close(object smartPart);
    }
}

namespace Microsoft.Practices.CompositeUI.WinForms
{
    /// <summary>Shows its smart parts stacked, the last shown or activated on top.</summary>
    public class DeckWorkspace : Control, IWorkspace
    {
        private readonly List<object> _smartParts = new List<object>();

        public object ActiveSmartPart { get { return _smartParts.Count == 0 ? null : _smartParts[_smartParts.Count - 1]; } }

        public ReadOnlyCollection<object> SmartParts { get { return new List<object>(_smartParts).AsReadOnly(); } }

        public void Show(object smartPart) { Show(smartPart, null); }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Control control = (Control)smartPart;
            if (!_smartParts.Contains(smartPart))
            {
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
            Activate(smartPart);
        }

        public void Activate(object smartPart)
        {
            _smartParts.Remove(smartPart);
            _smartParts.Add(smartPart);
            Control control = (Control)smartPart;
            control.Show();
            control.BringToFront();
        }

        public void Hide(object smartPart) { ((Control)smartPart).Hide(); }

        public void Close(object smartPart)
        {
            _smartParts.Remove(smartPart);
            Controls.Remove((Control)smartPart);
        }
    }

    public class WindowSmartPartInfo : SmartPartInfo
    {
        public WindowSmartPartInfo()
        {
            MinimizeBox = true;
            MaximizeBox = true;
            ControlBox = true;
            Keys = new Dictionary<string, object>();
        }

        public bool Modal { get; set; }
        public bool MinimizeBox { get; set; }
        public bool MaximizeBox { get; set; }
        public bool ControlBox { get; set; }
        public Icon Icon { get; set; }
        public Point Location { get; set; }
        /// <summary>Extra window settings by name.</summary>
        public Dictionary<string, object> Keys { get; private set; }
    }

    /// <summary>Shows each smart part in a window of its own, modal parts as dialogs of the owner.</summary>
    public class WindowWorkspace : IWorkspace
    {
        private readonly Dictionary<Control, Form> _windows = new Dictionary<Control, Form>();
        private readonly List<object> _smartParts = new List<object>();
        private readonly IWin32Window _owner;
        private object _active;

        public WindowWorkspace() { }

        public WindowWorkspace(IWin32Window owner) { _owner = owner; }

        public Utility.ReadOnlyDictionary<Control, Form> Windows { get { return new Utility.ReadOnlyDictionary<Control, Form>(_windows); } }

        public object ActiveSmartPart { get { return _active; } }

        public ReadOnlyCollection<object> SmartParts { get { return new List<object>(_smartParts).AsReadOnly(); } }

        public void Show(object smartPart) { Show(smartPart, null); }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            WindowSmartPartInfo info = smartPartInfo as WindowSmartPartInfo;
            if (info == null)
            {
                info = new WindowSmartPartInfo();
                if (smartPartInfo != null)
                {
                    info.Title = smartPartInfo.Title;
                    info.Description = smartPartInfo.Description;
                }
            }
            OnShow((Control)smartPart, info);
        }

        public void Activate(object smartPart)
        {
            _active = smartPart;
            _windows[(Control)smartPart].Activate();
        }

        public void Hide(object smartPart) { OnHide((Control)smartPart); }

        public void Close(object smartPart) { OnClose((Control)smartPart); }

        protected virtual void OnShow(Control smartPart, WindowSmartPartInfo smartPartInfo)
        {
            Form form = GetOrCreateForm(smartPart);
            OnApplySmartPartInfo(smartPart, smartPartInfo);
            if (!_smartParts.Contains(smartPart)) _smartParts.Add(smartPart);
            _active = smartPart;
            smartPart.Show();
            if (smartPartInfo.Modal)
            {
                form.ShowDialog(_owner);
                form.Dispose();
            }
            else
            {
                if (!form.Visible)
                {
                    if (_owner != null) form.Show(_owner); else form.Show();
                }
                form.Activate();
            }
        }

        protected virtual void OnApplySmartPartInfo(Control smartPart, WindowSmartPartInfo smartPartInfo)
        {
            Form form = _windows[smartPart];
            form.Text = smartPartInfo.Title;
            form.MinimizeBox = smartPartInfo.MinimizeBox;
            form.MaximizeBox = smartPartInfo.MaximizeBox;
            form.ControlBox = smartPartInfo.ControlBox;
            form.ShowIcon = smartPartInfo.Icon != null;
            if (smartPartInfo.Icon != null) form.Icon = smartPartInfo.Icon;
            if (!smartPartInfo.Location.IsEmpty)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = smartPartInfo.Location;
            }
        }

        protected virtual void OnHide(Control smartPart) { _windows[smartPart].Hide(); }

        protected virtual void OnClose(Control smartPart) { _windows[smartPart].Close(); }

        protected Form GetOrCreateForm(Control control)
        {
            Form form;
            if (!_windows.TryGetValue(control, out form))
            {
                form = new Form();
                form.ClientSize = control.Size;
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                _windows.Add(control, form);
                form.FormClosed += delegate { WindowClosed(control); };
            }
            return form;
        }

        /// <summary>The part leaves the workspace; it stays on the closed form for later handlers.</summary>
        private void WindowClosed(Control control)
        {
            _windows.Remove(control);
            _smartParts.Remove(control);
            if (_active == control) _active = null;
        }
    }
}
