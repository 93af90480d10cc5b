// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// a command parameter. Its value goes to SQLite converted as SQL Server stores it (see TSqlTypes).
using System.Collections;
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter
    {
        private SqlDbType? dbType;

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }

        public SqlDbType SqlDbType
        {
            // SQL Server's parameter infers this from Value when no type was set, for example Int
            // for an int. Here the getter gives NVarChar, although TSqlType below still uses the
            // value's own type.
            get { return dbType ?? SqlDbType.NVarChar; }
            set { dbType = value; }
        }

        /// <summary>The name without '@', lower case: T-SQL parameter names ignore case.</summary>
        internal string Key
        {
            get { return (ParameterName ?? "").TrimStart('@').ToLowerInvariant(); }
        }

        /// <summary>The T-SQL type: the SqlDbType set, else the value's.</summary>
        internal string TSqlType
        {
            get { return dbType.HasValue ? TSqlTypes.TypeOfSqlDbType(dbType.Value) : TSqlTypes.TypeOfValue(Value); }
        }

        internal object SqliteValue
        {
            get { return TSqlTypes.ToSqlite(Value, dbType.HasValue ? TSqlTypes.TypeOfSqlDbType(dbType.Value) : null); }
        }
    }

    public sealed class SqlParameterCollection : IEnumerable
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        internal SqlParameterCollection()
        {
        }

        public int Count
        {
            get { return items.Count; }
        }

        public SqlParameter this[int index]
        {
            get { return items[index]; }
        }

        public SqlParameter this[string parameterName]
        {
            get
            {
                SqlParameter p = Find(parameterName);
                if (p == null)
                {
                    throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName +
                        "' is not contained by this SqlParameterCollection.");
                }
                return p;
            }
        }

        internal SqlParameter Find(string parameterName)
        {
            string key = (parameterName ?? "").TrimStart('@').ToLowerInvariant();
            return items.Find(p => p.Key == key);
        }

        public SqlParameter Add(SqlParameter value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            items.Add(value);
            return value;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            return Add(new SqlParameter(parameterName, sqlDbType));
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public void AddRange(SqlParameter[] values)
        {
            foreach (SqlParameter p in values)
            {
                Add(p);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
