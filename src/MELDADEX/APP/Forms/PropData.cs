using System;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// One extended property of a record: its name, caption, .NET type and value. Stored as a
    /// Property element of the record's ExtendedProperties XML.
    /// </summary>
    public class PropData
    {
        public string PropertyName { get; set; }

        public string DisplayName { get; set; }

        public Type PropertyType { get; set; }

        public object Value { get; set; }
    }
}
