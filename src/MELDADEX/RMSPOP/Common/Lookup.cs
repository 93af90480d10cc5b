using System.Data;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// What a lookup list hands back to its caller: the picked row's ID, code and name, and the
    /// row itself.
    /// </summary>
    public interface ILookupable
    {
        int ID { get; set; }
        string Code { get; set; }
        string Name { get; set; }
        DataRowView ObjectType { get; set; }
    }

    /// <summary>
    /// One looked-up record: filled by a lookup list or a GetList query.
    /// </summary>
    public class recLookup : ILookupable
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public DataRowView ObjectType { get; set; }
        public object Tag { get; set; }

        public recLookup()
        {
            Code = string.Empty;
            Name = string.Empty;
        }
    }

    /// <summary>
    /// A postal address (the store's address in the session).
    /// </summary>
    public class recAddress
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }

        public recAddress()
        {
            Address1 = Address2 = City = State = Zip = Country = Phone = Fax = string.Empty;
        }
    }

    /// <summary>
    /// One per-user record of a list's stored settings: Type 1 = record limit (Text), 2 = list
    /// settings (Data), 3 = layout number Number (Data).
    /// </summary>
    public class recSysLoginData
    {
        public int Type { get; set; }
        public byte Number { get; set; }
        public string Text { get; set; }
        public string Data { get; set; }
    }
}
