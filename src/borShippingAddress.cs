/*
 * Holds one customer shipping address, loads it by ID and checks it before saving. Load fetches a
 * DataSet. If a row exists, it passes the first row to AssignShipAddrGeneral, which copies the
 * columns onto this instance's own properties. Validate checks the name and then the address, and
 * reports the first failure through ValidationResult.
 */
using System;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;


namespace MELDADEX.RMSPOP.Forms
{
    public class borShippingAddress : IShippingAddress
    {
        /// <summary>The field Validate reports (RREventArgs.CustomStatus).</summary>
        public enum ErrorType { NameError = 0, AddressError = 1 }

        #region memberdefination

        #region Events
        public borShippingAddress _Current;
        /// <summary>
        /// Event is fire on validation result
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult = null;
        #endregion
        #region Varaible Defination
        
        private int _ID;
        private int _CustomerID;
        /// <summary>
        /// This is a derived value, set only by AssignShipAddrGeneral. Changing Address or City
        /// afterwards does not update it.
        /// </summary>
        private string _FullAddress;
        private string _Address;
        private string _Address2;
        private string _City;
        private string _Company;
        private string _Country;
        private string _Name;
        private string _State;
        private string _Zip;
        private string _EmailAddress;
        private string _PhoneNumber;
        private string _FaxNumber;
        private bool _isPrimary;

        #endregion
        #endregion
        #region Properites
        public int ID
        {
            get { return _ID; } 
            set { _ID = value; }
        }

        public int CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; }
        }

        public string FullAddress
        {
            get { return _FullAddress; }
            set { _FullAddress = value; }
        }   

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string State
        {
            get { return _State; }
            set { _State = value; }
        }
        public string Zip
        {
            get { return _Zip; }
            set { _Zip = value; }
        }

        public string EmailAddress
        {
            get { return _EmailAddress; }
            set { _EmailAddress = value; }
        }
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }

        public string FaxNumber
        {
            get { return _FaxNumber; }
            set { _FaxNumber = value; }
        }      

        public bool IsPrimary
        {
            get { return _isPrimary; }
            set { _isPrimary = value; } 
        }

        public DateTime LastUpdated { get; set; }

        public Int32 StoreId { get; set; }

        public String SyncGuid { get; set; }

        #endregion
        #region Methods
        public void Load(int ID)
        {
            // The using block disposes the connection even when the fetch throws.
            using (System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                Conn.Open();

                try
                {
                    //call the methods to get data in datatables
                    System.Data.DataSet ds = GlobalRMS.DbRms.DO.CommandShippingAddress.SelectShippingAddress(Conn, ID);

                    //close the connection with Database
                    Conn.Close();

                    //if count >0 get the values in a form level 
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row is used. When there are no rows, every property keeps
                        // its previous value.
                        System.Data.DataRow dr = ds.Tables[0].Rows[0];
                        AssignShipAddrGeneral(dr);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported and not rethrown. Properties assigned before the failing
                    // column keep their new values.
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }

        /// <summary>
        /// The method is internal, so other code in the assembly can fill an instance from any row
        /// that has these columns.
        /// </summary>
        internal void AssignShipAddrGeneral(System.Data.DataRow dr)
         { //assign the datarow values to strings defined at the class level
            this.ID = Convert.ToInt32(dr["ID"]);
            // The parts are joined with no separator, for example "A", "", "B" gives "AB". A
            // DBNull part becomes an empty string through Convert.ToString.
            this.FullAddress = Convert.ToString(dr["Address"]) + Convert.ToString(dr["Address2"]) + Convert.ToString(dr["City"]) + Convert.ToString(dr["State"]) + Convert.ToString(dr["Zip"]) + Convert.ToString(dr["Country"]); ;
            this.Address = Convert.ToString(dr["Address"]);
            this.Address2 = Convert.ToString(dr["Address2"]);
            this.City = Convert.ToString(dr["City"]);
            this.Company = Convert.ToString(dr["Company"]);
            this.Country = Convert.ToString(dr["Country"]);
            this.CustomerID = Convert.ToInt32(dr["CustomerID"]); 
            this.EmailAddress = Convert.ToString(dr["EmailAddress"]);
            this.FaxNumber = Convert.ToString(dr["FaxNumber"]);
            this.Name = Convert.ToString(dr["Name"]);
            this.PhoneNumber = Convert.ToString(dr["PhoneNumber"]);
            this.State = Convert.ToString(dr["State"]);
            this.Zip = Convert.ToString(dr["Zip"]);
            // The source column is Setprimary. A DBNull value here throws InvalidCastException,
            // which Load catches.
            this.IsPrimary  = Convert.ToBoolean(dr["Setprimary"]);
            // StoreId is always reset to 0 and is not read from the row.
            this.StoreId = 0;
            // A DBNull LastUpdated throws, and Load catches it after the earlier properties have
            // already been set.
            this.LastUpdated = Convert.ToDateTime(dr["LastUpdated"]);   
         }


        #endregion
        #region Validation
        /// <summary>
        /// Validates that the name and address are not blank
        /// </summary>
        /// <returns>true or false</returns>
        public bool Validate()
        {
            // The name is checked before the address, and only the first failure is reported.
            // Status 0 matches ErrorType.NameError.
            if (string.IsNullOrEmpty(_Name))
            {
                // ValidationResult must be assigned first, or this call throws
                // NullReferenceException.
                ValidationResult(new RREventArgs(0, AppResource.VAL_SHIP_ADDR_NAME));
                return false;
            }

            if (string.IsNullOrEmpty(_Address))
            {
                // Status 1 matches ErrorType.AddressError.
                ValidationResult(new RREventArgs(1, AppResource.VAL_SHIP_ADDRESS));
                return false;
            }
            return true;



        }
        #endregion

    }
}
