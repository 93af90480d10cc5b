using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Time clock entries (TimeClock: ID, CashierID, TimeIn, TimeOut) and the cashiers they belong to.</summary>
    public class CommandTimeClock : CommandBase
    {
        /// <summary>The entry with its cashier's number and name.</summary>
        public DataSet SelectTimeClock(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT T.ID, T.CashierID, T.TimeIn, T.TimeOut, C.Number AS CashierNumber, C.Name AS CashierName " +
                "FROM TimeClock T LEFT JOIN Cashier C ON C.ID = T.CashierID WHERE T.ID = @ID",
                "TimeClock", P("@ID", id));
        }

        /// <summary>Every cashier's ID, number and name, by name.</summary>
        public DataSet SelectCashierName(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, Number, Name FROM Cashier WHERE Name IS NOT NULL ORDER BY Name", "Cashier");
        }

        public int UpdateTimeClock(SqlTransaction tran, Hashtable hsTimeClock)
        {
            return Update(tran, "TimeClock", hsTimeClock, "ID");
        }

        public int InsertTimeClock(SqlTransaction tran, Hashtable hsTimeClock)
        {
            return Insert(tran, "TimeClock", hsTimeClock);
        }

        public int DeleteTimeClock(SqlTransaction tran, int id)
        {
            return Delete(tran, "TimeClock", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandTimeClock CommandTimeClock { get; } = new DO.CommandTimeClock();
    }
}
