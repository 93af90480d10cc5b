/*
 * Manages one user role record, held in _co and exposed through current. InitRec starts a new role
 * with a default privilege, and Load replaces it with a role read by ID. Save writes a given role
 * in its own transaction, updating first and inserting when no row was updated. Delete removes a
 * role by ID unless the check chosen by privilegesType finds it assigned to a user.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
namespace MELDADEX.RMSPOP.Forms
{
    public class UserRoles : boBase
    {
        private Hashtable hs;
        public borUserRoles _Current;
        #region "Constructors"
        public UserRoles()
        {
            _co = new borUserRoles();
        }
        #endregion
        #region "Methods & Functions"

        borUserRoles _co = null;// Variable to hold objects

        #region Property
        public borUserRoles current
        {
            // the Get property block
            get
            {
                return _co;
            }

            // the Set property block
            set
            {
                _co = value;
            }
        }
        #endregion
        public bool InitRec()
        {
            _co = new borUserRoles();
            // The new role starts with the item on-hand quantity privilege passed as its default.
            _co.InitPrivilegesDefault(
                MELDADEX.APP.Common.ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY);

            return true;
        }

        public bool Load(int ID)
        {
            Clear();
            _co = new borUserRoles();
          _co.Load(ID);
           return true;
        }

        /// <summary>
        /// Works on the role passed in, not on current. The connection opens before the try, so an
        /// open failure propagates. Any later failure rolls back, closes the connection, reports
        /// through HandleError and returns false.
        /// </summary>
        public bool Save(borUserRoles borUserRoles)
        {
            bool bln = false;
            SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction tran = null;
            cn.Open();
            try
            {
                tran = cn.BeginTransaction();
                AssignUserRoletDetails(borUserRoles);
                if (GlobalRMS.DbRms.DO.CommandUserRoles.UpdateUserRoles(tran,hs) == 0)
                    borUserRoles.ID = GlobalRMS.DbRms.DO.CommandUserRoles.InsertUserRoles(tran, hs);
                tran.Commit();
                cn.Close();

                bln = true;

            }
            catch (System.Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                cn.Close();
                GlobalRMS.HandleError(ex.Message);
            }

            return bln;
        }

        /// <summary>
        /// Builds a fresh Hashtable on each call; the eight keys are distinct, so Add cannot hit a
        /// duplicate key.
        /// </summary>
        private void AssignUserRoletDetails(borUserRoles borUserRoles)
        {
            hs = new Hashtable();
            hs.Add("ID", borUserRoles.ID);
            hs.Add("Code", borUserRoles.Code);
            hs.Add("Name", borUserRoles.Name);
            hs.Add("PrivilegesType", borUserRoles.PrivilegesType);
            hs.Add("Privileges", borUserRoles.Privileges);
            hs.Add("OverShortLimitType", borUserRoles.OverShortLimitType);
            hs.Add("MaxOverShortAmount", borUserRoles.MaxOverShortAmount);
            hs.Add("MaxOverShortPercent", borUserRoles.MaxOverShortPercent);

        }

        /// <summary>
        /// A privilegesType of 1 checks POS role assignments and 0 checks manager role assignments.
        /// Any other value leaves the count at 0, so the role is deleted without a check.
        /// </summary>
        public bool Delete(int ID, int privilegesType)
        {
            bool bln = false;
            SqlTransaction tran = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    cn.Open();
                    int i = 0;
                    switch (privilegesType)
                    {
                        case 1:
                            i = GlobalRMS.DbRms.DO.CommandUserRoles.PosRoleAssigned(cn, ID);
                            break;
                        case 0:
                            i = GlobalRMS.DbRms.DO.CommandUserRoles.ManagerRoleAssigned(cn, ID);
                            break;
                    }
                    if (i > 0)
                    {
                        GlobalRMS.HandleValidation("This Role can not be deleted, it has been assigned to user");
                        return false;
                    }
                    else
                    {
                        GlobalRMS.DbRms.DO.CommandUserRoles.DeleteUserRole(cn, ID);
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
            }

            return bln;

        }


        /// <summary>
        /// After this, current returns null until InitRec or Load sets a new role.
        /// </summary>
        public override void Clear()
        {
            _co = null;
        }

        public override DataSet GetSchema()
        {
            return null;
        }
        #endregion
    }
}
