using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// How a filter condition compares. Several spellings name the same comparison (Eq, Equal,
    /// EqualTo, Equals, rrEqual, equal); Like and like match text (a value without % or _ matches
    /// from the start).
    /// </summary>
    public enum rrFilterComparisionOperator
    {
        equal = 0,
        notEqual,
        less,
        lessEqual,
        grater,
        graterEqual,
        like,
        betweenIncluded,
        empty,
        Equal = equal,
        Eq = equal,
        EqualTo = equal,
        Equals = equal,
        rrEqual = equal,
        Like = like
    }

    /// <summary>The kinds of filter the standard filter panel offers.</summary>
    public enum rrFilterQueryType
    {
        All = 0,
        Filtered = 1,
        All2 = 2,
        SByTable = 3
    }

    /// <summary>Texts of the comparison operators for the filter dialog and filter captions.</summary>
    public static class rrFilterCommon
    {
        public static string Operator(rrFilterComparisionOperator op)
        {
            switch (op)
            {
                case rrFilterComparisionOperator.notEqual: return "<>";
                case rrFilterComparisionOperator.less: return "<";
                case rrFilterComparisionOperator.lessEqual: return "<=";
                case rrFilterComparisionOperator.grater: return ">";
                case rrFilterComparisionOperator.graterEqual: return ">=";
                case rrFilterComparisionOperator.like: return "like";
                case rrFilterComparisionOperator.betweenIncluded: return "between";
                case rrFilterComparisionOperator.empty: return "is empty";
                default: return "=";
            }
        }

        internal static string ValueText(object value)
        {
            if (value == null || value == DBNull.Value) return "''";
            if (value is DateTime) return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            if (value is string) return "'" + value + "'";
            if (value is bool) return (bool)value ? "1" : "0";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// One condition "column operator value [and value2]". Conditions follow each other with AND;
    /// LogicalOr starts a new group joined with OR; LogicalNot negates the condition.
    /// </summary>
    public class rrFilterCondition
    {
        public rrFilterCondition()
        {
        }

        public rrFilterCondition(rrTableColumn column)
        {
            Column = column;
            Operator = column != null && column.IsText ? rrFilterComparisionOperator.like : rrFilterComparisionOperator.equal;
        }

        public rrFilterCondition(rrTableColumn column, rrFilterComparisionOperator op, object value)
        {
            Column = column;
            Operator = op;
            Value = value;
        }

        [Browsable(false)]
        public rrTableColumn Column { get; set; }
        [Browsable(false)]
        public rrFilterComparisionOperator Operator { get; set; }
        [Browsable(false)]
        public object Value { get; set; }
        [Browsable(false)]
        public object Value2 { get; set; }
        [Browsable(false)]
        public bool LogicalOr { get; set; }
        [Browsable(false)]
        public bool LogicalNot { get; set; }

        /// <summary>The group number (1, 2, …) that rrFilterConditions.CalcGroups gave.</summary>
        [XmlIgnore]
        public int Group { get; set; }

        /// <summary>The column's caption.</summary>
        public string Name
        {
            get { return Column == null ? string.Empty : Column.ToString(); }
        }

        /// <summary>The comparison as text, for example "like 'AB'" or "between 1 and 5".</summary>
        public string Filter
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (LogicalNot) sb.Append("not ");
                sb.Append(rrFilterCommon.Operator(Operator));
                if (Operator == rrFilterComparisionOperator.empty) return sb.ToString();
                sb.Append(' ').Append(rrFilterCommon.ValueText(Value));
                if (Operator == rrFilterComparisionOperator.betweenIncluded)
                    sb.Append(" and ").Append(rrFilterCommon.ValueText(Value2));
                return sb.ToString();
            }
        }

        public rrFilterCondition Clone()
        {
            rrFilterCondition c = (rrFilterCondition)MemberwiseClone();
            c.Column = Column == null ? null : Column.Clone();
            return c;
        }

        public override string ToString()
        {
            return Name + " " + Filter;
        }
    }

    /// <summary>
    /// A list of filter conditions (the user's or a list's fixed ones). Bound to the filter grid,
    /// which follows its changes; stored as XML with the list settings.
    /// </summary>
    [XmlRoot("Filters")]
    public class rrFilterConditions : BindingList<rrFilterCondition>
    {
        public rrFilterConditions()
        {
        }

        /// <summary>Replaces the conditions with copies of those of other (none when null).</summary>
        public void Copy(rrFilterConditions other)
        {
            Clear();
            if (other == null) return;
            foreach (rrFilterCondition c in other) Add(c.Clone());
        }

        /// <summary>
        /// Numbers the OR groups: a condition with LogicalOr (not the first) starts a new group.
        /// Returns the number of groups (0 when empty).
        /// </summary>
        public int CalcGroups()
        {
            int group = 0;
            for (int i = 0; i < Count; i++)
            {
                if (i == 0 || this[i].LogicalOr) group++;
                this[i].Group = group;
            }
            return group;
        }

        /// <summary>The conditions as text, groups in brackets when there are several.</summary>
        public string ToStringExt(bool captions)
        {
            if (Count == 0) return string.Empty;
            int groups = CalcGroups();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Count; i++)
            {
                rrFilterCondition c = this[i];
                if (i == 0)
                {
                    if (groups > 1) sb.Append('(');
                }
                else
                    sb.Append(c.LogicalOr ? ") OR (" : " AND ");
                string name = c.Column == null ? string.Empty : (captions ? c.Column.ToString() : c.Column.Name);
                sb.Append(name).Append(' ').Append(c.Filter);
            }
            if (groups > 1) sb.Append(')');
            return sb.ToString();
        }

        public override string ToString()
        {
            return ToStringExt(true);
        }
    }

    /// <summary>One tickable value of a "select by table" filter.</summary>
    public class rrFilterSelection
    {
        public rrFilterSelection()
        {
        }

        public rrFilterSelection(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public bool Selected { get; set; }
        public string Name { get; set; }
        public int ID { get; set; }
    }

    /// <summary>
    /// The tickable values of one lookup table for a "select by table" filter: Expression is the
    /// column they filter ("A.DepartmentID"), Caption the table's caption.
    /// </summary>
    public class rrFilterSelections : BindingList<rrFilterSelection>
    {
        public string Caption { get; set; }
        public string Expression { get; set; }

        /// <summary>The IDs of the ticked values, comma separated ("0,12,7").</summary>
        public string GetListNew()
        {
            StringBuilder sb = new StringBuilder();
            foreach (rrFilterSelection s in this)
            {
                if (!s.Selected) continue;
                if (sb.Length > 0) sb.Append(',');
                sb.Append(s.ID.ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (rrFilterSelection s in this)
            {
                if (!s.Selected) continue;
                if (sb.Length > 0) sb.Append(", ");
                sb.Append(s.Name);
            }
            return (Caption ?? Expression) + ": " + sb;
        }
    }

    /// <summary>
    /// A filter chosen in the standard filter panel, as conditions: all rows, the advanced
    /// conditions, or the ticked values of one lookup table (Expression IN (…)).
    /// </summary>
    public class rrFilterQuery
    {
        public rrFilterQuery(rrTable table)
        {
            Table = table;
            Conditions = new rrFilterConditions();
        }

        public rrFilterQuery(rrTable table, rrFilterConditions conditions)
            : this(table)
        {
            Conditions.Copy(conditions);
        }

        public rrFilterQuery(rrTable table, rrFilterSelections selections)
            : this(table)
        {
            if (selections == null || string.IsNullOrEmpty(selections.Expression)) return;
            rrTableColumn col = new rrTableColumn(selections.Expression, selections.Caption, rrTableColumnType.Integer);
            bool first = true;
            foreach (rrFilterSelection s in selections)
            {
                if (!s.Selected) continue;
                rrFilterCondition c = new rrFilterCondition(col, rrFilterComparisionOperator.equal, s.ID);
                c.LogicalOr = !first;
                Conditions.Add(c);
                first = false;
            }
        }

        public rrTable Table { get; private set; }

        public rrFilterConditions Conditions { get; private set; }

        public override string ToString()
        {
            return Conditions.ToString();
        }
    }
}
