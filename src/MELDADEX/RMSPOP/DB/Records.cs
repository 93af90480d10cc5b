using System;
using System.Data;
using System.Globalization;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// A store's record: the Store row (name, address) with the store's Configuration settings
    /// (tax system and tax field, HQ control, reason-code and journal options).
    /// </summary>
    public class recStore
    {
        public recStore()
        {
            Name = string.Empty;
            Address = new recAddress();
            VATRegistrationNumber = string.Empty;
            VATDetailID = string.Empty;
        }

        public int ID { get; set; }
        public int StoreID { get; set; }
        public string Name { get; set; }
        public recAddress Address { get; set; }

        /// <summary>Which customer field decides the tax: 1 state, 2 country, 3 zip, 4 city, 9–13 custom text 1–5.</summary>
        public int TaxField { get; set; }

        /// <summary>0: tax by store; otherwise tax by the customer (the card shows the customer tax).</summary>
        public int TaxBasis { get; set; }

        public TaxSystemEnum TaxSystem { get; set; }
        public bool IsHQControlled { get; set; }
        public string VATRegistrationNumber { get; set; }
        public string VATDetailID { get; set; }
        public bool ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment { get; set; }
        public bool ReasonCode_ReasonCodeRequiredOnAccountAdjustments { get; set; }
        public bool General_MarkJournalReceiptsAsDuplicate { get; set; }

        /// <summary>The record from a Store row and the store's Configuration row (either may lack columns).</summary>
        internal static recStore From(DataRow store, DataRow config)
        {
            recStore r = new recStore();
            r.ID = Int(store, "ID");
            r.StoreID = r.ID;
            r.Name = Text(store, "Name");
            r.Address.Address1 = Text(store, "Address1");
            if (r.Address.Address1.Length == 0) r.Address.Address1 = Text(store, "Address");
            r.Address.Address2 = Text(store, "Address2");
            r.Address.City = Text(store, "City");
            r.Address.State = Text(store, "State");
            r.Address.Zip = Text(store, "Zip");
            r.Address.Country = Text(store, "Country");
            r.Address.Phone = Text(store, "PhoneNumber");
            r.Address.Fax = Text(store, "FaxNumber");
            DataRow c = config ?? store;
            r.TaxField = Int(c, "TaxField");
            r.TaxBasis = Int(c, "TaxBasis");
            r.TaxSystem = (TaxSystemEnum)Int(c, "TaxSystem");
            r.IsHQControlled = Bool(c, "IsHQControlled");
            r.VATRegistrationNumber = Text(c, "VATRegistrationNumber");
            r.VATDetailID = Text(c, "VATDetailID");
            r.ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment = Bool(c, "ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment");
            r.ReasonCode_ReasonCodeRequiredOnAccountAdjustments = Bool(c, "ReasonCode_ReasonCodeRequiredOnAccountAdjustments");
            r.General_MarkJournalReceiptsAsDuplicate = Bool(c, "General_MarkJournalReceiptsAsDuplicate");
            return r;
        }

        internal static object Value(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column)) return null;
            object o = row[column];
            return o == DBNull.Value ? null : o;
        }

        internal static string Text(DataRow row, string column)
        {
            object o = Value(row, column);
            return o == null ? string.Empty : Convert.ToString(o, CultureInfo.CurrentCulture);
        }

        internal static int Int(DataRow row, string column)
        {
            object o = Value(row, column);
            return o == null ? 0 : Convert.ToInt32(o, CultureInfo.InvariantCulture);
        }

        internal static bool Bool(DataRow row, string column)
        {
            object o = Value(row, column);
            if (o == null) return false;
            if (o is string) return ((string)o).Equals("true", StringComparison.OrdinalIgnoreCase) || (string)o == "1";
            return Convert.ToInt32(o, CultureInfo.InvariantCulture) != 0;
        }
    }

    /// <summary>The name of a customer picked in a lookup, as the customer lists hand it back.</summary>
    public class recCustomerLookup : recLookup
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Company { get; set; }
    }

    /// <summary>
    /// One row of a partial-dollar tax table: the tax (SalesTax, in cents steps) charged on amounts
    /// up to UpperBracket.
    /// </summary>
    public class PartialTaxTable
    {
        public PartialTaxTable(decimal upperBracket, decimal salesTax)
        {
            UpperBracket = upperBracket;
            SalesTax = salesTax;
        }

        public decimal SalesTax { get; private set; }
        public decimal UpperBracket { get; set; }
    }
}
