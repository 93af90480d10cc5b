/*
 * Reads registers together with the names of what they reference, looks up register numbers, and
 * writes or deletes Register and RegisterExt rows inside the caller's transaction. Both select
 * methods share one query and differ only in the WHERE clause, so the same columns come back
 * whether a register is found by ID or by Number. GetLastNumber runs on the transaction, so a
 * caller can read the highest number and insert the next one in the same unit of work.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Registers (Register). A register is read with the names of what it points at: task pad,
    /// default shipping service and its carrier, POS profile (through RegisterExt), receipt
    /// formats, pole display message, keyboard, net display channel, and its last closed batch.
    /// </summary>
    public class CommandRegisters : CommandBase
    {
        /// <summary>
        /// Every join is a LEFT JOIN, so a register with no task pad, shipping service, extension
        /// row or other link still comes back. ISNULL turns the missing names into empty text and
        /// CarrierID into 0. The RegisterExt columns are not wrapped and stay NULL. ZZBatchNumber
        /// is the register's largest batch number with Status other than 0, or 0 when it has none.
        /// </summary>
        private const string SelectSql =
            "SELECT R.*, " +
            "ISNULL(TP.TaskpadName, N'') AS TaskpadName, " +
            "ISNULL(SS.CarrierID, 0) AS CarrierID, ISNULL(SC.Name, N'') AS CarrierName, " +
            "RE.ID AS RegisterExtID, RE.POSProfileID, RE.ExtendedData, " +
            "ISNULL(PP.Code, N'') AS POSCode, ISNULL(PP.Description, N'') AS POSDescription, " +
            "ISNULL(RF1.Title, N'') AS Receipt1Name, ISNULL(RF2.Title, N'') AS Receipt2Name, " +
            "ISNULL(PDM.Description, N'') AS PoleDisplayMessage, ISNULL(KB.Name, N'') AS Keyboard, " +
            "ISNULL(NDC.Name, N'') AS Channel, " +
            "ISNULL((SELECT MAX(B.BatchNumber) FROM Batch B WHERE B.RegisterID = R.ID AND B.Status <> 0), 0) AS ZZBatchNumber " +
            "FROM Register R " +
            "LEFT JOIN Taskpad TP ON TP.ID = R.POSTaskpad " +
            "LEFT JOIN ShippingService SS ON SS.ID = R.DefaultServiceID " +
            "LEFT JOIN ShippingCarrier SC ON SC.ID = SS.CarrierID " +
            "LEFT JOIN RegisterExt RE ON RE.RegisterID = R.ID " +
            "LEFT JOIN MELDADEX_POSProfile PP ON PP.ID = RE.POSProfileID " +
            "LEFT JOIN ReceiptFormat RF1 ON RF1.ID = R.Receipt1ID " +
            "LEFT JOIN ReceiptFormat RF2 ON RF2.ID = R.Receipt2ID " +
            "LEFT JOIN PoleDisplayMessage PDM ON PDM.ID = R.PoleDisplayMessageID " +
            "LEFT JOIN Keyboard KB ON KB.ID = R.KeyboardID " +
            "LEFT JOIN NetDisplayChannel NDC ON NDC.ID = R.ChannelID ";

        public DataSet SelectRegister(SqlConnection conn, int id)
        {
            return Fill(conn, SelectSql + "WHERE R.ID = @ID", "Register", P("@ID", id));
        }

        public DataSet SelectRegisterByRegisterNumber(SqlConnection conn, int registerNumber)
        {
            // Appends a filter on R.Number to the shared query; the query text ends in a space, so
            // the appended WHERE joins cleanly.
            return Fill(conn, SelectSql + "WHERE R.Number = @Number", "Register", P("@Number", registerNumber));
        }

        /// <summary>True when another register already has this number.</summary>
        public bool SelectDuplicateRegNo(SqlConnection conn, int id, int number)
        {
            return Exists(conn, "SELECT TOP 1 ID FROM Register WHERE Number = @Number AND ID <> @ID",
                P("@Number", number), P("@ID", id));
        }

        /// <summary>The highest register number in use, 0 when there is none.</summary>
        public int GetLastNumber(SqlTransaction tran)
        {
            // ISNULL makes an empty Register table give 0, so the next number after it would be 1.
            return ToInt(Scalar(tran, "SELECT ISNULL(MAX(Number), 0) FROM Register"));
        }

        public int UpdateRegister(SqlTransaction tran, Hashtable hsRegisters)
        {
            return Update(tran, "Register", hsRegisters, "ID");
        }

        public int InsertRegister(SqlTransaction tran, Hashtable hsRegisters)
        {
            return Insert(tran, "Register", hsRegisters);
        }

        public int DeleteRegister(SqlTransaction tran, int id)
        {
            return Delete(tran, "Register", "ID", id);
        }

        /// <summary>Deletes the register's extension row(s).</summary>
        public int DeleteRegisterExt(SqlTransaction tran, int registerID)
        {
            // Keyed on RegisterID, so it removes whichever RegisterExt rows point at the register,
            // not a row by its own ID.
            return Delete(tran, "RegisterExt", "RegisterID", registerID);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandRegisters CommandRegisters { get; } = new DO.CommandRegisters();
    }
}
