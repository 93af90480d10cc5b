/*
 * Holds one tare record, with a weight, a percent and a label. Load copies the first matching row
 * onto this instance's own properties. Validate first asks the database whether the label is
 * already in use. It then requires a nonzero weight or percent, and then a non-empty label. Each
 * failure is reported through ValidationResult and returns false.
 */
using System;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public class borTare
    {
        #region Events
        /// <summary>
        /// Event is fire on validation result
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult = null;// declared event handler variable.

        #endregion
        #region local variable declaration

        //general fields
        private Int32 _ID;
        private Decimal _Weight;
        private Decimal _Percent;
        private String _Label;
        #endregion

        #region Properties

        public Int32 ID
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

        public Decimal Weight
        {
            get
            {
                return _Weight;
            }
            set
            {
                _Weight = value;
            }
        }

        public Decimal Percent
        {
            get
            {
                return _Percent;
            }
            set
            {
                _Percent = value;
            }
        }

        public String Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
            }
        }

        #endregion

        #region Methods
        public void Load(int ID)
        {
            using (System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                Conn.Open();

                try
                {
                    // call the methods to get data in datatables
                    System.Data.DataSet ds = GlobalRMS.DbRms.DO.CommandTare.SelectTare(Conn, ID);
                    // close the connection with Database
                    Conn.Close();

                    // if count >0 get the values in a form level 
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row is used. With no rows, the properties keep their
                        // previous values.
                        System.Data.DataRow dr = ds.Tables[0].Rows[0];
                        AssignTare(dr);
                    }
                }
                catch (Exception ex)
                {
                  // Errors are reported and not rethrown, and properties assigned before a failure
                  // keep their values.
                  GlobalRMS.HandleError(ex.Message);
                }
            }
        }

        /// <summary>
        /// A DBNull Weight or Percent throws InvalidCastException, which Load catches. A DBNull
        /// Label becomes an empty string.
        /// </summary>
        private void AssignTare(System.Data.DataRow dr)
        { //assign the datarow va;ues to variables
            // assign the values to  the varable.
            ID = Convert.ToInt32(dr["ID"]);
            Weight = Convert.ToDecimal(dr["Weight"]);
            Percent = Convert.ToDecimal(dr["Percent"]);
            Label = Convert.ToString(dr["Label"]);
        }

        #region Validation
        /// <summary>
        /// Validation method to validate the required property values.
        /// </summary>
        /// <returns>true or false</returns>
        public bool Validate()
        {
            using (System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
            Conn.Open();

            // The uniqueness query runs before the blank-label check, so the database is queried
            // even when Label is empty.
            if (GlobalRMS.DbRms.DO.CommandTare.SelectDuplicateLabel(Conn, _ID, _Label))
            {
                Conn.Close();
                // Status 1 is used for label problems. The message is the resource text formatted
                // with the label caption.
                ValidationResult(new RREventArgs(1, string.Format(AppResource.MSG_NOT_UNIQUE, AppResource.LBL_LABEL)));
                return false;
            }

            else if (Weight == Decimal.Zero && Percent == Decimal.Zero)
            {
                // The record fails only when both values are zero. For example, Weight 0 with
                // Percent 5 passes.
                ValidationResult(new RREventArgs(0, AppResource.MSG_ENTER_TARE_WEIGHT));
                return false;
            }
            else if(string.IsNullOrEmpty(Label))
            {
               
                // This is status 1 again, and the message is "Label " followed by the resource
                // text.
                ValidationResult(new RREventArgs(1,"Label "+AppResource.VAL_CANNOT_BLANCK_OR_SPACES));
                return false; 
            }
            else
                return true; 
            }
        }// end of Validate()
        #endregion
        #endregion
    }
}
