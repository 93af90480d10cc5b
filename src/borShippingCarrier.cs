/*
 * Models a shipping carrier and its services, and each service holds fifteen value-to-charge
 * brackets. Load creates a fresh carrier in _Current and fetches the carrier row and its service
 * rows on one connection. It copies the carrier row through AssignShippingCarrier. It then builds
 * one ShippingService per service row, with Charges taken from the columns Value1 to Value15 and
 * Charge1 to Charge15. FillServiceCharge and FillServicesList run parameterized SQL directly and
 * return DataTables. Validation and ValidationService throw ValidationException when a name is
 * blank.
 */
using System;
using System.Collections.Generic;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using System.Data;
    
namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Holds one bracket. Both members are nullable so that Copy can turn zeros into null.
    /// </summary>
    public class ShippingServiceCharge
    {
        public double? Value { get; set; }
        public decimal? Charge { get; set; }
    }

    public class ShippingService
    {
        public List<ShippingServiceCharge> Charges { get; set; }
        public ShippingService()
        {
            // The capacity of 15 only reserves space. The list starts empty, and Load adds the
            // brackets.
            Charges = new List<ShippingServiceCharge>(15);
        }
        public int Serv_ID { get; set; }
        public int CarrierID { get; set; }
        public string ServiceName { get; set; }
        public bool ChargeByWeight { get; set; }
        public bool Interpolate { get; set; }
        public string Serv_LastUpdated { get; set; }
        public ShippingService Copy()
        {
            // MemberwiseClone copies the scalar properties. Charges is then replaced, so the copy
            // does not share its list with the original.
            ShippingService s = (ShippingService)this.MemberwiseClone();
            s.Charges = new List<ShippingServiceCharge>();
            foreach (ShippingServiceCharge bracket in this.Charges)
            {
                s.Charges.Add(new ShippingServiceCharge()
                {
                    Value = (bracket.Value == 0 ? null : bracket.Value),
                    Charge = (bracket.Charge == 0 ? null : bracket.Charge),
                });
            }
            return s;
        }

        public bool ValidationService()
        {
            if (string.IsNullOrEmpty(this.ServiceName))
            {
                // A blank name throws rather than returning false, so this method only ever
                // returns true.
                throw new ValidationException(ResAppText.Text("MSG_BLANK_SHIPPING_CAR"));
            }
            return true;
        }
    }
    public class borShippingCarrier
    {
        /// <summary>
        /// Load fills this fresh instance, so the loading object's own properties and ServicesList
        /// stay unchanged.
        /// </summary>
        public borShippingCarrier _Current;
        public List<ShippingService> ServicesList { get; set; }
        
        #region Property declaration

        //general fields
        private int _ID;
        private string _Name;
        private string _URL;
        private string _TrackingURL ;
        private string _ShippingURL ;
        private string _LastUpdated ;
        /// <summary>
        /// The constructor gives this table a single Int32 column named ID.
        /// </summary>
        public DataTable _ServiceTable;
        
        #endregion

        #region Constructor
        public borShippingCarrier()
        {
            ServicesList = new List<ShippingService>();
            _ServiceTable = new DataTable();
            _ServiceTable.Columns.Add("ID", typeof(Int32));
        }
        #endregion
        #region Properties

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string Name
        {
            get 
            {
                return  _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public string URL
        {
            get
            {
                return _URL;
            }
            set
            {
                _URL = value;
            }
        }

        public string TrackingURL
        {
            get
            {
                return _TrackingURL;
            }
            set
            {
                _TrackingURL = value;
            }
        }

        public string ShippingURL
        {
            get
            {
                return _ShippingURL;
            }
            set
            {
                _ShippingURL = value;
            }
        }

        public string LastUpdated
        {
            get
            {
                return _LastUpdated;
            }
            set
            {
                _LastUpdated = value;
            }
        }
        #endregion

        #region Methods
        public void Load(int ID)
        {
            using (System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                Conn.Open();
                // The instance is created before the queries run. After any Load, _Current is a
                // new carrier even when no rows came back or an error occurred, and any earlier
                // result is replaced.
                _Current = new borShippingCarrier();
                try
                {
                    // call the methods to get data in datatables
                    System.Data.DataSet ds = GlobalRMS.DbRms.DO.CommandShippingCarrier.SelectShippingCarrier(Conn, ID);
                    // Both queries run on the same open connection before it is closed.
                    System.Data.DataSet ds2 = GlobalRMS.DbRms.DO.CommandShippingCarrier.SelectShippingService(Conn, ID);
                    // close the connection with Database
                    Conn.Close();

                    // if count >0 get the values in a form level 
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        System.Data.DataRow dr = ds.Tables[0].Rows[0];
                        // AssignShippingCarrier writes into the _Current created above.
                        AssignShippingCarrier(dr);
                    }
                    if (ds2.Tables[0].Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow drShp in ds2.Tables[0].Rows)
                        {
                            ShippingService objServ = new ShippingService();
                            objServ.CarrierID = Convert.ToInt32(drShp["CarrierID"]);
                            objServ.Serv_ID = Convert.ToInt32(drShp["ID"]);
                            objServ.ServiceName = Convert.ToString(drShp["Name"]);
                            objServ.ChargeByWeight = Convert.ToBoolean(drShp["ChargeByWeight"]);
                            objServ.Interpolate = Convert.ToBoolean(drShp["Interpolate"]);
                            objServ.Serv_LastUpdated  = Convert.ToString(drShp["LastUpdated"]);
                            ShippingServiceCharge objCharge = null;
                            // b runs from 1 to 15, so Charges index 0 holds bracket 1. A DBNull in
                            // any Value or Charge column throws InvalidCastException. That
                            // abandons the remaining services, and the catch below reports it.
                            for (int b = 1; b < 16; b++)
                            {  
                                objCharge = new ShippingServiceCharge();  
                                objCharge.Charge = Convert.ToDecimal(drShp["Charge" + b]);
                                objCharge.Value = Convert.ToDouble(drShp["Value" + b]);
                                objServ.Charges.Add(objCharge);
                            }
                            _Current.ServicesList.Add(objServ);
                        }
                    }
                }

                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }

        /// <summary>
        /// This method writes to _Current and does not create it. It relies on Load having created
        /// _Current first, because a null _Current throws here.
        /// </summary>
        private borShippingCarrier AssignShippingCarrier(System.Data.DataRow dr)
        {
            // assign the values to the varable.
            _Current.ID = Convert.ToInt32(dr["ID"]);
            _Current.Name = Convert.ToString(dr["Name"]);
            _Current.URL = Convert.ToString(dr["URL"]);
            _Current.TrackingURL = Convert.ToString(dr["TrackingURL"]);
            _Current.ShippingURL = Convert.ToString(dr["ShippingURL"]);
            _Current.LastUpdated = Convert.ToString(dr["LastUpdated"]);
            return _Current;
        }

        /// <summary>
        /// Gets the value of price rang for max 15 service charge 
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public DataTable FillServiceCharge(int ID)
        {
            using (DataTable dt = new DataTable())
            {
                //set data table
                dt.Columns.Add("Weight(up to)", typeof(float));
                dt.Columns.Add("Charge", typeof(double));
                // An ID of 0 skips the database and returns fifteen rows of zeros.
                if (ID == 0)
                {
                    for (int i = 0; i <= 14; i++)
                    {
                      dt.Rows.Add(new object[] { 0.00, 0.00 });
                    }
                    return dt;
                }

                // Selects the fifteen Value and Charge pairs plus LastUpdated for one service row.
                const string strSQL = @"select Value1 ,Charge1, Value2, Charge2, Value3, Charge3, Value4, Charge4, Value5, Charge5,"
                                         + "Value6, Charge6, Value7, Charge7, Value8, Charge8, Value9, Charge9, Value10, Charge10,"
                                         + " Value11, Charge11, Value12,Charge12, Value13, Charge13, Value14, Charge14, Value15, Charge15,"
                                      + "LastUpdated from ShippingService Where ID = @ID";
                string connectionstr = MELDADEX.RMSPOP.Common.GlobalRMS.DbRms.Session.ConnectionString;
                using (System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(connectionstr))
                {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = Conn;
                cmd.CommandType = System.Data.CommandType.Text;               
                //command text
                cmd.CommandText = strSQL;
                Conn.Open();
          
                //command parameters  
                cmd.Parameters.Add("ID", System.Data.SqlDbType.Int);
                cmd.Parameters["ID"].Value = ID;


                System.Data.SqlClient.SqlDataAdapter objda = new System.Data.SqlClient.SqlDataAdapter(cmd);
                System.Data.DataSet ds = new System.Data.DataSet();
                objda.Fill(ds);

                // Rows[0] is read without a count check. An ID with no matching row throws
                // IndexOutOfRangeException, which is not caught here and reaches the caller.
                for (int i = 1; i < 16; i++)
                {
                    // Value i goes in the first column and Charge i in the second. A DBNull value
                    // stays DBNull in the returned table.
                    dt.Rows.Add(new object[] { ds.Tables[0].Rows[0]["Value" + i], ds.Tables[0].Rows[0]["Charge" + i] });
                }              
                return dt; 
                }
            }
        }

        /// <summary>
        /// Here ID is a carrier ID. The method returns the ID and Name of each service for that
        /// carrier, an empty table when there are none, and lets any exception reach the caller.
        /// </summary>
        public System.Data.DataTable FillServicesList(int ID)
        {
            const string strSQL = "select ID,Name from ShippingService where CarrierID = @ID";
            string connectionstr = MELDADEX.RMSPOP.Common.GlobalRMS.DbRms.Session.ConnectionString;
            using (System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(connectionstr))
            {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.Connection = Conn;
            cmd.CommandType = System.Data.CommandType.Text;
            //command text
            cmd.CommandText = strSQL;
            Conn.Open();

            //command parameters  
            cmd.Parameters.Add("ID", System.Data.SqlDbType.Int);
            cmd.Parameters["ID"].Value = ID;


            System.Data.SqlClient.SqlDataAdapter objda = new System.Data.SqlClient.SqlDataAdapter(cmd);
            System.Data.DataSet ds = new System.Data.DataSet();
            objda.Fill(ds);
            // The filled table stays usable after the using block closes the connection.
            return ds.Tables[0];
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Validation to check to ensure that property values name is not blank.
        /// </summary>
        /// <returns>true or false</returns>
        public bool Validation()
        {
            // Null and empty names both throw, with the same message key that ValidationService
            // uses.
            if (string.IsNullOrEmpty(this.Name))
            {                
                throw new ValidationException(ResAppText.Text("MSG_BLANK_SHIPPING_CAR"));
            }
            return true;
        }
        #endregion
    }
  
}
