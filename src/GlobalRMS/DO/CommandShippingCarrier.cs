/*
 * Reads, writes and deletes shipping carriers and the services under them, each service carrying a
 * charge schedule of Value/Charge pairs. Reads take an open SqlConnection, while writes run on the
 * caller's SqlTransaction. Every insert and update first passes through Stamped, which copies the
 * Hashtable, turns null schedule entries into 0 and sets LastUpdated, so the caller's Hashtable is
 * left as it was. Deleting a carrier removes only its own row; its services go through
 * DeleteAllAhippingService.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Shipping carriers (ShippingCarrier) and their services (ShippingService, with up to 15
    /// Value/Charge pairs). Writes stamp LastUpdated.
    /// </summary>
    public class CommandShippingCarrier : CommandBase
    {
        public DataSet SelectShippingCarrier(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, Name, URL, TrackingURL, ShippingURL, LastUpdated FROM ShippingCarrier WHERE ID = @ID",
                "ShippingCarrier", P("@ID", id));
        }

        /// <summary>The services of one carrier, with their charge schedules (Value1/Charge1 … Value15/Charge15).</summary>
        public DataSet SelectShippingService(SqlConnection conn, int carrierID)
        {
            // Services come back ordered by ID, giving the same order on every load.
            return Fill(conn,
                "SELECT ID, CarrierID, Name, ChargeByWeight, Interpolate, LastUpdated, " +
                "Value1, Charge1, Value2, Charge2, Value3, Charge3, Value4, Charge4, Value5, Charge5, " +
                "Value6, Charge6, Value7, Charge7, Value8, Charge8, Value9, Charge9, Value10, Charge10, " +
                "Value11, Charge11, Value12, Charge12, Value13, Charge13, Value14, Charge14, Value15, Charge15 FROM ShippingService " +
                "WHERE CarrierID = @CarrierID ORDER BY ID",
                "ShippingService", P("@CarrierID", carrierID));
        }

        public int UpdateShippingCarrier(SqlTransaction tran, Hashtable hsShippingCarrier)
        {
            // Update matches the row on the Hashtable's ID; the stamped copy, not the caller's
            // Hashtable, is what gets written.
            return Update(tran, "ShippingCarrier", Stamped(hsShippingCarrier), "ID");
        }

        public int InsertShippingCarrier(SqlTransaction tran, Hashtable hsShippingCarrier)
        {
            return Insert(tran, "ShippingCarrier", Stamped(hsShippingCarrier));
        }

        public int UpdateShippingService(SqlTransaction tran, Hashtable hsShippingService)
        {
            return Update(tran, "ShippingService", Stamped(hsShippingService), "ID");
        }

        public int InsertShippingService(SqlTransaction tran, Hashtable hsShippingService)
        {
            return Insert(tran, "ShippingService", Stamped(hsShippingService));
        }

        public int DeleteShippingService(SqlTransaction tran, int id)
        {
            return Delete(tran, "ShippingService", "ID", id);
        }

        /// <summary>Deletes every service of one carrier.</summary>
        public int DeleteAllAhippingService(SqlTransaction tran, int carrierID)
        {
            // Removes services by CarrierID; DeleteShippingCarrier leaves a carrier's services in
            // place, so this is the call that clears them.
            return Delete(tran, "ShippingService", "CarrierID", carrierID);
        }

        public int DeleteShippingCarrier(SqlTransaction tran, int id)
        {
            return Delete(tran, "ShippingCarrier", "ID", id);
        }

        /// <summary>
        /// The row with LastUpdated stamped; an empty bracket of the charge schedule (a null
        /// ValueN or ChargeN) is stored as 0, as the columns hold it and the carrier's load reads it.
        /// </summary>
        private static Hashtable Stamped(Hashtable hs)
        {
            // Copying first lets the loop enumerate the original while writing to the copy, which
            // changing a Hashtable during its own enumeration would not allow.
            Hashtable copy = new Hashtable(hs);
            foreach (DictionaryEntry e in hs)
            {
                string key = Convert.ToString(e.Key);
                // The test is by prefix, so any null entry whose key starts with Value or Charge,
                // such as Value7 or Charge12, becomes 0, while non-null entries and other nulls
                // pass through unchanged.
                if (e.Value == null && (key.StartsWith("Value", StringComparison.OrdinalIgnoreCase) || key.StartsWith("Charge", StringComparison.OrdinalIgnoreCase)))
                    copy[e.Key] = 0;
            }
            // Set last, so it overrides any LastUpdated the caller supplied; the time is the
            // client's local clock.
            copy["LastUpdated"] = DateTime.Now;
            return copy;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandShippingCarrier CommandShippingCarrier { get; } = new DO.CommandShippingCarrier();
    }
}
