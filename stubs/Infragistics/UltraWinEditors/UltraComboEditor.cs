// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinEditors.UltraComboEditor), written from this program's callers only.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Carries no data in this stub. The Infragistics arguments also describe the rejected entry
    /// and let the handler choose how the editor responds.
    /// </summary>
    public class ValidationErrorEventArgs : EventArgs
    {
    }

    public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

    /// <summary>
    /// A combo box over a <see cref="ValueList"/>. Value is the selected item's DataValue
    /// (matched by number for ints, enums and numeric strings); in DropDown style typed text that
    /// matches no item is the value itself.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private ValueList valueList;
        private Infragistics.Win.DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        private Infragistics.Win.AutoCompleteMode autoCompleteMode;
        private object dataSource;
        private string displayMember;
        private string valueMember;
        private bool refilling;
        private bool settingValue;
        private bool readOnly;
        private int lastIndex = -1;
        private object lastValue;
        private object unmatchedValue;
        private AppearanceBinding appearanceBinding;
        private readonly EditorButtonHost buttons;

        public UltraComboEditor()
        {
            buttons = new EditorButtonHost(this);
            ValueList = new ValueList();
        }

        /// <summary>A transparent (or partly transparent) colour keeps the default back colour, which this box can't show through.</summary>
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value.A < 255 && !value.IsEmpty) base.BackColor = System.Drawing.Color.Empty;
                else base.BackColor = value;
            }
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler AfterCloseUp;
        public event ValidationErrorEventHandler ItemNotInList;

        /// <summary>The list whose items are shown. Setting it replaces the items.</summary>
        public ValueList ValueList
        {
            get { return valueList; }
            set
            {
                if (valueList != null) valueList.ValueListItems.Changed -= OnItemsChanged;
                valueList = value ?? new ValueList();
                valueList.ValueListItems.Changed += OnItemsChanged;
                Refill();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ValueListItemsCollection Items
        {
            get { return valueList.ValueListItems; }
        }

        /// <summary>Fills the list from rows of a DataTable, DataView, list or sequence.</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        public new string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; Rebind(); }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; Rebind(); }
        }

        public new ValueListItem SelectedItem
        {
            get
            {
                int i = base.SelectedIndex;
                return i >= 0 && i < base.Items.Count ? base.Items[i] as ValueListItem : null;
            }
            set
            {
                SelectedIndex = value == null ? -1 : base.Items.IndexOf(value);
            }
        }

        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                // An index past the items (an empty list, for example) clears the selection.
                unmatchedValue = null;
                if (value < -1 || value >= base.Items.Count) value = -1;
                base.SelectedIndex = value;
                if (value == -1 && base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = string.Empty;
                RaiseValueChangedIfNeeded();
            }
        }

        /// <summary>The selected item's DataValue; in DropDown style unmatched text; null when empty.</summary>
        public object Value
        {
            get
            {
                ValueListItem item = SelectedItem;
                if (item != null) return item.DataValue;
                if (base.DropDownStyle == ComboBoxStyle.DropDownList) return unmatchedValue;
                string t = base.Text;
                if (string.IsNullOrEmpty(t)) return null;
                int i = valueList.FindStringExact(t);
                if (i >= 0) return valueList.ValueListItems[i].DataValue;
                return t;
            }
            set
            {
                // ValueChanged once, for the new value (not for the steps the selection goes through).
                settingValue = true;
                try
                {
                    unmatchedValue = null;
                    if (value == null || value is DBNull)
                    {
                        base.SelectedIndex = -1;
                        if (base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = string.Empty;
                    }
                    else
                    {
                        ValueListItem item = valueList.FindByDataValue(value);
                        if (item != null)
                        {
                            base.SelectedIndex = base.Items.IndexOf(item);
                        }
                        else
                        {
                            // A drop-down list keeps a value it has no item for (nothing is shown).
                            if (base.DropDownStyle == ComboBoxStyle.DropDownList) unmatchedValue = value;
                            base.SelectedIndex = -1;
                            if (base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = Convert.ToString(value);
                        }
                    }
                }
                finally
                {
                    settingValue = false;
                }
                RaiseValueChangedIfNeeded();
            }
        }

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                object keep = Value;
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                ApplyAutoComplete();
                if (keep != null) Value = keep;
            }
        }

        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode
        {
            get { return autoCompleteMode; }
            set { autoCompleteMode = value; ApplyAutoComplete(); }
        }

        /// <summary>While read-only the selection and text can't be changed by the user.</summary>
        public bool ReadOnly
        {
            // Here only KeyPress input is dropped, and index changes are undone only while the box
            // has focus, so keys that raise no KeyPress, such as Delete, still edit the text.
            // Infragistics' ReadOnly blocks all editing by the user, but not values set from code.
            get { return readOnly; }
            set { readOnly = value; }
        }

        public bool LimitToList { get; set; }
        /// <summary>
        /// AlwaysInEditMode and Nullable are only stored and nothing here reads them. In
        /// Infragistics, AlwaysInEditMode keeps the editor in edit mode without focus, and Nullable
        /// controls whether an empty value is allowed.
        /// </summary>
        public bool AlwaysInEditMode { get; set; }
        public bool Nullable { get; set; } = true;
        public ValueListSortStyle SortStyle
        {
            get { return valueList.SortStyle; }
            set { valueList.SortStyle = value; Refill(); }
        }

        private AppearanceBinding Binding
        {
            get { return appearanceBinding ?? (appearanceBinding = new AppearanceBinding(this)); }
        }

        public bool IsItemInList
        {
            get { return SelectedItem != null || valueList.FindStringExact(base.Text) >= 0; }
        }

        /// <summary>Removes all items and the value.</summary>
        public void Clear()
        {
            unmatchedValue = null;
            valueList.ValueListItems.Clear();
            base.Text = string.Empty;
            RaiseValueChangedIfNeeded();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Refill();
            Binding.Apply();
        }

        private void Rebind()
        {
            if (dataSource == null) return;
            object keep = Value;
            valueList.ValueListItems.Changed -= OnItemsChanged;
            try
            {
                valueList.ValueListItems.Clear();
                foreach (ValueListItem item in ListSourceReader.ReadItems(dataSource, displayMember, valueMember))
                    valueList.ValueListItems.Add(item);
            }
            finally
            {
                valueList.ValueListItems.Changed += OnItemsChanged;
            }
            Refill();
            if (keep != null) Value = keep;
        }

        private void OnItemsChanged(object sender, EventArgs e)
        {
            Refill();
        }

        /// <summary>Copies the value list's items into the combo box, keeping the selected item if it is still there.</summary>
        private void Refill()
        {
            ValueListItem selected = SelectedItem;
            string text = base.Text;
            refilling = true;
            try
            {
                BeginUpdate();
                base.Items.Clear();
                ValueListItem[] all = valueList.ValueListItems.All;
                if (valueList.SortStyle == ValueListSortStyle.Ascending || valueList.SortStyle == ValueListSortStyle.Descending)
                {
                    Array.Sort(all, (a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase));
                    if (valueList.SortStyle == ValueListSortStyle.Descending) Array.Reverse(all);
                }
                foreach (ValueListItem item in all) base.Items.Add(item);
                EndUpdate();
                int i = selected == null ? -1 : base.Items.IndexOf(selected);
                if (i >= 0) base.SelectedIndex = i;
                else if (base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = text;
            }
            finally
            {
                refilling = false;
            }
            // Items taken out of the list take the selection with them without a ValueChanged
            // (the value was not changed); choosing an item again raises it.
            if (selected != null && SelectedItem == null)
                lastValue = Value;
            else
                RaiseValueChangedIfNeeded();
        }

        private void ApplyAutoComplete()
        {
            switch (autoCompleteMode)
            {
                case Infragistics.Win.AutoCompleteMode.Append:
                    base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
                    break;
                case Infragistics.Win.AutoCompleteMode.Suggest:
                    base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
                    break;
                case Infragistics.Win.AutoCompleteMode.SuggestAppend:
                    base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                    break;
                default:
                    base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                    return;
            }
            base.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        private void RaiseValueChangedIfNeeded()
        {
            if (refilling || settingValue) return;
            object v = Value;
            if (DataValueComparer.AreEqual(v, lastValue) && (v == null) == (lastValue == null)) return;
            lastValue = v;
            EventHandler h = ValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (refilling) return;
            if (readOnly && base.SelectedIndex != lastIndex && Focused)
            {
                int back = lastIndex;
                refilling = true;
                try
                {
                    base.SelectedIndex = back < base.Items.Count ? back : -1;
                }
                finally
                {
                    refilling = false;
                }
                return;
            }
            lastIndex = base.SelectedIndex;
            if (lastIndex >= 0) unmatchedValue = null;
            base.OnSelectedIndexChanged(e);
            EventHandler h = SelectionChanged;
            if (h != null) h(this, EventArgs.Empty);
            RaiseValueChangedIfNeeded();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!refilling && base.DropDownStyle != ComboBoxStyle.DropDownList) RaiseValueChangedIfNeeded();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            EventHandler h = AfterCloseUp;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (LimitToList && base.DropDownStyle != ComboBoxStyle.DropDownList && !string.IsNullOrEmpty(base.Text) && !IsItemInList)
            {
                ValidationErrorEventHandler h = ItemNotInList;
                if (h != null) h(this, new ValidationErrorEventArgs());
            }
        }
    }
}
