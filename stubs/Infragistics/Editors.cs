// Stand-in for the Infragistics UltraWinEditors and UltraWinDataSource libraries: a text box, a
// combo over a value list, a check box, and a data source that holds column definitions.
// Written from this project's calls; it is not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A combo that offers the items of its value list. Value is the selected item's DataValue; in
    /// DropDown style text that matches no item is the value itself.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();
        private DropDownStyle _dropDownStyle;

        public UltraComboEditor()
        {
            _items.Changed += delegate { FillList(); };
            DropDownStyle = DropDownStyle.DropDown;
        }

        public new ValueListItemsCollection Items { get { return _items; } }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool SyncWithCurrencyManager { get; set; }

        public new DropDownStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set
            {
                _dropDownStyle = value;
                base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public object Value
        {
            get
            {
                ValueListItem item = SelectedItem as ValueListItem;
                if (item == null || item.ToString() != Text)
                {
                    item = FindItem(Text, true);
                }

                if (item != null)
                {
                    return item.DataValue;
                }

                return _dropDownStyle != DropDownStyle.DropDownList && Text.Length > 0 ? Text : null;
            }
            set
            {
                ValueListItem item = value == null ? null : FindItem(value, false);
                SelectedIndex = item == null ? -1 : base.Items.IndexOf(item);
                if (item == null && _dropDownStyle != DropDownStyle.DropDownList)
                {
                    Text = value == null ? string.Empty : Convert.ToString(value);
                }
            }
        }

        // By display text, or by data value: Equals first, then the same string.
        private ValueListItem FindItem(object value, bool byText)
        {
            foreach (ValueListItem item in _items)
            {
                if (byText ? string.Equals(item.ToString(), (string)value) : Equals(item.DataValue, value))
                {
                    return item;
                }
            }

            if (!byText)
            {
                foreach (ValueListItem item in _items)
                {
                    if (string.Equals(Convert.ToString(item.DataValue), Convert.ToString(value)))
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        private void FillList()
        {
            BeginUpdate();
            base.Items.Clear();
            foreach (ValueListItem item in _items)
            {
                base.Items.Add(item);
            }

            EndUpdate();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraCheckEditor : CheckBox
    {
    }
}

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        internal string Key { get; private set; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly List<UltraDataColumn> _columns = new List<UltraDataColumn>();

        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
            {
                _columns.Add((UltraDataColumn)column);
            }
        }
    }

    public class UltraDataBand
    {
        public UltraDataBand() { Columns = new UltraDataColumnsCollection(); }
        public UltraDataColumnsCollection Columns { get; private set; }
    }

    /// <summary>A component that holds a band of column definitions.</summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer container)
        {
            Band = new UltraDataBand();
            if (container != null)
            {
                container.Add(this);
            }
        }

        public UltraDataBand Band { get; private set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
