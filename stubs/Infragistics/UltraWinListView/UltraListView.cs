// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinListView), written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle
    {
        Details = 0,
        List = 1,
        Icons = 2,
        Tiles = 3,
        Thumbnails = 4,
    }

    public enum SelectionType
    {
        Default = 0,
        None = 1,
        Single = 2,
        Extended = 3,
    }

    /// <summary>An item of a list view: its key and the value shown as its text.</summary>
    public class UltraListViewItem : IKeyedSubObject
    {
        private object value;

        public UltraListViewItem()
        {
            ListViewItem = new ListViewItem();
            ListViewItem.Tag = this;
        }

        /// <summary>Creates an item with the key (its text until a value is set).</summary>
        public UltraListViewItem(object key) : this()
        {
            Key = key == null ? null : Convert.ToString(key);
        }

        public UltraListViewItem(string key, object value) : this(key)
        {
            Value = value;
        }

        public string Key
        {
            get { return ListViewItem.Name; }
            set
            {
                ListViewItem.Name = value;
                if (this.value == null) ListViewItem.Text = value;
            }
        }

        /// <summary>The value; its text is what the list shows.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                ListViewItem.Text = value == null ? Key : Convert.ToString(value);
            }
        }

        /// <summary>The WinForms list item showing this item.</summary>
        public ListViewItem ListViewItem { get; private set; }

        public override string ToString()
        {
            return ListViewItem.Text;
        }
    }

    /// <summary>The items of a list view. Keys ignore case.</summary>
    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>, IEnumerable
    {
        private readonly UltraListView owner;
        private readonly List<UltraListViewItem> items = new List<UltraListViewItem>();

        internal UltraListViewItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        /// <summary>All items, as an array of keyed objects.</summary>
        public object[] All
        {
            get { return items.ToArray(); }
        }

        public UltraListViewItem Add(UltraListViewItem item)
        {
            items.Add(item);
            owner.BaseItems.Add(item.ListViewItem);
            return item;
        }

        public void Remove(UltraListViewItem item)
        {
            if (items.Remove(item)) owner.BaseItems.Remove(item.ListViewItem);
        }

        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>Items in one state (selected…), taken as a snapshot when enumerated.</summary>
    public abstract class UltraListViewStateSpecificItemsCollectionBase : IEnumerable
    {
        protected abstract List<UltraListViewItem> Snapshot();

        public UltraListViewItemEnumerator GetEnumerator()
        {
            return new UltraListViewItemEnumerator(Snapshot());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Walks a snapshot, so items may be moved while enumerating.</summary>
        public class UltraListViewItemEnumerator : IEnumerator<UltraListViewItem>
        {
            private readonly List<UltraListViewItem> items;
            private int index = -1;

            public UltraListViewItemEnumerator(List<UltraListViewItem> items)
            {
                this.items = items;
            }

            public UltraListViewItem Current
            {
                get { return items[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                index++;
                return index < items.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            public void Dispose()
            {
            }
        }
    }

    public class UltraListViewSelectedItemsCollection : UltraListViewStateSpecificItemsCollectionBase
    {
        private readonly UltraListView owner;

        internal UltraListViewSelectedItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        protected override List<UltraListViewItem> Snapshot()
        {
            List<UltraListViewItem> list = new List<UltraListViewItem>();
            foreach (UltraListViewItem i in owner.Items)
            {
                if (i.ListViewItem.Selected) list.Add(i);
            }
            return list;
        }
    }

    public class UltraListViewListViewSettings
    {
        private readonly UltraListView owner;
        private bool multiColumn = true;

        internal UltraListViewListViewSettings(UltraListView owner)
        {
            this.owner = owner;
        }

        /// <summary>Whether items flow into several columns (false: one column).</summary>
        public bool MultiColumn
        {
            get { return multiColumn; }
            set
            {
                multiColumn = value;
                owner.ApplyView();
            }
        }

        /// <summary>
        /// ImageSize is only stored and nothing in this stub reads it, whereas the Infragistics
        /// list view sizes the images of its list view with it.
        /// </summary>
        public Size ImageSize { get; set; }
    }

    public class UltraListViewDetailsViewSettings
    {
        public Size ColumnHeaderImageSize { get; set; }
    }

    public class UltraListViewItemSettings
    {
        private readonly UltraListView owner;
        private SelectionType selectionType;

        internal UltraListViewItemSettings(UltraListView owner)
        {
            this.owner = owner;
        }

        public SelectionType SelectionType
        {
            get { return selectionType; }
            set
            {
                selectionType = value;
                // SelectionType.None only turns off multi-select in this stub, so one item can
                // still be selected, whereas in the Infragistics list view None allows no
                // selection at all.
                owner.MultiSelect = value == SelectionType.Extended || value == SelectionType.Default;
            }
        }
    }

    /// <summary>A list view of keyed items; ActiveItem is the focused (or first selected) item.</summary>
    public class UltraListView : ListView, ISupportInitialize
    {
        private readonly UltraListViewItemsCollection items;
        private readonly UltraListViewSelectedItemsCollection selectedItems;
        private UltraListViewStyle view = UltraListViewStyle.Details;

        public UltraListView()
        {
            items = new UltraListViewItemsCollection(this);
            selectedItems = new UltraListViewSelectedItemsCollection(this);
            ViewSettingsList = new UltraListViewListViewSettings(this);
            ViewSettingsDetails = new UltraListViewDetailsViewSettings();
            ItemSettings = new UltraListViewItemSettings(this);
            HideSelection = false;
            ApplyView();
        }

        public new UltraListViewItemsCollection Items
        {
            get { return items; }
        }

        internal ListViewItemCollection BaseItems
        {
            get { return base.Items; }
        }

        public new UltraListViewSelectedItemsCollection SelectedItems
        {
            get { return selectedItems; }
        }

        public UltraListViewItem ActiveItem
        {
            get
            {
                ListViewItem f = FocusedItem;
                if (f != null && f.ListView == this) return f.Tag as UltraListViewItem;
                if (base.SelectedItems.Count > 0) return base.SelectedItems[0].Tag as UltraListViewItem;
                return null;
            }
            set
            {
                if (value == null) return;
                value.ListViewItem.Focused = true;
                if (!MultiSelect) foreach (ListViewItem i in base.SelectedItems) i.Selected = false;
                value.ListViewItem.Selected = true;
            }
        }

        public new UltraListViewStyle View
        {
            get { return view; }
            set
            {
                view = value;
                ApplyView();
            }
        }

        public UltraListViewListViewSettings ViewSettingsList { get; private set; }
        public UltraListViewDetailsViewSettings ViewSettingsDetails { get; private set; }
        public UltraListViewItemSettings ItemSettings { get; private set; }
        public int ScrollbarSmallChangeHorizontal { get; set; }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
            ApplyView();
        }

        internal void ApplyView()
        {
            switch (view)
            {
                case UltraListViewStyle.List:
                    if (ViewSettingsList != null && !ViewSettingsList.MultiColumn)
                    {
                        // One column: a details view with a single full-width column and no header.
                        base.View = System.Windows.Forms.View.Details;
                        HeaderStyle = ColumnHeaderStyle.None;
                        if (Columns.Count == 0) Columns.Add(string.Empty);
                        Columns[0].Width = Math.Max(ClientSize.Width - 4, 100);
                        FullRowSelect = true;
                    }
                    else
                    {
                        base.View = System.Windows.Forms.View.List;
                    }
                    break;
                case UltraListViewStyle.Icons:
                    base.View = System.Windows.Forms.View.LargeIcon;
                    break;
                case UltraListViewStyle.Tiles:
                // Thumbnails is shown as WinForms tiles in this stub rather than as the image
                // thumbnails the Infragistics list view draws.
                case UltraListViewStyle.Thumbnails:
                    base.View = System.Windows.Forms.View.Tile;
                    break;
                default:
                    base.View = System.Windows.Forms.View.Details;
                    if (Columns.Count == 0) Columns.Add(string.Empty, Math.Max(ClientSize.Width - 4, 100));
                    break;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (base.View == System.Windows.Forms.View.Details && Columns.Count == 1) Columns[0].Width = Math.Max(ClientSize.Width - 4, 100);
        }
    }
}
