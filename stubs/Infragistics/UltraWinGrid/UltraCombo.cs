// Stand-in for the Infragistics WinForms grid's drop-down combo (UltraWinGrid.UltraCombo), written
// from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A combo over a bound list: shows DisplayMember, Value is the ValueMember of the chosen item
    /// (set with any value equal to it by number or text). After binding it builds a layout with the
    /// list's columns and raises InitializeLayout.
    /// </summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        private readonly UltraGridLayout layout;
        private UltraComboStyle dropDownStyle = UltraComboStyle.DropDown;
        private int initCount;
        private object pendingValue;
        private bool hasPendingValue;
        private bool binding;

        public UltraCombo()
        {
            layout = new UltraGridLayout(null) { Combo = this };
            base.DropDownStyle = ComboBoxStyle.DropDown;
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event EventHandler ValueChanged;

        public UltraGridLayout DisplayLayout => layout;

        public new UltraComboStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                Bind(() => base.DataSource = value);
                OnBound();
            }
        }

        public new string DisplayMember
        {
            get { return base.DisplayMember; }
            set { Bind(() => base.DisplayMember = value); ApplyPendingValue(); }
        }

        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { Bind(() => base.ValueMember = value); ApplyPendingValue(); }
        }

        /// <summary>
        /// Binding chooses no row: the first row the list box selects when bound is taken back,
        /// and no ValueChanged is raised for it.
        /// </summary>
        private void Bind(Action bind)
        {
            int before = SelectedIndex;
            binding = true;
            try
            {
                bind();
                if (before < 0 && SelectedIndex >= 0) SelectedIndex = -1;
            }
            finally
            {
                binding = false;
            }
        }

        /// <summary>The chosen item's ValueMember value (the item itself without ValueMember); null when none.</summary>
        public object Value
        {
            get
            {
                if (SelectedIndex < 0) return null;
                if (string.IsNullOrEmpty(ValueMember)) return SelectedItem;
                return SelectedValue;
            }
            set
            {
                pendingValue = value;
                hasPendingValue = true;
                ApplyPendingValue();
            }
        }

        private void ApplyPendingValue()
        {
            if (!hasPendingValue) return;
            object value = pendingValue;
            if (value == null || value is DBNull)
            {
                SelectedIndex = -1;
                return;
            }
            for (int i = 0; i < Items.Count; i++)
            {
                object v = string.IsNullOrEmpty(ValueMember) ? Items[i] : FilterItemOnProperty(Items[i], ValueMember);
                if (DataValueComparer.AreEqual(v, value))
                {
                    SelectedIndex = i;
                    return;
                }
            }
            SelectedIndex = -1;
        }

        /// <summary>The bound list changed: band 0's columns are made from its items' properties, then InitializeLayout.</summary>
        private void OnBound()
        {
            UltraGridBand band = layout.Bands[0];
            List<UltraGridColumn> cols = new List<UltraGridColumn>();
            object ds = base.DataSource;
            if (ds != null)
            {
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(ds);
                foreach (PropertyDescriptor pd in props)
                {
                    UltraGridColumn c = band.Columns.Find(pd.Name) ?? new UltraGridColumn(band, pd.Name, pd);
                    c.Property = pd;
                    if (!cols.Contains(c)) cols.Add(c);
                }
            }
            band.Columns.SetAll(cols);
            if (initCount == 0) InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(layout));
            ApplyPendingValue();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (binding) return;
            if (SelectedIndex >= 0) hasPendingValue = false;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
        }
    }
}
