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
        public ValueListSortStyle SortStyle { get; set; }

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
