// Stand-in for the Infragistics WinForms suite: reads value/display pairs from a data source, written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win
{
    /// <summary>Turns a data source (DataTable, DataSet, DataView, IList, IEnumerable) into value list items.</summary>
    internal static class ListSourceReader
    {
        public static IEnumerable ResolveList(object dataSource)
        {
            if (dataSource == null) return new object[0];
            DataSet ds = dataSource as DataSet;
            if (ds != null) return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : (IEnumerable)new object[0];
            DataTable dt = dataSource as DataTable;
            if (dt != null) return dt.DefaultView;
            IListSource ls = dataSource as IListSource;
            if (ls != null) return ls.GetList();
            IEnumerable e = dataSource as IEnumerable;
            if (e != null && !(dataSource is string)) return e;
            return new object[] { dataSource };
        }

        public static object GetMember(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            DataRowView drv = row as DataRowView;
            if (drv != null)
            {
                return drv.Row.Table.Columns.Contains(member) ? drv[member] : null;
            }
            DataRow dr = row as DataRow;
            if (dr != null)
            {
                return dr.Table.Columns.Contains(member) ? dr[member] : null;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        public static List<ValueListItem> ReadItems(object dataSource, string displayMember, string valueMember)
        {
            List<ValueListItem> result = new List<ValueListItem>();
            foreach (object row in ResolveList(dataSource))
            {
                object value = GetMember(row, string.IsNullOrEmpty(valueMember) ? displayMember : valueMember);
                object display = GetMember(row, string.IsNullOrEmpty(displayMember) ? valueMember : displayMember);
                ValueListItem item = new ValueListItem(value, display == null || display is DBNull ? string.Empty : Convert.ToString(display));
                item.Tag = row;
                result.Add(item);
            }
            return result;
        }
    }
}
