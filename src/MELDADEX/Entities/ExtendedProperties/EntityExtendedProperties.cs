using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.Linq;
using MELDADEX.APP.Forms;

namespace MELDADEX.Entities.ExtendedProperties
{
    /// <summary>
    /// Extended properties of one kind of record, kept as XML in the XmlData column of the
    /// record kind's extension table, one row per record:
    /// &lt;ExtendedProperties&gt;&lt;Property Name="…" Type="…"&gt;value&lt;/Property&gt;…&lt;/ExtendedProperties&gt;.
    /// The table and its key column follow from the class name: XxxModelExt uses table XxxExt
    /// keyed by XxxID (CustomerModelExt: CustomerExt.CustomerID).
    /// </summary>
    public abstract class EntityExtendedProperties
    {
        private List<PropData> _loaded = new List<PropData>();

        protected virtual string TableName
        {
            get { return EntityName + "Ext"; }
        }

        protected virtual string KeyColumn
        {
            get { return EntityName + "ID"; }
        }

        private string EntityName
        {
            get
            {
                string name = GetType().Name;
                return name.EndsWith("ModelExt", StringComparison.Ordinal) ? name.Substring(0, name.Length - "ModelExt".Length) : name;
            }
        }

        /// <summary>
        /// The properties stored for record id (none when it has no row). They are kept, so
        /// GetXmlData gives them back with the values they hold then.
        /// </summary>
        public IEnumerable<PropData> GetEntityExtendedProperties(string connectionString, int id)
        {
            string xml = null;
            using (SqlConnection cn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT XmlData FROM [" + TableName + "] WHERE [" + KeyColumn + "] = @ID", cn))
            {
                cmd.Parameters.AddWithValue("@ID", id);
                cn.Open();
                object value = cmd.ExecuteScalar();
                if (value != null && value != DBNull.Value) xml = Convert.ToString(value);
            }
            _loaded = Parse(xml);
            return _loaded;
        }

        /// <summary>
        /// The XML of the properties last read (with their current values).
        /// </summary>
        public string GetXmlData()
        {
            XElement root = new XElement("ExtendedProperties");
            foreach (PropData p in _loaded)
            {
                if (p == null || string.IsNullOrEmpty(p.PropertyName)) continue;
                XElement e = new XElement("Property", new XAttribute("Name", p.PropertyName));
                if (p.PropertyType != null) e.Add(new XAttribute("Type", p.PropertyType.FullName));
                if (!string.IsNullOrEmpty(p.DisplayName) && p.DisplayName != p.PropertyName)
                    e.Add(new XAttribute("DisplayName", p.DisplayName));
                e.Value = ToText(p.Value);
                root.Add(e);
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }

        private static List<PropData> Parse(string xml)
        {
            List<PropData> result = new List<PropData>();
            if (string.IsNullOrWhiteSpace(xml)) return result;
            foreach (XElement e in XElement.Parse(xml).Elements("Property"))
            {
                string name = (string)e.Attribute("Name");
                if (string.IsNullOrEmpty(name)) continue;
                string typeName = (string)e.Attribute("Type");
                Type type = string.IsNullOrEmpty(typeName) ? typeof(string) : Type.GetType(typeName, false) ?? typeof(string);
                PropData p = new PropData();
                p.PropertyName = name;
                p.DisplayName = (string)e.Attribute("DisplayName") ?? name;
                p.PropertyType = type;
                p.Value = FromText(e.Value, type);
                result.Add(p);
            }
            return result;
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (string.IsNullOrEmpty(text)) return null;
            if (type == typeof(bool)) return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || text == "1";
            if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static string ToText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is DateTime) return ((DateTime)value).ToString("s", CultureInfo.InvariantCulture);
            IFormattable f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }
    }
}
