/*
 * Reads and writes customer account types (AccountType) through CommandBase's helpers. The read
 * runs on a connection; insert, update and delete run inside the caller's transaction. DbCommands
 * holds one instance of this class as CommandAccountType.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Customer account types (AccountType).</summary>
    public class CommandAccountType : CommandBase
    {
        /// <summary>
        /// The account type with the given ID. The grace period also comes back as "_GracePeriod",
        /// the name borAccountType reads it by.
        /// </summary>
        public DataSet SelectAccountType(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, HQID, Code, Name, Description, DateDueType, GracePeriod, GracePeriod AS _GracePeriod, " +
                "AnnualInterestRate, MinimumFinanceCharge, MinimumPayment, ApplyFinanceChargesOnFinanceCharges " +
                "FROM AccountType WHERE ID = @ID",
                "AccountType", P("@ID", id));
        }

        public int UpdateAccountType(SqlTransaction tran, Hashtable hsAccountType)
        {
            // The row to change is picked by the "ID" entry of hsAccountType, so the table must
            // carry it.
            return Update(tran, "AccountType", hsAccountType, "ID");
        }

        public int InsertAccountType(SqlTransaction tran, Hashtable hsAccountType)
        {
            return Insert(tran, "AccountType", hsAccountType);
        }

        public int DeleteAccountType(SqlTransaction tran, int id)
        {
            // Removes the AccountType row whose ID column equals id.
            return Delete(tran, "AccountType", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        /// <summary>
        /// Set once when DbCommands is built and never replaced, because the property has no
        /// setter.
        /// </summary>
        public DO.CommandAccountType CommandAccountType { get; } = new DO.CommandAccountType();
    }
}
