using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>The data type of a list column; it decides the filter operators and editors.</summary>
    public enum rrTableColumnType
    {
        Default = 0,
        Char,
        Text,
        Number,
        Int,
        Integer,
        Long,
        Big,
        Logical,
        Bit,
        Bool,
        Lookup,
        Date,
        DateTime,
        TimeSpan
    }

    /// <summary>
    /// Where the values of a lookup column come from: IDA a lookup list named by Param, Enumerator
    /// and TypedArray fixed values in ParamArray.
    /// </summary>
    public enum rrTableColumnSubType
    {
        None = 0,
        IDA = 1,
        Enumerator = 2,
        TypedArray = 3
    }

    /// <summary>
    /// One column of a list: Name is the SQL expression the filters use (for example "A.Code"),
    /// Caption what the user sees.
    /// </summary>
    public class rrTableColumn
    {
        public rrTableColumn()
        {
            Searchable = true;
        }

        public rrTableColumn(string name, string caption, rrTableColumnType type)
            : this()
        {
            Name = name;
            Caption = caption;
            Type = type;
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public rrTableColumnType Type { get; set; }

        /// <summary>An rrTableColumnSubType value.</summary>
        public int SubType { get; set; }

        /// <summary>Lookup source: a lookup table name ("Department" or "Department:1").</summary>
        public string Param { get; set; }

        /// <summary>The field of the Param table whose values a lookup lists.</summary>
        public string Field { get; set; }

        /// <summary>Fixed values of an enumerator lookup.</summary>
        public string[] ParamArray { get; set; }

        /// <summary>The .NET type of the column's values (typeof(string) for text lookups).</summary>
        [XmlIgnore]
        public Type SourceColumnType { get; set; }

        /// <summary>Offered in the filter dialog.</summary>
        public bool Searchable { get; set; }

        /// <summary>Left out of the quick search.</summary>
        public bool IsExcludeSearch { get; set; }

        /// <summary>True for the types whose values are written as text.</summary>
        internal bool IsText
        {
            get
            {
                return Type == rrTableColumnType.Char || Type == rrTableColumnType.Text || Type == rrTableColumnType.Default
                    || (Type == rrTableColumnType.Lookup && SourceColumnType == typeof(string));
            }
        }

        public rrTableColumn Clone()
        {
            return (rrTableColumn)MemberwiseClone();
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Caption) ? Name : Caption;
        }
    }

    /// <summary>
    /// A list's table: its name (the name of the grid's DataTable), key column, the columns the
    /// filter dialog offers, and the SELECT used when the list form sets no query of its own.
    /// </summary>
    public class rrTable
    {
        private readonly Dictionary<string, rrTableColumn> _columns =
            new Dictionary<string, rrTableColumn>(StringComparer.OrdinalIgnoreCase);

        public rrTable(string name, string key)
        {
            Name = name;
            Key = key;
            PrimaryKeys = string.IsNullOrEmpty(key) ? new string[0] : new[] { key };
        }

        public string Name { get; private set; }

        /// <summary>The integer key column of the list rows ("ID").</summary>
        public string Key { get; private set; }

        public string[] PrimaryKeys { get; set; }

        /// <summary>The list's columns by name.</summary>
        public Dictionary<string, rrTableColumn> Columns
        {
            get { return _columns; }
        }

        /// <summary>The column of that name, or null.</summary>
        public rrTableColumn this[string name]
        {
            get
            {
                rrTableColumn col;
                return name != null && _columns.TryGetValue(name, out col) ? col : null;
            }
        }

        /// <summary>Default select list and FROM part ("A.* FROM Department A").</summary>
        public string Select { get; set; }

        /// <summary>For lookup tables: the columns that give a row's code and name.</summary>
        internal string CodeColumn { get; set; }
        internal string NameColumn { get; set; }

        /// <summary>For value lists of one field: list the distinct values of this field.</summary>
        internal bool DistinctField { get; set; }

        public rrTableColumn Add(string name, string caption, rrTableColumnType type)
        {
            rrTableColumn col = new rrTableColumn(name, caption, type);
            _columns[name] = col;
            return col;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
