// Stand-in for the Infragistics tab control types this project uses
// (Infragistics.Win.UltraWinTabControl, .UltraWinTabs) and for the Infragistics Composite UI
// tab workspace (Infragistics.Practices.CompositeUI.WinForms.UltraTabWorkspace): each smart part
// shows in a tab of a WinForms TabControl. Written from this project's calls; it is not the
// vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Practices.CompositeUI.WinForms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { None, HeaderArea, Tab }
    public enum TabCloseButtonVisibility { Default, Always, Never, WhenSelected, WhenSelectedOrHotTracked }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Standard, VisualStudio, Office2007Ribbon }
    public enum ViewStyle { Default, Standard, Office2003, Office2007, VisualStudio2005 }

    public class UltraTabSharedControlsPage : Panel
    {
        public UltraTabSharedControlsPage() { Visible = false; }
    }

    public class UltraTabPageControl : TabPage
    {
    }

    public class UltraTab
    {
        private readonly UltraTabWorkspace _owner;
        internal bool Closing;

        internal UltraTab(UltraTabWorkspace owner, object smartPart, string text)
        {
            _owner = owner;
            SmartPart = smartPart;
            TabPage = new UltraTabPageControl();
            Text = text;
        }

        internal object SmartPart { get; private set; }
        public string Key { get; set; }
        public string Text { get { return TabPage.Text; } set { TabPage.Text = value; } }
        public UltraTabPageControl TabPage { get; private set; }
        public Control TabControl { get { return _owner; } }

        /// <summary>Does what the tab's close button does: TabClosing (may cancel), then TabClosed.</summary>
        public void Close() { _owner.CloseTab(this); }
    }

    public class TabsCollection : IEnumerable
    {
        private readonly List<UltraTab> _tabs;

        internal TabsCollection(List<UltraTab> tabs) { _tabs = tabs; }

        public int Count { get { return _tabs.Count; } }
        public UltraTab this[int index] { get { return _tabs[index]; } }
        public UltraTab this[string key] { get { return _tabs[IndexOf(key)]; } }
        public bool Exists(string key) { return IndexOf(key) > -1; }
        public int IndexOf(string key) { return _tabs.FindIndex(t => t.Key == key); }
        public IEnumerator GetEnumerator() { return _tabs.ToList().GetEnumerator(); }
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }

    public class TabClosingEventArgs : CancelEventArgs
    {
        public TabClosingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }

    public class TabClosedEventArgs : EventArgs
    {
        public TabClosedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void TabClosingEventHandler(object sender, TabClosingEventArgs e);
    public delegate void TabClosedEventHandler(object sender, TabClosedEventArgs e);
}

namespace Infragistics.Practices.CompositeUI.WinForms
{
    /// <summary>A workspace that shows each smart part in a tab titled from its SmartPartInfo.</summary>
    public class UltraTabWorkspace : UserControl, IWorkspace, ISupportInitialize
    {
        private readonly List<UltraTab> _tabs = new List<UltraTab>();
        private readonly TabControl _tabControl = new TabControl();
        private readonly Button _closeButton = new Button();
        private UltraTab _lastSelected;

        public UltraTabWorkspace()
        {
            Tabs = new TabsCollection(_tabs);
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.SelectedIndexChanged += delegate { RaiseSelectedTabChanged(); };
            // This stub has one close button for the whole workspace, at its top right. It closes
            // the selected tab and is shown whenever any tab exists. CloseButtonLocation and
            // TabCloseButtonVisibility never change it, whereas the library shows no close buttons
            // when the location is None.
            _closeButton.Text = "x";
            _closeButton.Size = new System.Drawing.Size(20, 20);
            _closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _closeButton.Visible = false;
            _closeButton.Click += delegate { if (SelectedTab != null) SelectedTab.Close(); };
            Controls.Add(_closeButton);
            Controls.Add(_tabControl);
            Resize += delegate { _closeButton.Location = new System.Drawing.Point(Width - _closeButton.Width - 2, 0); };
            PassHelpOn(_tabControl);
        }

