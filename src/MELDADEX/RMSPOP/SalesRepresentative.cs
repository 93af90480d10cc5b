/*
 * Holds sales representative data. SalesRepExt is a plain record of extended XML data, and
 * borSalesRepresentative carries the representative's fields. Load fetches one row by ID through
 * the DB layer and copies it into a new instance kept in _Current. Validation checks the required
 * Name and Number on the object it is called on.
 */
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Contracts.SalesRepresentative;
using MELDADEX.APP.Core.Shared.SalesRepresentative;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using System;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP
{
    public class SalesRepExt : ISalesRepExt
    {
        public int ID { get; set; }
        public int SalesRepId { get; set; }
        public string XmlData { get; set; }
        public Guid SyncGuid { get; set; }
    }

    public class borSalesRepresentative : ISalesRepresentative
    {
        /// <summary>
        /// Load fills this field with a fresh instance; the properties of the object that called
        /// Load are left as they were.
        /// </summary>
        public borSalesRepresentative _Current;

        public int _ID;
        public int _HQID;
        public DateTime _LastUpdated;
        public string _Number;
        public int _StoreID;
        public string _Name;
        public double _PercentOfSale;
        public double _PercentOfProfit;
        public double _FixedRate;
        public string _EmailAddress;
        public string _Telephone;

        public int ID { get { return _ID; } set { _ID = value; } }
        public int HQID { get { return _HQID; } set { _HQID = value; } }
        public DateTime LastUpdated { get { return _LastUpdated; } set { _LastUpdated = value; } }
        public string Number { get { return _Number; } set { _Number = value; } }
        public int StoreID { get { return _StoreID; } set { _StoreID = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }
        public double PercentOfSale { get { return _PercentOfSale; } set { _PercentOfSale = value; } }
        public double PercentOfProfit { get { return _PercentOfProfit; } set { _PercentOfProfit = value; } }
        public double FixedRate { get { return _FixedRate; } set { _FixedRate = value; } }
        public string EmailAddress { get { return _EmailAddress; } set { _EmailAddress = value; } }
        public string Telephone { get { return _Telephone; } set { _Telephone = value; } }
        public string SyncGuid { get; set; }
        public ISalesRepExt ExtendedObject { get; set; }

        public void Load(int ID)
        {
            using (SqlConnection SqlConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlConn.Open();
                try
                {
                    // The DataSet is filled before the connection is closed, so its rows stay
                    // readable afterwards.
                    DataSet ds = GlobalRMS.DbRms.DO.CommandSalesRep.SelectSalesRep(SqlConn, ID);
                    SqlConn.Close();

                    //Check if there is a result
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];

                        // When no row matches the ID, _Current keeps its earlier value.
                        AssignSalesRep(dr);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from Open happen before the try and reach the caller. Errors
                    // inside it, including conversion failures in AssignSalesRep, are reported
                    // here and end Load.
                    GlobalRMS.HandleError(ex.Message);
                    return;
                }
            }
        }

        private borSalesRepresentative AssignSalesRep(DataRow dr)
        {
            _Current = new borSalesRepresentative();

            // A DBNull in a numeric or date column makes Convert throw, while a DBNull in a text
            // column becomes an empty string.
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.HQID = Convert.ToInt32(dr["HQID"]);
            _Current.LastUpdated = Convert.ToDateTime(dr["LastUpdated"]);
            _Current.Number = Convert.ToString(dr["Number"]);
            _Current.StoreID = Convert.ToInt32(dr["StoreID"]);
            _Current.Name = Convert.ToString(dr["Name"]);
            _Current.PercentOfSale = Convert.ToDouble(dr["PercentOfSale"]);
            _Current.PercentOfProfit = Convert.ToDouble(dr["PercentOfProfit"]);
            _Current.FixedRate = Convert.ToDouble(dr["FixedRate"]);
            _Current.EmailAddress = Convert.ToString(dr["EmailAddress"]);
            _Current.Telephone = Convert.ToString(dr["Telephone"]);
            // SyncGuid is read only when the query returned that column; otherwise it stays null
            // on the new instance.
            if (dr.Table.Columns.Contains("SyncGuid"))
                _Current.SyncGuid = Convert.ToString(dr["SyncGuid"]);

            return _Current;
        }

        /// <summary>
        /// Checks Name before Number and throws ValidationException at the first one that is null
        /// or empty, so it never returns false.
        /// </summary>
        public bool Validation()
        {
            if (string.IsNullOrEmpty(Name))
            {
                throw new ValidationException(APP.Resources.AppResource.ERRMSG_SALESREP_BLNAKNAME);
            }

            if (string.IsNullOrEmpty(Number))
            {
                throw new ValidationException(APP.Resources.AppResource.ERRMSG_SALESREP_BLNAKNUM);
            }

            return true;
        }
    }
}
