using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELDADEX.Entities.ExtendedProperties;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.APP.Forms.Helper
{
    /// <summary>
    /// Shows the extended properties of the record a card edits. It reads them through the card's
    /// extended-properties object, puts each value into the card's control of the same name
    /// (the property name itself, or with a txt/chk/dte/cmb prefix), and reads the controls back
    /// before a save. Cards without an extended-properties object are left alone.
    /// </summary>
    public class UIHelper
    {
        private static readonly string[] Prefixes = { "", "txt", "chk", "dte", "cmb", "num" };

        private readonly string _connectionString;
        private readonly EntityExtendedProperties _entity;
        private readonly frmBaseCard _card;
        private List<PropData> _properties = new List<PropData>();

        public UIHelper(string connectionString, EntityExtendedProperties entity, frmBaseCard card, int recId)
        {
            _connectionString = connectionString;
            _entity = entity;
            _card = card;
            this.recId = recId;
        }

        /// <summary>ID of the record whose properties are shown.</summary>
        public int recId { get; set; }

        /// <summary>The properties read by LoadExtendedPropertiesTab.</summary>
        public IList<PropData> Properties
        {
            get { return _properties; }
        }

        /// <summary>Reads the record's properties (none for a new record, ID 0) and shows them.</summary>
        public void LoadExtendedPropertiesTab()
        {
            _properties = new List<PropData>();
            if (_entity == null) return;
            if (recId > 0)
            {
                IEnumerable<PropData> read = _entity.GetEntityExtendedProperties(_connectionString, recId);
                if (read != null) _properties = read.Where(p => p != null).ToList();
            }
            foreach (PropData p in _properties)
            {
                Control c = FindControl(p.PropertyName);
                if (c != null) SetValue(c, p.Value);
            }
        }

        /// <summary>Gives controls bound to boolean properties no text, others their property's caption as tooltip text.</summary>
        public void PerformFormattingOnExtendedProperties()
        {
            if (_entity == null) return;
            foreach (PropData p in _properties)
            {
                Control c = FindControl(p.PropertyName);
                if (c == null) continue;
                if (p.PropertyType == typeof(bool) && c is CheckBox && string.IsNullOrEmpty(c.Text))
                    c.Text = p.DisplayName ?? p.PropertyName;
                c.AccessibleName = p.DisplayName ?? p.PropertyName;
            }
        }

        /// <summary>Reads the shown values back into the properties before the record is saved.</summary>
        public void SaveExtendedProperties()
        {
            if (_entity == null) return;
            foreach (PropData p in _properties)
            {
                Control c = FindControl(p.PropertyName);
                if (c != null) p.Value = GetValue(c, p.PropertyType);
            }
        }

        private Control FindControl(string propertyName)
        {
            if (_card == null || string.IsNullOrEmpty(propertyName)) return null;
            foreach (string prefix in Prefixes)
            {
                Control[] found = _card.Controls.Find(prefix + propertyName, true);
                if (found.Length > 0) return found[0];
            }
            return null;
        }

        private static void SetValue(Control c, object value)
        {
            CheckBox check = c as CheckBox;
            if (check != null)
            {
                check.Checked = value is bool ? (bool)value : string.Equals(Convert.ToString(value), "true", StringComparison.OrdinalIgnoreCase);
                return;
            }
            c.Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }

        private static object GetValue(Control c, Type type)
        {
            CheckBox check = c as CheckBox;
            if (check != null) return check.Checked;
            string text = c.Text;
            if (type == null || type == typeof(string)) return text;
            if (string.IsNullOrEmpty(text)) return null;
            try
            {
                return Convert.ChangeType(text, Nullable.GetUnderlyingType(type) ?? type);
            }
            catch (FormatException)
            {
                return text;
            }
        }
    }
}
