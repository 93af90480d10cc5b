// Stand-in for the Infragistics WinForms suite (Infragistics.Win.ValueListItemsCollection), written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
    /// <summary>The ordered items of a <see cref="ValueList"/>.</summary>
    public class ValueListItemsCollection : IList, IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        private readonly ValueList owner;

        public ValueListItemsCollection(ValueList owner)
        {
            this.owner = owner;
        }

        /// <summary>Raised after items are added, removed or changed.</summary>
        public event EventHandler Changed;

        /// <summary>The value list these items belong to.</summary>
        public ValueList ValueList
        {
            get { return owner; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public ValueListItem this[int index]
        {
            get { return items[index]; }
        }

        public ValueListItem Add(ValueListItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            item.Collection = this;
            items.Add(item);
            OnChanged();
            return item;
        }

        public ValueListItem Add(object dataValue)
        {
            return Add(new ValueListItem(dataValue));
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            return Add(new ValueListItem(dataValue, displayText));
        }

        public void AddRange(ValueListItem[] range)
        {
            if (range == null) return;
            foreach (ValueListItem item in range)
            {
                if (item == null) continue;
                item.Collection = this;
                items.Add(item);
            }
            OnChanged();
        }

        public void Insert(int index, ValueListItem item)
        {
            item.Collection = this;
            items.Insert(index, item);
            OnChanged();
        }

        public void Remove(ValueListItem item)
        {
            if (items.Remove(item))
            {
                item.Collection = null;
                OnChanged();
            }
        }

        public void RemoveAt(int index)
        {
            ValueListItem item = items[index];
            items.RemoveAt(index);
            item.Collection = null;
            OnChanged();
        }

        public void Clear()
        {
            foreach (ValueListItem item in items) item.Collection = null;
            items.Clear();
            OnChanged();
        }

        public int IndexOf(ValueListItem item)
        {
            return items.IndexOf(item);
        }

        public ValueListItem[] All
        {
            get { return items.ToArray(); }
        }

        public IEnumerator<ValueListItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        internal void OnItemChanged(ValueListItem item)
        {
            OnChanged();
        }

        private void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        // IList, so the items can back a WinForms list control.
        object IList.this[int index]
        {
            get { return items[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { Add(value as ValueListItem ?? new ValueListItem(value)); return items.Count - 1; }
        bool IList.Contains(object value) { return items.Contains(value as ValueListItem); }
        int IList.IndexOf(object value) { return items.IndexOf(value as ValueListItem); }
        void IList.Insert(int index, object value) { Insert(index, value as ValueListItem ?? new ValueListItem(value)); }
        void IList.Remove(object value) { Remove(value as ValueListItem); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
    }
}
