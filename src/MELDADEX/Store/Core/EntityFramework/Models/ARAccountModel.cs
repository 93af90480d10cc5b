/*
 * Holds account and account-link rows of the store database as plain objects, filled from two
 * sources. Read takes a data-reader row column by column, and CopyFrom takes an account record of
 * the central service. Every Read goes through the shared Db helpers, which turn a missing column
 * or a database NULL into null, or 0 for numbers, instead of throwing. The holder's phone lives in
 * the nested DetailName object, which the constructor creates so both fill methods can write it
 * directly.
 */
using System;
using System.Data;
using MELDADEX.APP.ServiceClient;

namespace MELDADEX.Store.Core.EntityFramework.Models
{
    /// <summary>
    /// A receivables account of the store database (table AR_Account).
    /// </summary>
    public class ARAccountModel
    {
        public ARAccountModel()
        {
            // Read and CopyFrom write DetailName.Phone without a null check, so DetailName must be
            // non-null when they run.
            DetailName = new AccountDetail();
        }

        public int ID { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string Suffix { get; set; }
        public AccountDetail DetailName { get; set; }
        public int GroupID { get; set; }
        public int StatementType { get; set; }
        public decimal CreditLimit { get; set; }
        public bool CreditLimitCheck { get; set; }
        public int ManagerID { get; set; }
        /// <summary>
        /// DateTime.MinValue means no date: Read stores it for a NULL column, and AccountService
        /// writes it back as NULL.
        /// </summary>
        public DateTime DateOpened { get; set; }
        public DateTime LastUpdated { get; set; }
        /// <summary>
        /// Null until the account is first saved; AccountService.AccountSave then assigns a new
        /// one.
        /// </summary>
        public Guid? SyncGuid { get; set; }
        public string CustomText1 { get; set; }
        public string CustomText2 { get; set; }
        public string CustomText3 { get; set; }
        public string CustomText4 { get; set; }
        public string CustomText5 { get; set; }
        public double CustomNumber1 { get; set; }
        public double CustomNumber2 { get; set; }
        public double CustomNumber3 { get; set; }
        public double CustomNumber4 { get; set; }
        public double CustomNumber5 { get; set; }
        public DateTime? CustomDate1 { get; set; }
        public DateTime? CustomDate2 { get; set; }
        public DateTime? CustomDate3 { get; set; }
        public DateTime? CustomDate4 { get; set; }
        public DateTime? CustomDate5 { get; set; }

        /// <summary>
        /// Takes over the account as the central service holds it (ID, number, holder, terms and
        /// custom fields).
        /// </summary>
        public void CopyFrom(borAccountEdit rec)
        {
            if (rec == null) throw new ArgumentNullException("rec");
            ID = rec.ID;
            Number = rec.Number;
            // Without a name record, the name parts and phone keep whatever values they had; they
            // are not cleared.
            if (rec.DetailName != null)
            {
                FirstName = rec.DetailName.First;
                LastName = rec.DetailName.Last;
                MiddleName = rec.DetailName.Middle;
                Suffix = rec.DetailName.Suffix;
                DetailName.Phone = rec.DetailName.Phone;
            }
            // Name is always rebuilt from the parts, whatever the record held. For example, first
            // "A", middle null, last "B" and suffix " " give "A B".
            Name = FullName(FirstName, MiddleName, LastName, Suffix);
            GroupID = rec.GroupID;
            StatementType = rec.StatementType;
            CreditLimit = rec.CreditLimit;
            CreditLimitCheck = rec.CreditLimitCheck;
            ManagerID = rec.ManagerID;
            // LastUpdated and SyncGuid are not taken over and keep their current values.
            DateOpened = rec.DateOpened;
            CustomText1 = rec.CustomText1;
            CustomText2 = rec.CustomText2;
            CustomText3 = rec.CustomText3;
            CustomText4 = rec.CustomText4;
            CustomText5 = rec.CustomText5;
            CustomNumber1 = rec.CustomNumber1;
            CustomNumber2 = rec.CustomNumber2;
            CustomNumber3 = rec.CustomNumber3;
            CustomNumber4 = rec.CustomNumber4;
            CustomNumber5 = rec.CustomNumber5;
            CustomDate1 = rec.CustomDate1;
            CustomDate2 = rec.CustomDate2;
            CustomDate3 = rec.CustomDate3;
            CustomDate4 = rec.CustomDate4;
            CustomDate5 = rec.CustomDate5;
        }

        /// <summary>
        /// Drops null and whitespace-only parts and joins the rest with single spaces; with no part
        /// left the result is an empty string.
        /// </summary>
        internal static string FullName(params string[] parts)
        {
            return string.Join(" ", Array.FindAll(parts, p => !string.IsNullOrWhiteSpace(p))).Trim();
        }

        /// <summary>
        /// A column the record lacks reads as null or 0 rather than throwing, so the same method
        /// works for any SELECT that returns a subset of these columns.
        /// </summary>
        internal void Read(IDataRecord r)
        {
            ID = Db.Int(r, "ID");
            Number = Db.Text(r, "Number");
            Name = Db.Text(r, "Name");
            FirstName = Db.Text(r, "FirstName");
            LastName = Db.Text(r, "LastName");
            MiddleName = Db.Text(r, "MiddleName");
            Suffix = Db.Text(r, "Suffix");
            // The PhoneNumber column maps to DetailName.Phone, and AccountSave writes it back
            // under the same column name.
            DetailName.Phone = Db.Text(r, "PhoneNumber");
            GroupID = Db.Int(r, "GroupID");
            StatementType = Db.Int(r, "StatementType");
            // A missing or NULL credit limit becomes 0 and a missing flag becomes false; Convert
            // accepts whatever numeric or bit type the column returns.
            CreditLimit = Convert.ToDecimal(Db.Value(r, "CreditLimit") ?? 0m);
            CreditLimitCheck = Convert.ToBoolean(Db.Value(r, "CreditLimitCheck") ?? false);
            ManagerID = Db.Int(r, "ManagerID");
            // A NULL date becomes MinValue, since these two properties cannot hold null.
            DateOpened = Db.Date(r, "DateOpened") ?? DateTime.MinValue;
            LastUpdated = Db.Date(r, "LastUpdated") ?? DateTime.MinValue;
            SyncGuid = Db.Uid(r, "SyncGuid");
            CustomText1 = Db.Text(r, "CustomText1");
            CustomText2 = Db.Text(r, "CustomText2");
            CustomText3 = Db.Text(r, "CustomText3");
            CustomText4 = Db.Text(r, "CustomText4");
            CustomText5 = Db.Text(r, "CustomText5");
            CustomNumber1 = Db.Double(r, "CustomNumber1");
            CustomNumber2 = Db.Double(r, "CustomNumber2");
            CustomNumber3 = Db.Double(r, "CustomNumber3");
            CustomNumber4 = Db.Double(r, "CustomNumber4");
            CustomNumber5 = Db.Double(r, "CustomNumber5");
            CustomDate1 = Db.Date(r, "CustomDate1");
            CustomDate2 = Db.Date(r, "CustomDate2");
            CustomDate3 = Db.Date(r, "CustomDate3");
            CustomDate4 = Db.Date(r, "CustomDate4");
            CustomDate5 = Db.Date(r, "CustomDate5");
        }

        /// <summary>The account holder's phone.</summary>
        public class AccountDetail
        {
            public string Phone { get; set; }
        }
    }

