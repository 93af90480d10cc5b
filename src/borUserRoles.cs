/*
 * Holds a user role's code, name, privilege type, privilege string and over/short limits, loads
 * them by ID and validates them. Load copies the first returned row through
 * AssignUserRolesDetails, which also normalizes the privilege string for one item privilege.
 * Setting Privileges keeps the text and, when the whole text parses as an integer, passes it on to
 * the CashierPrivileges object. Validate checks code uniqueness in the database, then a blank
 * code, then a blank name.
 */
using System;
using MELDADEX.APP.Common.ManagerRights;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using SelneRia.POS.Common;
using MELDADEX.APP.DB.DO;
using MELDADEX.APP.Core.Shared.Models;
using MELDADEX.APP.Common;
using System.Linq;

namespace MELDADEX.RMSPOP.Forms
{
    public class borUserRoles
    {
        /// <summary>The field Validate reports (RREventArgs.CustomStatus).</summary>
        public static class ValidationResultStatus { public const int Code = 0; public const int Name = 1; }

        /// <summary>
        /// Invoked without a null check, so it must be assigned before Validate can fail; the
        /// status numbers passed match ValidationResultStatus, 0 for code and 1 for name.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;

        /// <summary>
        /// Created once and never replaced, so PrivilegesOptions returns the same object every
        /// time; it is updated only when Privileges is set to text that parses whole as Int32.
        /// </summary>
        private readonly CashierPrivileges _privilegesOptions = new CashierPrivileges();

        #region Properties
        private int _ID;
        private string _Code;
        private string _Name;
        private int _PrivilegesType;
        private string _Privileges;
        private int _OverShortLimitType;
        private double _MaxOverShortAmount;
        private decimal _MaxOverShortPercent;


        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public int PrivilegesType
        {
            get { return _PrivilegesType; }
            set { _PrivilegesType = value; }
        }

        public string Privileges
        {
            get { return _Privileges; }
            set
            {
                _Privileges = value;
                bool success = false;
                int result;
                // Example: "12" sets the options to 12, while text with separators such as "A-B"
                // fails to parse and leaves the options at their previous value.
                success = Int32.TryParse(value, out result);
                if (success) _privilegesOptions.Privileges = result;
            }
        }

        public CashierPrivileges PrivilegesOptions
        {
            get { return _privilegesOptions; }
        }

        public int OverShortLimitType
        {
            get { return _OverShortLimitType; }
            set { _OverShortLimitType = value; }
        }

        public double MaxOverShortAmount
        {
            get { return _MaxOverShortAmount; }
            set { _MaxOverShortAmount = value; }
        }
        public decimal MaxOverShortPercent
        {
            get { return _MaxOverShortPercent; }
            set { _MaxOverShortPercent = value; }
        }
        #endregion
        #region Methods
        private void AssignUserRolesDetails(DataRow dr)
        {
            ID = Convert.ToInt32(dr["ID"]);
            Code = Convert.ToString(dr["Code"]);
            Name = Convert.ToString(dr["Name"]);
            // Convert.ToInt16 throws OverflowException outside the short range; Load then sends
            // the error to HandleError, and fields already assigned keep their new values.
            PrivilegesType = Convert.ToInt16(dr["PrivilegesType"]);
            Privileges = Convert.ToString(dr["Privileges"]);
            //As there were some values with different format saved to be compatitable with them the following code is added
            Privileges = Privileges.Replace(ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY + ":" + "1", ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY);
            // With X standing for ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY, "A-X:1" has already
            // become "A-X" above, while text naming neither X nor ItemsPrivileges.KEY, such as
            // "A", gets "-X" appended. Each assignment goes through the setter, so "5" first sets
            // the options to 5 and "5-X" then leaves them at 5.
            if (!Privileges.Contains(ItemsPrivileges.KEY) && !Privileges.Contains(ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY) && !Privileges.Contains(ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY + ":" + "0"))
                Privileges = Privileges + "-" + ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY;
            OverShortLimitType = Convert.ToInt16(dr["OverShortLimitType"]);
            MaxOverShortAmount = Convert.ToDouble(dr["MaxOverShortAmount"]);
            MaxOverShortPercent = Convert.ToDecimal(dr["MaxOverShortPercent"]);

        }



        public void Load(int ID)
        {

            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            try
            {
                DataSet ds = GlobalRMS.DbRms.DO.CommandUserRoles.SelectUserRoles(conn, ID);
                conn.Close();
                // With no row, the properties keep whatever values they had.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    AssignUserRolesDetails(dr);
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

        }





        public bool Validate()
        {
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            if (GlobalRMS.DbRms.DO.CommandUserRoles.SelectDuplicateCode(conn, _ID, _Code, PrivilegesType))
            {
                conn.Close();
                // Only cashier and manager role types get a message; a duplicate under any other
                // type still returns false but raises nothing.
                if (PrivilegesType == (int)RolesPrivilegesType.CashierRoles)
                {
                    ValidationResult(new RREventArgs(0, MELDADEX.APP.Resources.AppResource.VAL_CODEUNIQUE));
                }
                else if (PrivilegesType == (int)RolesPrivilegesType.ManagerRoles)
                    ValidationResult(new RREventArgs(0, "Manager user role code must be unique"));
                return false;
            }
            conn.Close();

            // The duplicate check above runs first, so a blank code is still looked up in the
            // database before this test.
            if (string.IsNullOrEmpty(Code))
            {
                ValidationResult(new RREventArgs(0, MELDADEX.APP.Resources.AppResource.COL_CAP_CODE + " " + MELDADEX.APP.Resources.AppResource.VAL_CANNOT_BLANCK_OR_SPACES));
                return false;
            }
            if (string.IsNullOrEmpty(Name))
            {
                ValidationResult(new RREventArgs(1, MELDADEX.APP.Resources.AppResource.FRM_SELECT_NAME + " " + MELDADEX.APP.Resources.AppResource.VAL_CANNOT_BLANCK_OR_SPACES));
                return false;
            }
            return true;
        }

        public void InitPrivilegesDefault(string privileges)
        {
            // Goes through the Privileges setter, so the parse rule applies; starting from null,
            // "P" gives "-P".
            Privileges = Privileges + "-" + privileges;

        }

        #endregion
    }

}
