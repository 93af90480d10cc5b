// Stands in for SQL Server's client (System.Data.SqlClient) over SQLite (Mono.Data.Sqlite):
// a forward-only reader over a command's result sets (read whole when the command ran). Callers
// use it as an IDataRecord too, hence the DbDataReader base.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly List<ResultSet> results;
        private readonly int recordsAffected;
        private int set;
        private int row = -1;
        private bool closed;

        internal SqlDataReader(List<ResultSet> results, int recordsAffected)
        {
            this.results = results;
            this.recordsAffected = recordsAffected;
        }

        private ResultSet Current
        {
            get
            {
                if (closed)
                {
                    throw new InvalidOperationException("Invalid attempt to read when the reader is closed.");
                }
                return set < results.Count ? results[set] : null;
            }
        }

        private object[] CurrentRow
        {
            get
            {
                ResultSet rs = Current;
                if (rs == null || row < 0 || row >= rs.Rows.Count)
                {
                    throw new InvalidOperationException("Invalid attempt to read when no data is present.");
                }
                return rs.Rows[row];
            }
        }

        public override int RecordsAffected
        {
            get { return recordsAffected; }
        }

        public override bool IsClosed
        {
            get { return closed; }
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override bool HasRows
        {
            get
            {
                ResultSet rs = Current;
                return rs != null && rs.Rows.Count > 0;
            }
        }

        public override int FieldCount
        {
            get
            {
                ResultSet rs = Current;
                return rs == null ? 0 : rs.Names.Length;
            }
        }

        public override bool Read()
        {
            ResultSet rs = Current;
            if (rs == null || row + 1 >= rs.Rows.Count)
            {
                row = rs == null ? -1 : rs.Rows.Count;
                return false;
            }
            row++;
            return true;
        }

        public override bool NextResult()
        {
            if (Current == null)
            {
                return false;
            }
            set++;
            row = -1;
            return set < results.Count;
        }

        public override void Close()
        {
            closed = true;
        }

        public override string GetName(int ordinal)
        {
            return Current.Names[ordinal];
        }

        public override int GetOrdinal(string name)
        {
            ResultSet rs = Current;
            if (rs != null)
            {
                int at = Array.FindIndex(rs.Names, n => n == name);
                if (at < 0)
                {
                    at = Array.FindIndex(rs.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
                }
                if (at >= 0)
                {
                    return at;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        public override Type GetFieldType(int ordinal)
        {
            return Current.Types[ordinal];
        }

        public override string GetDataTypeName(int ordinal)
        {
            // Gives the .NET type name, such as Int32 or String. SQL Server's reader gives the
            // server type name here, such as int or nvarchar.
            return GetFieldType(ordinal).Name;
        }

        public override object this[int ordinal]
        {
            get { return CurrentRow[ordinal]; }
        }

        public override object this[string name]
        {
            get { return CurrentRow[GetOrdinal(name)]; }
        }

        public override object GetValue(int ordinal)
        {
            return CurrentRow[ordinal];
        }

        public override int GetValues(object[] values)
        {
            object[] r = CurrentRow;
            int n = Math.Min(values.Length, r.Length);
            Array.Copy(r, values, n);
            return n;
        }

        public override bool IsDBNull(int ordinal)
        {
            return CurrentRow[ordinal] is DBNull;
        }

        /// <summary>The value as the getter's type; as SQL Server's, a null or another type is an error.</summary>
        private T Typed<T>(int ordinal)
        {
            object v = CurrentRow[ordinal];
            if (v is DBNull)
            {
                throw new SqlTypes.SqlNullValueException();
            }
            return (T)v;
        }

        public override string GetString(int ordinal)
        {
            return Typed<string>(ordinal);
        }

        public override int GetInt32(int ordinal)
        {
            return Typed<int>(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Typed<short>(ordinal);
        }

        public override long GetInt64(int ordinal)
        {
            return Typed<long>(ordinal);
        }

        public override bool GetBoolean(int ordinal)
        {
            return Typed<bool>(ordinal);
        }

        public override byte GetByte(int ordinal)
        {
            return Typed<byte>(ordinal);
        }

        public override char GetChar(int ordinal)
        {
            // SQL Server's reader throws NotSupportedException from GetChar. This one returns the
            // first character of a string value and throws IndexOutOfRangeException on an empty
            // string.
            return Typed<string>(ordinal)[0];
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Typed<decimal>(ordinal);
        }

        public override double GetDouble(int ordinal)
        {
            return Typed<double>(ordinal);
        }

        public override float GetFloat(int ordinal)
        {
            return Typed<float>(ordinal);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Typed<DateTime>(ordinal);
        }

        public override Guid GetGuid(int ordinal)
        {
            return Typed<Guid>(ordinal);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = Typed<byte[]>(ordinal);
            if (buffer == null)
            {
                return data.Length;
            }
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = Typed<string>(ordinal);
            if (buffer == null)
            {
                return data.Length;
            }
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }
    }
}
