using System;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Fills a combo editor from a DataTable and reads the picked row back. Each item's DataValue
    /// is the row's "ID" (the first column when there is none), its text the display column, and
    /// its Tag the DataRowView itself.
    /// </summary>
    public static class ComboHelper
    {
        public static void FillCombo(UltraComboEditor cmb, DataTable dt, string displayMember)
        {
            FillCombo(cmb, dt, displayMember, 0);
        }

        /// <summary>
        /// Replaces the combo's items by one per row of dt, in row order, and selects the item at
        /// position selectedIndex (none when the table has fewer rows).
        /// </summary>
        public static void FillCombo(UltraComboEditor cmb, DataTable dt, string displayMember, int selectedIndex)
        {
            if (cmb == null) throw new ArgumentNullException("cmb");
            cmb.Items.Clear();
            if (dt == null) return;

            string valueMember = dt.Columns.Contains("ID") ? "ID" : dt.Columns[0].ColumnName;
            foreach (DataRowView drv in dt.DefaultView)
            {
                ValueListItem item = new ValueListItem(drv[valueMember], Convert.ToString(drv[displayMember]));
                item.Tag = drv;
                cmb.Items.Add(item);
            }

            if (selectedIndex >= 0 && selectedIndex < cmb.Items.Count)
                cmb.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// The selected item's value as a number; 0 (the "none" ID of these tables) when nothing
        /// is selected or the value is empty.
        /// </summary>
        public static int SelectDataValue(UltraComboEditor cmb)
        {
            ValueListItem item = SelectedItem(cmb);
            if (item == null || item.DataValue == null || item.DataValue == DBNull.Value) return 0;
            string text = Convert.ToString(item.DataValue);
            if (text.Length == 0) return 0;
            return Convert.ToInt32(item.DataValue);
        }

        /// <summary>
        /// The row behind the selected item, or null when nothing is selected.
        /// </summary>
        public static DataRowView SelectDataValueList(UltraComboEditor cmb)
        {
            ValueListItem item = SelectedItem(cmb);
            return item == null ? null : item.Tag as DataRowView;
        }

        /// <summary>
        /// The position of the first item whose value equals value, or -1 when none does.
        /// </summary>
        public static int GetCmbIndex(UltraComboEditor cmb, int value)
        {
            if (cmb == null) throw new ArgumentNullException("cmb");
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                object v = cmb.Items[i].DataValue;
                if (v == null || v == DBNull.Value) continue;
                int n;
                if (v is string)
                {
                    if (int.TryParse((string)v, out n) && n == value) return i;
                }
                else if (v is IConvertible && Convert.ToInt32(v) == value)
                {
                    return i;
                }
            }
            return -1;
        }

        private static ValueListItem SelectedItem(UltraComboEditor cmb)
        {
            if (cmb == null) throw new ArgumentNullException("cmb");
            int index = cmb.SelectedIndex;
            if (index < 0 || index >= cmb.Items.Count) return null;
            return cmb.Items[index];
        }
    }
}
