/*
 * Holds one category record, adding a department, a key and a deleted flag to borCode's ID, HQID,
 * Code and Name. Load fills the fields from the category table by ID, and Preview fills them from
 * a selected grid row. Validate checks the edited values before saving. Validation failures are
 * not thrown; Validate reports them by calling the ValidationResult delegate directly, so a
 * handler has to be attached before Validate runs.
 */
using System;

using System.Data;
using MELDADEX.APP.Common;
using Infragistics.Win;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Dynamic;
using MELDADEX.POP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Represents Category.
    /// </summary>
    /// 
    public class borCategory : borCode
    {
        // Declare Instance Variables
        int departmentID;
        string departmentName;
        string key;
        short deleted;


   

        /// <summary>
        /// Receives one RREventArgs for each failed Validate call, giving the failing field and the
        /// resource message.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;

        /// <summary>
        /// borCategory constructor
        /// </summary>
        public borCategory()
        {
            ;
        }

        public String Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }
        public short Deleted
        {
            get
            {
                return deleted;
            }
            set
            {
                deleted = value;
            }
        }

        public int DepartmentID
        {
            get
            {
                return departmentID;
            }
            set
            {
                departmentID = value;
            }
        }

        public string DepartmentName
        {
            get
            {
                return departmentName;
            }
            set
            {
                departmentName = value;
            }
        }

        public void Load(int CategoryID)
        {
            // Load detail data
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            // The connection is opened before the try block, so an error while opening reaches the
            // caller instead of HandleError.
            conn.Open();
            try
            {
                DataSet dsDetail = GlobalRMS.DbRms.DO.CommandCategory.SelectCategoryFromID(conn, CategoryID);
                conn.Close();
                // A match was found, so assign the details to their respectful member variables
                if (dsDetail.Tables[0].Rows.Count > 0)
                {
                    // When no category has that ID, the object keeps its previous values and no
                    // error is reported.
                    DataRow dr = dsDetail.Tables[0].Rows[0];
                    AssignCategoryDetails(dr);
                }
            }
            catch (Exception e)
            {
                GlobalRMS.HandleError(e.Message);
            }
        }

        private void AssignCategoryDetails(DataRow dr)
        {
            this.ID = Convert.ToInt32(dr["ID"]);
            this.HQID = Convert.ToInt32(dr["HQID"]);
            this.Code = Convert.ToString(dr["Code"]);
            this.Name = Convert.ToString(dr["Name"]);
            this.departmentID = Convert.ToInt32(dr["DepartmentID"]);
            // Both this method and Preview read the department name from a column called
            // "Department Name", with the space.
            this.departmentName = Convert.ToString(dr["Department Name"]);
        }

        // Methods
        public void Preview(UltraGridRow rw)
        {
            // Cells are copied in order; if one is missing or fails to convert, the fields already
            // copied keep their new values and the rest keep their old ones.
            try {
             ID = Convert.ToInt32(rw.Cells["ID"].Value);
              Code = Convert.ToString(rw.Cells["Code"].Value);
              Name = Convert.ToString(rw.Cells["Name"].Value);
              HQID = Convert.ToInt32(rw.Cells["HQID"].Value);
              DepartmentID = Convert.ToInt32(rw.Cells["DepartmentID"].Value);
              DepartmentName = Convert.ToString(rw.Cells["Department Name"].Value);

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        public bool Validate()
        {

            // Only an exact empty string fails here. The rules run in order and stop at the first
            // failure, so each call reports at most one message.
            if (Code == string.Empty)
            {
                ValidationResult(new RREventArgs((int)ValidationResultEnum.Code, MELDADEX.APP.Resources.AppResource.VAL_CODEBLANCK));
                return false;
            }
                      
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            // The current ID is sent along with the code; a true result fails validation with the
            // uniqueness message.
            if (GlobalRMS.DbRms.DO.CommandCategory.SelectDuplicateCode(conn, ID,Code))
            {
                conn.Close();
                ValidationResult(new RREventArgs((int)ValidationResultEnum.Code, MELDADEX.APP.Resources.AppResource.VAL_CODEUNIQUE));
                return false;
            }
            conn.Close();
            // A DepartmentID of zero means no department was chosen; because this check runs last,
            // a blank or duplicate code hides this message.
            if (DepartmentID == 0)
            {
                ValidationResult(new RREventArgs((int)ValidationResultEnum.Department, MELDADEX.APP.Resources.AppResource.VAL_SELECTDEPT));
                return false;
            }

            return true;
        }
    }
}