        /// <summary>Under Mono a help request (F1) stays with the focused control; as on Windows, one
        /// that the tab header or a control of a view leaves unhandled goes on to the workspace.</summary>
        private void PassHelpOn(Control control)
        {
            control.HelpRequested += delegate(object sender, HelpEventArgs e) { if (!e.Handled && Contains(control)) OnHelpRequested(e); };
            control.ControlAdded += delegate(object sender, ControlEventArgs e) { PassHelpOn(e.Control); };
            foreach (Control child in control.Controls) PassHelpOn(child);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event TabClosingEventHandler TabClosing;
        public event TabClosedEventHandler TabClosed;

        public TabsCollection Tabs { get; private set; }
        /// <summary>
        /// This stub stores the appearance, tab-moving, width, shared-page, tab-list, mnemonic and
        /// style settings but never reads them, so they leave the plain TabControl unchanged.
        /// </summary>
        public Infragistics.Win.Appearance ActiveTabAppearance { get; set; }
        public Infragistics.Win.Appearance TabHeaderAreaAppearance { get; set; }
        public bool AllowTabMoving { get; set; }
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public TabCloseButtonVisibility TabCloseButtonVisibility { get; set; }
        public int MaxTabWidth { get; set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public DefaultableBoolean UseMnemonics { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }

        private UltraTab SelectedTab
        {
            get { return _tabs.FirstOrDefault(t => t.TabPage == _tabControl.SelectedTab); }
        }

        public object ActiveSmartPart { get { return SelectedTab == null ? null : SelectedTab.SmartPart; } }

        public ReadOnlyCollection<object> SmartParts { get { return _tabs.Select(t => t.SmartPart).ToList().AsReadOnly(); } }

        public void Show(object smartPart) { Show(smartPart, null); }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Control control = (Control)smartPart;
            string title = smartPartInfo != null ? smartPartInfo.Title : control.Text;
            UltraTab tab = TabOf(smartPart);
            if (tab == null)
            {
                tab = new UltraTab(this, smartPart, title);
                control.Dock = DockStyle.Fill;
                tab.TabPage.Controls.Add(control);
                _tabs.Add(tab);
                _tabControl.TabPages.Add(tab.TabPage);
                _closeButton.Visible = true;
                _closeButton.BringToFront();
            }
            else if (smartPartInfo != null)
            {
                tab.Text = title;
            }
            control.Show();
            Activate(smartPart);
        }

        public void Activate(object smartPart)
        {
            UltraTab tab = TabOf(smartPart);
            if (tab == null) return;
            _tabControl.SelectedTab = tab.TabPage;
            RaiseSelectedTabChanged();
        }

        public void Hide(object smartPart) { ((Control)smartPart).Hide(); }

        public void Close(object smartPart)
        {
            UltraTab tab = TabOf(smartPart);
            if (tab == null) return;
            if (tab.Closing) RemoveTab(tab); else tab.Close();
        }

        internal void CloseTab(UltraTab tab)
        {
            if (tab.Closing) return;
            TabClosingEventArgs closing = new TabClosingEventArgs(tab);
            if (TabClosing != null) TabClosing(this, closing);
            if (closing.Cancel) return;
            tab.Closing = true;
            if (TabClosed != null) TabClosed(this, new TabClosedEventArgs(tab));
            RemoveTab(tab);
        }

        private void RemoveTab(UltraTab tab)
        {
            if (!_tabs.Remove(tab)) return;
            _tabControl.TabPages.Remove(tab.TabPage);
            Control control = (Control)tab.SmartPart;
            if (!control.IsDisposed && control.Parent == tab.TabPage) tab.TabPage.Controls.Remove(control);
            tab.TabPage.Dispose();
            // Mono's TabControl selects the next page when the selected one goes, but leaves it hidden.
            if (_tabControl.SelectedTab != null) _tabControl.SelectedTab.Show();
            _closeButton.Visible = _tabs.Count > 0;
            RaiseSelectedTabChanged();
        }

        private UltraTab TabOf(object smartPart) { return _tabs.FirstOrDefault(t => t.SmartPart == smartPart); }

        private void RaiseSelectedTabChanged()
        {
            UltraTab selected = SelectedTab;
            if (selected == _lastSelected) return;
            _lastSelected = selected;
            if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(selected));
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
