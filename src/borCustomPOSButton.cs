/*
 * Holds one custom point-of-sale button's settings, fills them from a database row and checks them
 * before they are used. Load opens its own connection, fetches the button by ID and, if a row
 * comes back, copies its columns into the fields through AssignCustomPOSButtonDetails. Validate
 * reports the first failed rule through the ValidationResult delegate and returns false, or
 * returns true when both checks pass. The FieldIdentity attributes tie each private field to a
 * column name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using MELDADEX.APP.DB;
using MELDADEX.POP.Common;
using MELDADEX.APP.BO;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core;
using MELDADEX.APP.Common;

#pragma warning disable 1591      // Disable all missing XML comment warnings

namespace MELDADEX.RMSPOP.Forms
{
    public class borCustomPOSButton
    {
        [FieldIdentity("ID")]
        private int _ID;

        [FieldIdentity("Number")]
        private int _Number;

        [FieldIdentity("Caption")]
        private string _Caption;

        [FieldIdentity("Command")]
        private string _Command;

        [FieldIdentity("Description")]
        private string _Description;

        [FieldIdentity("Picture")]
        private byte[] _Picture;

        [FieldIdentity("Style")]
        private int _Style;

        [FieldIdentity("MaskColor")]
        private int _MaskColor;

        [FieldIdentity("UseMask")]
        private bool _UseMask;

        /// <summary>
        /// Callback that Validate invokes with a code and a message for the first failed rule.
        /// Validate calls it without a null check, so a handler must be attached before calling
        /// Validate. XmlIgnore keeps the delegate out of XML serialization.
        /// </summary>
        [XmlIgnore()]
        public CommonEvents.ValidatonResultHandler ValidationResult;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        public string Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public byte[] Picture
        {
            get { return _Picture; }
            set { _Picture = value; }
        }

        public int Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        public int MaskColor
        {
            get { return _MaskColor; }
            set { _MaskColor = value; }
        }

        public bool UseMask
        {
            get { return _UseMask; }
            set { _UseMask = value; }
        }

        /// <summary>
        /// Copies one row into the properties. Convert.ToString turns the values to strings and
        /// gives an empty string for DBNull, while Convert.ToInt32 and Convert.ToBoolean throw on
        /// DBNull.
        /// </summary>
        private void AssignCustomPOSButtonDetails(DataRow dr)
        {
            ID = Convert.ToInt32(dr["ID"]);
            Number = Convert.ToInt32(dr["Number"]);
            Caption = Convert.ToString(dr["Caption"]);
            Command = Convert.ToString(dr["Command"]);
            Description = Convert.ToString(dr["Description"]);
            // Convert.ToString turns a DBNull picture into an empty string. In that case the cast
            // below is skipped and Picture keeps its previous value.
            string check = Convert.ToString(dr["Picture"]);
            if (!string.IsNullOrEmpty(check))
            {
                byte[] Data = (byte[])dr["Picture"];
                if (dr["Picture"] != null)
                    Picture = Data;
                else
                    Picture = null;
            }
            Style = Convert.ToInt32(dr["Style"]);
            MaskColor = Convert.ToInt32(dr["MaskColor"]);
            UseMask = Convert.ToBoolean(dr["UseMask"]);
        }

        /// <summary>
        /// Loads the button whose ID matches. If no row is found, every property keeps its current
        /// value. Any exception is passed to GlobalRMS.HandleError by its message only and is not
        /// rethrown.
        /// </summary>
        public void Load(int ID)
        {
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();
            try
            {
                DataSet ds = GlobalRMS.DbRms.DO.CommandCustomPosButton.SelectCustomPOSButton(con, ID);
                // The connection is closed as soon as the DataSet is filled, because the row is
                // copied from memory after that.
                con.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    AssignCustomPOSButtonDetails(dr);
                }
            }
            catch (Exception exception)
            {
                GlobalRMS.HandleError(exception.Message);
            }
        }

        /// <summary>
        /// This function validates the BO detail for required fields and values.
        /// </summary>
        /// <returns>True if all the required fields have values, else flase for the missing required field.</returns>
        public bool Validate()
        {
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();

            // The duplicate check runs first, using the current ID and Number. When both rules
            // fail, only the duplicate-number result, with code 0, is reported.
            if (GlobalRMS.DbRms.DO.CommandCustomPosButton.SelectDuplicateNumber(con, _ID, _Number))
            {
                con.Close();
                ValidationResult(new RREventArgs(0, AppResource.VAL_UNIQUE_NUMBER));
                return false;
            }

            else if (string.IsNullOrEmpty(Command))
            {
                con.Close();
                ValidationResult(new RREventArgs(1, AppResource.LBL_COMMAND + " " + AppResource.VAL_CANNOT_BLANCK_OR_SPACES));
                return false;
            }

            else
            {
                con.Close();
                return true;
            }
        }
    }
}
