/*
 * Turns a list of PropData into one XML string and stores it in SalesRepExt for one sales
 * representative. The XML has a root ExtendedProperties element and one Property element per
 * entry, with every value written in invariant culture. Inside one transaction it updates the
 * existing row, or inserts a new row with a fresh SyncGuid when the update matched none. After the
 * commit, it reads the row back into a DataSet on the same open connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.Linq;
using MELDADEX.Entities.ExtendedProperties;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Extended properties of a sales representative, kept as XML in SalesRepExt.XmlData
    /// (one row per SalesRepId): &lt;ExtendedProperties&gt;&lt;Property Name="…" Type="…"&gt;value&lt;/Property&gt;….
    /// </summary>
    public class SalesRepModelExt : EntityExtendedProperties
    {
        /// <summary>
        /// Not read or written by the methods shown here.
        /// </summary>
        public bool Inactive { get; set; }

        /// <summary>
        /// SaveExtendedPropertyValues takes its list as a parameter and does not read this
        /// property.
        /// </summary>
        public List<PropData> ExtendedProperties { get; set; }

        /// <summary>
        /// Writes the properties of one sales representative (update of its row, or insert when it
        /// has none yet) and returns the row as written: ID, SalesRepId, XmlData, SyncGuid.
        /// </summary>
        public DataSet SaveExtendedPropertyValues(List<PropData> properties, int salesRepId, string connectionString)
        {
            // The XML is built before the connection opens, so a failure while serialising never
            // reaches the database.
            string xml = ToXml(properties);
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                cn.Open();
                // The update and the insert share this transaction. If either throws, disposing
                // the uncommitted transaction rolls it back, and nothing is written.
                using (SqlTransaction tran = cn.BeginTransaction())
                {
                    // Every row with this SalesRepId gets the new XML. The existing SyncGuid is
                    // kept.
                    SqlCommand update = new SqlCommand("UPDATE SalesRepExt SET XmlData = @XmlData WHERE SalesRepId = @SalesRepId", cn, tran);
                    update.Parameters.AddWithValue("@XmlData", xml);
                    update.Parameters.AddWithValue("@SalesRepId", salesRepId);
                    // ExecuteNonQuery returns the number of rows changed. 0 means this
                    // representative has no row yet, so one is inserted; 1 or more means the
                    // update was enough.
                    if (update.ExecuteNonQuery() == 0)
                    {
                        // The insert runs only when no row existed; it uses the same XML and the
                        // same transaction.
                        SqlCommand insert = new SqlCommand("INSERT INTO SalesRepExt (SalesRepId, XmlData, SyncGuid) VALUES (@SalesRepId, @XmlData, @SyncGuid)", cn, tran);
                        insert.Parameters.AddWithValue("@SalesRepId", salesRepId);
                        insert.Parameters.AddWithValue("@XmlData", xml);
                        // A new SyncGuid is created only for a new row, so a row keeps its
                        // SyncGuid across later saves.
                        insert.Parameters.AddWithValue("@SyncGuid", Guid.NewGuid());
                        // An insert failure, such as a constraint violation, throws here before
                        // Commit, so the transaction rolls back.
                        insert.ExecuteNonQuery();
                    }
                    // Committed before the read-back, so the select sees the written data.
                    tran.Commit();
                }

                // The read-back runs on the still-open connection, outside the finished
                // transaction. It returns every row with this SalesRepId, which is the update's
                // match or the one just inserted.
                SqlCommand select = new SqlCommand("SELECT ID, SalesRepId, XmlData, SyncGuid FROM SalesRepExt WHERE SalesRepId = @SalesRepId", cn);
                select.Parameters.AddWithValue("@SalesRepId", salesRepId);
                DataSet ds = new DataSet();
                // Because the connection is already open, Fill leaves it open; the using block
                // closes it. The rows land in a table named "Table".
                new SqlDataAdapter(select).Fill(ds);
                return ds;
            }
        }

        private static string ToXml(IEnumerable<PropData> properties)
        {
            // The root element is always present, so a null or empty list is saved as an empty
            // ExtendedProperties element rather than as nothing.
            XElement root = new XElement("ExtendedProperties");
            if (properties != null)
            {
                foreach (PropData p in properties)
                {
                    // Null entries and entries without a PropertyName are left out, because Name
                    // is the only key a reader can match a value to.
                    if (p == null || string.IsNullOrEmpty(p.PropertyName)) continue;
                    XElement e = new XElement("Property", new XAttribute("Name", p.PropertyName));
                    // The type is stored by full name, for example System.Int32. It is omitted
                    // when PropertyType is null.
                    if (p.PropertyType != null) e.Add(new XAttribute("Type", p.PropertyType.FullName));
                    // DisplayName is written only when it adds something. An empty caption, or one
                    // equal to the name, is not stored.
                    if (!string.IsNullOrEmpty(p.DisplayName) && p.DisplayName != p.PropertyName)
                        e.Add(new XAttribute("DisplayName", p.DisplayName));
                    // Setting Value on the XElement escapes characters such as < and &, so any
                    // text is stored safely as element content.
                    e.Value = ValueText(p.Value);
                    root.Add(e);
                }
            }
            // DisableFormatting writes the whole document on one line without indentation or line
            // breaks.
            return root.ToString(SaveOptions.DisableFormatting);
        }

        private static string ValueText(object value)
        {
            // Null and DBNull both become empty text, so once saved they cannot be told apart from
            // an empty string.
            if (value == null || value is DBNull) return string.Empty;
            // Booleans are written in lower case, "true" or "false", not as Boolean.ToString's
            // "True" or "False".
            if (value is bool) return (bool)value ? "true" : "false";
            // The "s" format gives the sortable yyyy-MM-ddTHH:mm:ss form with no time zone and no
            // fractions of a second.
            if (value is DateTime) return ((DateTime)value).ToString("s", CultureInfo.InvariantCulture);
            // Numbers go through IFormattable with invariant culture, so 1234.5 is stored as
            // "1234.5" even where the regional decimal separator is a comma.
            IFormattable f = value as IFormattable;
            // Other values fall back to their own ToString.
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }
    }
}
