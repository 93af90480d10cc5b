using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Customer ship-to addresses (ShipTo). Reads add "FullAddress" (the address lines in one
    /// text, as the address forms build it) and "Setprimary" (1 when the address is its
    /// customer's PrimaryShipToID, else 0); writes stamp LastUpdated.
    /// </summary>
    public class CommandShippingAddress : CommandBase
    {
        private const string Columns =
            "S.ID, S.CustomerID, S.Name, S.Company, S.Address, S.Address2, S.City, S.State, S.Zip, S.Country, " +
            "S.PhoneNumber, S.FaxNumber, S.EmailAddress, S.StoreID, S.LastUpdated, " +
            "ISNULL(S.Address, N'') + N' ' + ISNULL(S.Address2, N'') + N' ' + ISNULL(S.City, N'') + N' ' + " +
            "ISNULL(S.State, N'') + N' ' + ISNULL(S.Zip, N'') + N' ' + ISNULL(S.Country, N'') AS FullAddress, " +
            "CAST(CASE WHEN C.PrimaryShipToID = S.ID THEN 1 ELSE 0 END AS int) AS Setprimary ";

        public DataSet SelectShippingAddress(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT " + Columns + "FROM ShipTo S LEFT JOIN Customer C ON C.ID = S.CustomerID WHERE S.ID = @ID",
                "ShipTo", P("@ID", id));
        }

        /// <summary>Every address of one customer.</summary>
        public DataSet SelectShippingAddressByCustId(SqlConnection conn, int customerID)
        {
            return Fill(conn,
                "SELECT " + Columns + "FROM ShipTo S LEFT JOIN Customer C ON C.ID = S.CustomerID " +
                "WHERE S.CustomerID = @CustomerID ORDER BY S.ID",
                "ShipTo", P("@CustomerID", customerID));
        }

        /// <summary>
        /// Updates the address with the Hashtable's ID while it belongs to the Hashtable's
        /// customer; a copied customer's addresses (still carrying the source's IDs) change
        /// nothing here, so the caller inserts them as new rows.
        /// </summary>
        public int UpdateShippingAddress(SqlTransaction tran, Hashtable hsShipTo)
        {
            if (!Exists(tran, "SELECT 1 FROM ShipTo WHERE ID = @ID AND CustomerID = @CustomerID",
                P("@ID", hsShipTo["ID"]), P("@CustomerID", hsShipTo["CustomerID"])))
            {
                return 0;
            }
            return Update(tran, "ShipTo", Stamped(hsShipTo), "ID");
        }

        public int InsertShippingAddress(SqlTransaction tran, Hashtable hsShipTo)
        {
            return Insert(tran, "ShipTo", Stamped(hsShipTo));
        }

        public int DeleteShippingAddress(SqlTransaction tran, int id)
        {
            return Delete(tran, "ShipTo", "ID", id);
        }

        /// <summary>Deletes every address of one customer.</summary>
        public int DeleteShippingAddByCustID(SqlTransaction tran, int customerID)
        {
            return Delete(tran, "ShipTo", "CustomerID", customerID);
        }

        private static Hashtable Stamped(Hashtable hs)
        {
            Hashtable copy = new Hashtable(hs);
            copy["LastUpdated"] = DateTime.Now;
            return copy;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandShippingAddress CommandShippingAddress { get; } = new DO.CommandShippingAddress();
    }
}
