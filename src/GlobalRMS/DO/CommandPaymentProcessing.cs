/*
 * Reads and writes the payment processing profile tables through the CommandBase helpers: reads on
 * an open connection, writes inside the caller's transaction. Each of the three profile kinds has
 * a select by ID, a ProfileID duplicate check, and insert and update methods. Card types hang off
 * a functionality profile by ProfileID. SelectCardType shows every tender against one profile. The
 * delete methods remove card-type rows either together with their profile or on their own.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Payment processing profiles: gateway profiles (PSEFTPROFILE), device profiles
    /// (PSEFTDEVICEPROFILE), functionality profiles (PSEFTFUNCTIONALITYPROFILE) and the card
    /// types (tenders) a functionality profile accepts (PSEFTCARDTYPE).
    /// </summary>
    public class CommandPaymentProcessing : CommandBase
    {
        public DataSet SelectPSEFTProfile(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM PSEFTPROFILE WHERE ID = @ID", "PSEFTPROFILE", P("@ID", id));
        }

        public DataSet SelectPSEFTDeviceProfile(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM PSEFTDEVICEPROFILE WHERE ID = @ID", "PSEFTDEVICEPROFILE", P("@ID", id));
        }

        public DataSet SelectPSEFTFunctionalityProfile(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT * FROM PSEFTFUNCTIONALITYPROFILE WHERE ID = @ID", "PSEFTFUNCTIONALITYPROFILE",
                P("@ID", id));
        }

        /// <summary>
        /// Every tender with its card-type settings for one functionality profile: ID is the
        /// tender's ID, Select is 1 when the profile accepts the tender, else 0 (and the limits 0).
        /// </summary>
        public DataSet SelectCardType(SqlConnection conn, int profileID)
        {
            // The profile filter sits in the LEFT JOIN's ON clause, not in WHERE, so every tender
            // comes back even when the profile has no row for it. Example: tenders 1, 2 and 3,
            // with profile 7 holding a row for tender 2 only, give three rows: Select is 1 for
            // tender 2, and 0 with zero limits for tenders 1 and 3.
            return Fill(conn,
                "SELECT T.ID, T.Description, T.AdditionalDetailType, CAST(ISNULL(T.Inactive, 0) AS int) AS Inactive, " +
                "CAST(CASE WHEN C.ID IS NULL THEN 0 ELSE 1 END AS int) AS [Select], " +
                "CAST(ISNULL(C.SupportCashBack, 0) AS smallint) AS SupportCashBack, " +
                "CAST(ISNULL(C.CashBackLimit, 0) AS money) AS CashBackLimit, " +
                "CAST(ISNULL(C.SignatureLimit, 0) AS money) AS SignatureLimit " +
                "FROM Tender T LEFT JOIN PSEFTCARDTYPE C ON C.TenderID = T.ID AND C.ProfileID = @ProfileID " +
                "ORDER BY T.DisplayOrder, T.Description",
                "PSEFTCARDTYPE", P("@ProfileID", profileID));
        }

        /// <summary>True when another gateway profile already has this profile ID.</summary>
        public bool SelectDuplicateProfileID(SqlConnection conn, int id, string profileID)
        {
            // The profileID argument is a text value compared with the ProfileID column, not the
            // row ID; ID <> @ID keeps the row being edited from matching itself.
            return Exists(conn, "SELECT TOP 1 ID FROM PSEFTPROFILE WHERE ProfileID = @ProfileID AND ID <> @ID",
                P("@ProfileID", profileID), P("@ID", id));
        }

        public bool SelectDuplicateDeviceProfileID(SqlConnection conn, int id, string profileID)
        {
            return Exists(conn, "SELECT TOP 1 ID FROM PSEFTDEVICEPROFILE WHERE ProfileID = @ProfileID AND ID <> @ID",
                P("@ProfileID", profileID), P("@ID", id));
        }

        public bool SelectDuplicateFunctionalityProfileID(SqlConnection conn, int id, string profileID)
        {
            return Exists(conn,
                "SELECT TOP 1 ID FROM PSEFTFUNCTIONALITYPROFILE WHERE ProfileID = @ProfileID AND ID <> @ID",
                P("@ProfileID", profileID), P("@ID", id));
        }

        public int UpdatePaymentProfile(SqlTransaction tran, Hashtable hsPaymentProfile)
        {
            return Update(tran, "PSEFTPROFILE", hsPaymentProfile, "ID");
        }

        public int InsertPaymentProfile(SqlTransaction tran, Hashtable hsPaymentProfile)
        {
            return Insert(tran, "PSEFTPROFILE", hsPaymentProfile);
        }

        public int DeletePaymentProfile(SqlTransaction tran, int id)
        {
            // Removes only the gateway profile row; no other table is touched.
            return Delete(tran, "PSEFTPROFILE", "ID", id);
        }

        public int UpdatePayDeviceProfile(SqlTransaction tran, Hashtable hsPaymentDeviceProfile)
        {
            return Update(tran, "PSEFTDEVICEPROFILE", hsPaymentDeviceProfile, "ID");
        }

        public int InsertPayDeviceProfile(SqlTransaction tran, Hashtable hsPaymentDeviceProfile)
        {
            return Insert(tran, "PSEFTDEVICEPROFILE", hsPaymentDeviceProfile);
        }

        public int DeletePayDeviceProfile(SqlTransaction tran, int id)
        {
            return Delete(tran, "PSEFTDEVICEPROFILE", "ID", id);
        }

        public int UpdatePayFunctionalityProfile(SqlTransaction tran, Hashtable hsPaymentFunctionalityProfile)
        {
            return Update(tran, "PSEFTFUNCTIONALITYPROFILE", hsPaymentFunctionalityProfile, "ID");
        }

        public int InsertPayFunctionalityProfile(SqlTransaction tran, Hashtable hsPaymentFunctionalityProfile)
        {
            return Insert(tran, "PSEFTFUNCTIONALITYPROFILE", hsPaymentFunctionalityProfile);
        }

        /// <summary>Deletes the functionality profile and its card types.</summary>
        public int DeletePayFunctionalityProfile(SqlTransaction tran, int id)
        {
            // Card types go first, inside the same transaction, so no card-type row is left naming
            // a removed profile and a rollback restores both. The count returned covers only the
            // profile rows deleted.
            Delete(tran, "PSEFTCARDTYPE", "ProfileID", id);
            return Delete(tran, "PSEFTFUNCTIONALITYPROFILE", "ID", id);
        }

        /// <summary>Deletes every card type of one functionality profile.</summary>
        public int DeleteCardType(SqlTransaction tran, int profileID)
        {
            // Clears the profile's whole card-type list in one call; the profile row itself stays.
            return Delete(tran, "PSEFTCARDTYPE", "ProfileID", profileID);
        }

        /// <summary>Lets the functionality profile accept one tender, with its cash-back and signature limits.</summary>
        public int InsertCardType(SqlTransaction tran, int tenderID, int profileID, int supportCashBack,
            decimal cashBackLimit, decimal signatureLimit)
        {
            // The keys match the column names SelectCardType reads from PSEFTCARDTYPE, with the
            // limits carried as decimals.
            Hashtable hs = new Hashtable();
            hs["TenderID"] = tenderID;
            hs["ProfileID"] = profileID;
            hs["SupportCashBack"] = supportCashBack;
            hs["CashBackLimit"] = cashBackLimit;
            hs["SignatureLimit"] = signatureLimit;
            return Insert(tran, "PSEFTCARDTYPE", hs);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        /// <summary>
        /// Created once per DbCommands instance; the getter always returns that same object.
        /// </summary>
        public DO.CommandPaymentProcessing CommandPaymentProcessing { get; } = new DO.CommandPaymentProcessing();
    }
}
