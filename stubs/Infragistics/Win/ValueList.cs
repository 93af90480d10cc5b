// Stand-in for the Infragistics WinForms suite (Infragistics.Win.ValueList), written from this program's callers only.
using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.Win
{
    /// <summary>A list of data value / display text pairs, for combo editors and grid columns.</summary>
    public class ValueList : IValueList
    {
        private readonly ValueListItemsCollection items;
        private Appearance appearance;

        public ValueList()
        {
            items = new ValueListItemsCollection(this);
            SelectedItemIndex = -1;
        }

        /// <summary>Creates a list with a numeric key (the key only names the list).</summary>
        public ValueList(int key) : this()
        {
            Key = key.ToString();
        }

        public ValueList(string key) : this()
        {
            Key = key;
        }

        public string Key { get; set; }
        public object Tag { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public int MaxDropDownItems { get; set; } = 8;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValueListItemsCollection ValueListItems
        {
            get { return items; }
        }

        public int SelectedItemIndex { get; set; }

        /// <summary>The first item whose DataValue matches (ints, enums and numeric strings compare by number).</summary>
        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem item in items)
            {
                if (DataValueComparer.AreEqual(item.DataValue, dataValue)) return item;
            }
            return null;
        }

        /// <summary>The index of the first item whose display text equals the text (ignoring case), or -1.</summary>
        public int FindStringExact(string text)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (string.Equals(items[i].DisplayText, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        /// <summary>The index of the first item whose display text starts with the text (ignoring case), or -1.</summary>
        public int FindString(string text)
        {
            if (text == null) return -1;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].DisplayText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        public object GetValue(int index)
        {
            if (index < 0 || index >= items.Count) return null;
            return items[index].DataValue;
        }

        public string GetText(object dataValue)
        {
            ValueListItem item = FindByDataValue(dataValue);
            return item == null ? null : item.DisplayText;
        }

        public string GetText(int index)
        {
            if (index < 0 || index >= items.Count) return null;
            return items[index].DisplayText;
        }

        public ValueList Clone()
        {
            ValueList copy = new ValueList();
            copy.Key = Key;
            copy.SortStyle = SortStyle;
            foreach (ValueListItem item in items)
            {
                ValueListItem c = new ValueListItem(item.DataValue, item.DisplayText);
                c.Tag = item.Tag;
                c.CheckState = item.CheckState;
                copy.ValueListItems.Add(c);
            }
            return copy;
        }
    }

    /// <summary>A value list filled from a data source (a list, DataTable or DataView) by display and value member.</summary>
    public class BindableValueList : ValueList
    {
        public BindableValueList()
        {
        }

        public BindableValueList(object dataSource, string dataMember, string displayMember, string valueMember)
        {
            SetDataBinding(dataSource, dataMember, displayMember, valueMember);
        }

        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
        public string DisplayMember { get; private set; }
        public string ValueMember { get; private set; }

        public void SetDataBinding(object dataSource, string dataMember, string displayMember, string valueMember)
        {
            DataSource = dataSource;
            DataMember = dataMember;
            DisplayMember = displayMember;
            ValueMember = valueMember;
            ValueListItems.Clear();
            foreach (ValueListItem item in ListSourceReader.ReadItems(dataSource, dataMember, displayMember, valueMember))
                ValueListItems.Add(item);
        }
    }
}
