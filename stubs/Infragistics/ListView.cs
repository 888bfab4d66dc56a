// Stand-in for the Infragistics UltraWinListView library: a ListView with keyed items, an active
// item, selection and in-place label editing that raises ItemExitedEditMode.
// Written from this project's calls; it is not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { List, Details }
    public enum ColumnAutoSizeMode { None, AllItems }
    public enum AutoFitColumns { None, ResizeAllColumns }

    public class ItemExitedEditModeEventArgs : EventArgs
    {
        public ItemExitedEditModeEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; private set; }
    }

    public delegate void ItemExitedEditModeEventHandler(object sender, ItemExitedEditModeEventArgs e);

    /// <summary>
    /// This stub's event args carry no data, so a handler can only read the selection from the list
    /// itself.
    /// </summary>
    public class ItemSelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

    public class UltraListViewItemSettings
    {
        private readonly UltraListView _owner;

        internal UltraListViewItemSettings(UltraListView owner) { _owner = owner; }

        /// <summary>In-place label editing is possible only when True.</summary>
        public DefaultableBoolean AllowEdit { get; set; }

        public bool HideSelection
        {
            get { return _owner.HideSelection; }
            set { _owner.HideSelection = value; }
        }
    }

    /// <summary>
    /// AutoSizeMode and DataType are stored but never read in this stub. Width only sets the
    /// smallest width the single column may have, and it takes effect the next time FitColumn runs:
    /// on a view change, at EndInit or on a resize.
    /// </summary>
    public class UltraListViewMainColumn
    {
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public Type DataType { get; set; }
        public int Width { get; set; }
    }

    /// <summary>
    /// This stub reads only FullRowSelect from these settings, so column moving, sizing, sorting,
    /// auto-fitting and ImageSize have no effect. FullRowSelect itself takes effect only when
    /// ApplyView runs, which is when View is set or EndInit is called.
    /// </summary>
    public class UltraListViewDetailsSettings
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnSizing { get; set; }
        public bool AllowColumnSorting { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public bool FullRowSelect { get; set; }
        public Size ImageSize { get; set; }
    }

    /// <summary>
    /// ImageSize is never read in this stub. MultiColumn, like FullRowSelect, takes effect only at
    /// the next ApplyView.
    /// </summary>
    public class UltraListViewListSettings
    {
        public Size ImageSize { get; set; }
        public bool MultiColumn { get; set; }
    }

    public class UltraListViewItem
    {
        internal readonly ListViewItem Item;

        internal UltraListViewItem(string key, string text)
        {
            Item = new ListViewItem(text) { Name = key, Tag = this };
        }

        public string Key { get { return Item.Name; } }

        public string Text
        {
            get { return Item.Text; }
            set { Item.Text = value; }
        }

        private UltraListView Owner { get { return Item.ListView as UltraListView; } }

        /// <summary>Starts editing the label in place, when the list allows editing.</summary>
        public void BeginEdit()
        {
            if (Owner != null && Owner.ItemSettings.AllowEdit == DefaultableBoolean.True)
            {
                Owner.BeginEdit(this);
            }
        }

        /// <summary>Commits or cancels a running edit of this item; does nothing otherwise.</summary>
        public void EndEdit(bool cancel)
        {
            if (Owner != null)
            {
                Owner.EndEdit(this, cancel);
            }
        }

        /// <summary>A detached copy with the same key and text.</summary>
        public UltraListViewItem Clone()
        {
            return new UltraListViewItem(Key, Text);
        }
    }

    public class UltraListViewItemsCollection : IEnumerable
    {
        private readonly UltraListView _owner;

        internal UltraListViewItemsCollection(UltraListView owner) { _owner = owner; }

        private ListView.ListViewItemCollection Items { get { return _owner.BaseItems; } }

        public int Count { get { return Items.Count; } }

        public UltraListViewItem this[int index] { get { return (UltraListViewItem)Items[index].Tag; } }

        public UltraListViewItem Add(string key, string text)
        {
            UltraListViewItem item = new UltraListViewItem(key, text);
            Items.Add(item.Item);
            return item;
        }

        public int IndexOf(string key)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Name == key)
                {
                    return i;
                }
            }

            return -1;
        }

        public void RemoveAt(int index)
        {
            _owner.EndEdit(this[index], true);
            Items.RemoveAt(index);
        }

        public void Clear()
        {
            _owner.EndEdit(null, true);
            Items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            List<UltraListViewItem> items = new List<UltraListViewItem>();
            foreach (ListViewItem item in Items)
            {
                items.Add((UltraListViewItem)item.Tag);
            }

            return items.GetEnumerator();
        }
    }

    public class UltraListViewSelectedItemsCollection : IEnumerable
    {
        private readonly UltraListView _owner;

        internal UltraListViewSelectedItemsCollection(UltraListView owner) { _owner = owner; }

        public int Count { get { return _owner.BaseSelectedItems.Count; } }

        public void Clear()
        {
            foreach (ListViewItem item in new ArrayList(_owner.BaseSelectedItems))
            {
                item.Selected = false;
            }
        }

        public void Add(UltraListViewItem item)
        {
            item.Item.Selected = true;
        }

        public IEnumerator GetEnumerator()
        {
            List<UltraListViewItem> items = new List<UltraListViewItem>();
            foreach (ListViewItem item in _owner.BaseSelectedItems)
            {
                items.Add((UltraListViewItem)item.Tag);
            }

            return items.GetEnumerator();
        }
    }

    /// <summary>
    /// A list of keyed items. In-place editing shows a text box over the item's label: Enter or
    /// leaving it commits, Escape cancels; either way ItemExitedEditMode follows, with the item's
    /// Text already holding the result. F2 edits the active item.
    /// </summary>
    public class UltraListView : ListView, ISupportInitialize
    {
        private readonly ColumnHeader _column = new ColumnHeader();
        private UltraListViewItem _editItem;
        private EditBox _editBox;
        private UltraListViewStyle _view;

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            ItemSettings = new UltraListViewItemSettings(this);
            MainColumn = new UltraListViewMainColumn();
            ViewSettingsDetails = new UltraListViewDetailsSettings();
            ViewSettingsList = new UltraListViewListSettings();
            base.Columns.Add(_column);
            HeaderStyle = ColumnHeaderStyle.None;
            ApplyView();
        }

        public event ItemExitedEditModeEventHandler ItemExitedEditMode;
        public new event ItemSelectionChangedEventHandler ItemSelectionChanged;

        public new UltraListViewItemsCollection Items { get; private set; }
        public new UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
        public UltraListViewItemSettings ItemSettings { get; private set; }
        public UltraListViewMainColumn MainColumn { get; private set; }
        public UltraListViewDetailsSettings ViewSettingsDetails { get; private set; }
        public UltraListViewListSettings ViewSettingsList { get; private set; }

        public new UltraListViewStyle View
        {
            get { return _view; }
            set { _view = value; ApplyView(); }
        }

        /// <summary>The focused item, or null.</summary>
        public UltraListViewItem ActiveItem
        {
            get { return FocusedItem == null ? null : FocusedItem.Tag as UltraListViewItem; }
        }

        internal ListView.ListViewItemCollection BaseItems { get { return base.Items; } }
        internal ListView.SelectedListViewItemCollection BaseSelectedItems { get { return base.SelectedItems; } }

        /// <summary>
        /// Does nothing in this stub. The view settings that ApplyView reads are picked up again at
        /// EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { ApplyView(); }

        // One column of items, shown as a details view with its header hidden, unless MultiColumn.
        private void ApplyView()
        {
            bool details = _view == UltraListViewStyle.Details || !ViewSettingsList.MultiColumn;
            base.View = details ? System.Windows.Forms.View.Details : System.Windows.Forms.View.List;
            FullRowSelect = ViewSettingsDetails.FullRowSelect;
            HeaderStyle = _view == UltraListViewStyle.Details ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            FitColumn();
        }

        private void FitColumn()
        {
            int width = Math.Max(MainColumn.Width, ClientSize.Width - 4);
            if (_column.Width != width)
            {
                _column.Width = width;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitColumn();
        }

        internal void BeginEdit(UltraListViewItem item)
        {
            EndEdit(null, false);
            item.Item.EnsureVisible();
            _editItem = item;
            _editBox = new EditBox { Text = item.Text, Bounds = item.Item.GetBounds(ItemBoundsPortion.Label) };
            _editBox.Width = Math.Max(_editBox.Width, ClientSize.Width - _editBox.Left);
            _editBox.KeyDown += EditBox_KeyDown;
            _editBox.LostFocus += delegate { EndEdit(null, false); };
            Controls.Add(_editBox);
            _editBox.BringToFront();
            _editBox.Focus();
            _editBox.SelectAll();
        }

        /// <summary>Ends the running edit (of any item when item is null).</summary>
        internal void EndEdit(UltraListViewItem item, bool cancel)
        {
            if (_editItem == null || (item != null && item != _editItem))
            {
                return;
            }

            UltraListViewItem edited = _editItem;
            EditBox box = _editBox;
            _editItem = null;
            _editBox = null;
            if (!cancel)
            {
                edited.Text = box.Text;
            }

            bool refocus = box.Focused;
            Controls.Remove(box);
            box.Dispose();
            if (refocus)
            {
                Focus();
            }

            if (ItemExitedEditMode != null)
            {
                ItemExitedEditMode(this, new ItemExitedEditModeEventArgs(edited));
            }
        }

        private void EditBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EndEdit(null, e.KeyCode == Keys.Escape);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && ActiveItem != null)
            {
                ActiveItem.BeginEdit();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ItemSelectionChanged != null)
            {
                ItemSelectionChanged(this, new ItemSelectionChangedEventArgs());
            }
        }

        // Enter and Escape belong to the edit box, not to the form's accept and cancel buttons.
        private class EditBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                return keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);
            }
        }
    }
}
