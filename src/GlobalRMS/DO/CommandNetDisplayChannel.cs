/*
 * Reads and writes net display channel rows and their page rows through the CommandBase helpers.
 * Reads take an open connection, and writes join the caller's transaction, so a channel and its
 * pages can be saved or rolled back together. Channel saves pass through Stamped first; page saves
 * do not.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Net display channels (NetDisplayChannel) and the pages each one shows (NetDisplayURL).</summary>
    public class CommandNetDisplayChannel : CommandBase
    {
        public DataSet SelectDisplayChannel(SqlConnection conn, int id)
        {
            return Fill(conn, "SELECT ID, Name, ShowCurrentItem, LastUpdated FROM NetDisplayChannel WHERE ID = @ID",
                "NetDisplayChannel", P("@ID", id));
        }

        /// <summary>The pages of one channel in their order.</summary>
        public DataSet SelectDisplayURL(SqlConnection conn, int channelID)
        {
            // ID after OrderPosition fixes the order of pages with equal positions: two pages at
            // position 1 with IDs 5 and 3 come back as 3, then 5.
            return Fill(conn,
                "SELECT ID, ChannelID, URL, Seconds, OrderPosition, LastUpdated FROM NetDisplayURL " +
                "WHERE ChannelID = @ChannelID ORDER BY OrderPosition, ID",
                "NetDisplayURL", P("@ChannelID", channelID));
        }

        /// <summary>Updates the channel; LastUpdated is stamped with the time of this save.</summary>
        public int UpdateNetDisplayChhanel(SqlTransaction tran, Hashtable hsDisplayChannel)
        {
            return Update(tran, "NetDisplayChannel", Stamped(hsDisplayChannel), "ID");
        }

        public int InsertNetDisplayChhanel(SqlTransaction tran, Hashtable hsDisplayChannel)
        {
            return Insert(tran, "NetDisplayChannel", Stamped(hsDisplayChannel));
        }

        public int UpdateDisplayURL(SqlTransaction tran, Hashtable hsDisplayURL)
        {
            // The page hashtable goes through unchanged, so a page's LastUpdated comes only from
            // the caller.
            return Update(tran, "NetDisplayURL", hsDisplayURL, "ID");
        }

        public int InsertNetDisplayURL(SqlTransaction tran, Hashtable hsDisplayURL)
        {
            return Insert(tran, "NetDisplayURL", hsDisplayURL);
        }

        public int DeleteDisplayURL(SqlTransaction tran, int id)
        {
            return Delete(tran, "NetDisplayURL", "ID", id);
        }

        /// <summary>Deletes every page of one channel.</summary>
        public int DeleteAllDisplayURLBYChannelID(SqlTransaction tran, int channelID)
        {
            return Delete(tran, "NetDisplayURL", "ChannelID", channelID);
        }

        public int DeleteDisplayChannel(SqlTransaction tran, int id)
        {
            // Only the channel row is removed; its pages stay until DeleteAllDisplayURLBYChannelID
            // is called.
            return Delete(tran, "NetDisplayChannel", "ID", id);
        }

        private static Hashtable Stamped(Hashtable hs)
        {
            // The Hashtable copy constructor copies the entries, so the caller's table is never
            // changed; a null argument throws here.
            Hashtable copy = new Hashtable(hs);
            // Local time from DateTime.Now overwrites any LastUpdated the caller supplied.
            copy["LastUpdated"] = DateTime.Now;
            return copy;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        /// <summary>
        /// Created once with each DbCommands instance; the getter always returns that same object.
        /// </summary>
        public DO.CommandNetDisplayChannel CommandNetDisplayChannel { get; } = new DO.CommandNetDisplayChannel();
    }
}
