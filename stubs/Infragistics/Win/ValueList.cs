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

        /// <summary>Creates a list with a numeric key (the key only names the list; nothing here reads it).</summary>
        public ValueList(int key) : this()
        {
        }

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

    /// <summary>A value list filled from a data source; the program only asks whether a list is one, and makes none.</summary>
    public class BindableValueList : ValueList
    {
    }
}
