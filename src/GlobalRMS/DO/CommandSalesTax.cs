using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Sales taxes (Tax). The partial-dollar table travels in the Hashtable as "PartialTable"
    /// (a list of PartialTaxTable, index = cents) and is stored in the columns Bracket00..Bracket10.
    /// </summary>
    public class CommandSalesTax : CommandBase
    {
        private const int BracketCount = 11;

        public DataSet SelectSalesTax(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, HQID, Code, Description, ItemMinimum, ItemMaximum, Percentage, FixedAmount, ApplyOverMinimum, " +
                "IncludePreviousTax, UsePartialDollar, Bracket00, Bracket01, Bracket02, Bracket03, Bracket04, Bracket05, " +
                "Bracket06, Bracket07, Bracket08, Bracket09, Bracket10 FROM Tax WHERE ID = @ID",
                "Tax", P("@ID", id));
        }

        /// <summary>True when another tax already has this code or this description.</summary>
        public bool SelectDuplicateTax(SqlConnection conn, int id, string code, string description)
        {
            return Exists(conn,
                "SELECT TOP 1 ID FROM Tax WHERE (Code = @Code OR Description = @Description) AND ID <> @ID",
                P("@Code", code), P("@Description", description), P("@ID", id));
        }

        public int UpdateTax(SqlTransaction tran, Hashtable hsSalesTax)
        {
            return Update(tran, "Tax", Columns(hsSalesTax), "ID");
        }

        public int InsertTax(SqlTransaction tran, Hashtable hsSalesTax)
        {
            return Insert(tran, "Tax", Columns(hsSalesTax));
        }

        /// <summary>Deletes the tax; it runs on the caller's open connection, outside a transaction.</summary>
        public int DeleteFromTax(SqlConnection conn, int taxID)
        {
            return Delete(conn, "Tax", "ID", taxID);
        }

        /// <summary>The Hashtable with "PartialTable" replaced by the columns Bracket00..Bracket10.</summary>
        private static Hashtable Columns(Hashtable hsSalesTax)
        {
            Hashtable hs = new Hashtable();
            foreach (DictionaryEntry e in hsSalesTax)
            {
                if (!string.Equals(Convert.ToString(e.Key), "PartialTable", StringComparison.OrdinalIgnoreCase))
                {
                    hs[e.Key] = e.Value;
                }
            }
            List<PartialTaxTable> brackets = hsSalesTax["PartialTable"] as List<PartialTaxTable>;
            if (brackets != null)
            {
                for (int i = 0; i < BracketCount; i++)
                {
                    hs["Bracket" + i.ToString("00")] = i < brackets.Count && brackets[i] != null ? brackets[i].UpperBracket : 0m;
                }
            }
            return hs;
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandSalesTax CommandSalesTax { get; } = new DO.CommandSalesTax();
    }
}