    /// <summary>
    /// Ties a receivables account to what owns it (table AR_AccountLink; LinkType 1 = customer).
    /// </summary>
    public class ARAccountLinkModel
    {
        public int ID { get; set; }
        public int LinkID { get; set; }
        public int AccountID { get; set; }
        public int LinkType { get; set; }
        public Guid? SyncGuid { get; set; }

        internal void Read(IDataRecord r)
        {
            ID = Db.Int(r, "ID");
            LinkID = Db.Int(r, "LinkID");
            AccountID = Db.Int(r, "AccountID");
            LinkType = Db.Int(r, "LinkType");
            SyncGuid = Db.Uid(r, "SyncGuid");
        }
    }

    /// <summary>
    /// The customer part of an account reply of the central service; the back office reads only
    /// the link and the account of such a reply.
    /// </summary>
    public class CustomerModel
    {
        public int ID { get; set; }
        public string AccountNumber { get; set; }
    }

    /// <summary>
    /// Column readers shared by both Read methods. Each one passes through Value, so none of them
    /// throws for a missing column.
    /// </summary>
    internal static class Db
    {
        public static object Value(IDataRecord r, string column)
        {
            int i;
            try
            {
                // GetOrdinal throws IndexOutOfRangeException for a column not in the row; that
                // case is turned into null.
                i = r.GetOrdinal(column);
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
            // A missing column and a NULL value both give null, so callers cannot tell them apart.
            return r.IsDBNull(i) ? null : r.GetValue(i);
        }

        public static int Int(IDataRecord r, string column)
        {
            object v = Value(r, column);
            return v == null ? 0 : Convert.ToInt32(v);
        }

        public static double Double(IDataRecord r, string column)
        {
            object v = Value(r, column);
            return v == null ? 0d : Convert.ToDouble(v);
        }

        public static string Text(IDataRecord r, string column)
        {
            object v = Value(r, column);
            // A NULL column stays null, not an empty string.
            return v == null ? null : Convert.ToString(v);
        }

        public static DateTime? Date(IDataRecord r, string column)
        {
            object v = Value(r, column);
            return v == null ? (DateTime?)null : Convert.ToDateTime(v);
        }

        public static Guid? Uid(IDataRecord r, string column)
        {
            object v = Value(r, column);
            if (v == null) return null;
            // A uniqueidentifier column already comes back as a Guid. Any other value is parsed
            // from its text, and text that is not a GUID throws FormatException.
            if (v is Guid) return (Guid)v;
            return new System.Guid(Convert.ToString(v));
        }
    }
}
