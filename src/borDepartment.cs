/*
 * Holds one department record and its categories. They are filled either from the database through
 * Load, or from a grid row plus cached preview data through Preview. Both paths build category
 * objects with AssignCategory and append them to the shared Categories collection. DataSource then
 * filters that collection to the current department's non-deleted entries. Validate rejects a
 * blank code before asking the database about duplicates, and reports any failure through the
 * ValidationResult delegate.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.CalcEngine;
using Infragistics.Shared;
using MELDADEX.APP.Resources;
using GlobalRMS = MELDADEX.RMSPOP.Common.SC.ApplicationService;

namespace MELDADEX.RMSPOP.Forms
{
    public class borDepartment : borCode
    {
        /// <summary>
        /// Created in the constructor, so Categories is non-null unless a caller replaces it. Load
        /// and Preview append to it without clearing it, so calling either of them again keeps the
        /// earlier entries.
        /// </summary>
        private Categories _Categories;
        public CommonEvents.ValidatonResultHandler ValidationResult;

        public borDepartment()
        {
            _Categories = new Categories();
        }

        public Categories Categories
        {
            get { return _Categories; }
            set { _Categories = value; }

        }

        public void Load(int DepartmentID)
        {
            SqlConnection cnIFMRet = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cnIFMRet.Open();
            try
            {
                // One result table carries the department columns and one set of category columns
                // per row. The first row supplies the department, and every row is read again for
                // categories. The connection is closed right after the query because the rest of
                // the method works only on the returned DataSet.
                DataSet ds = GlobalRMS.DbRms.DO.CommandDepartment.SelectDepartmentFromID(cnIFMRet, DepartmentID);
                cnIFMRet.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    //populate department details
                    DataRow dr = ds.Tables[0].Rows[0];
                    AssignDepartmentDetails(dr);
                    //populate categories
                    AssignCategories(ds);
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void AssignDepartmentDetails(DataRow dr)
        {
            //populate department details
            ID = Convert.ToInt32(dr["ID"]);
            HQID = Convert.ToInt32(dr["HQID"]);
            Code = Convert.ToString(dr["Code"]);
            Name = Convert.ToString(dr["Name"]);
        }

        private void AssignCategories(DataSet dsCat)
        {
            //populate Categories
            for (int i = 0; i <= dsCat.Tables[0].Rows.Count - 1; i++)
            {
                // Rows are read in order. The first row whose CatID is 0 ends the method, so
                // neither that row nor any later row adds a category.
                DataRow dr = dsCat.Tables[0].Rows[i];
                borCategory bcCategory = new borCategory();
                if (Convert.ToInt32(dr["CatID"]) == 0) return;
                bcCategory = AssignCategory(bcCategory, dr);
                _Categories.Add(bcCategory);

            }
        }

        private borCategory AssignCategory(borCategory borCategory, DataRow dr)
        {
            //populate Category
            borCategory.ID = Convert.ToInt32(dr["CatID"]);
            borCategory.HQID = Convert.ToInt32(dr["CatHQID"]);
            borCategory.Code = Convert.ToString(dr["Category Code"]);
            borCategory.Name = Convert.ToString(dr["Category Name"]);
            // DepartmentID is taken from the department's own ID column in the same row, which is
            // the value DataSource later compares with this.ID.
            borCategory.DepartmentID = Convert.ToInt32(dr["ID"]);
            borCategory.DepartmentName = Convert.ToString(dr["Name"]);
            return borCategory;
        }

        public borCategory[] DataSource
        {
            get
            {
                // Only categories whose DepartmentID equals this department's ID and whose Deleted
                // flag is 0 are kept, and a new array is built on every read.
                var cat = from borCategory bor in _Categories
                          where bor.DepartmentID == this.ID && bor.Deleted == 0
                          select bor;
                return cat.ToArray();
            }
        }

        public void Preview(UltraGridRow rw)
        {
            try
            {
                ID = Convert.ToInt32(rw.Cells["ID"].Value);
                Code = Convert.ToString(rw.Cells["Code"].Value);
                Name = Convert.ToString(rw.Cells["Name"].Value);
                HQID = Convert.ToInt32(rw.Cells["HQID"].Value);
                DataSet _ds = PreviewData.Departments;
                // The filter is built as text from the ID just read from the grid; for ID 12 it
                // becomes " ID = 12". Every matching preview row becomes one category, with no
                // stop on a CatID of 0 as in AssignCategories.
                DataRow[] drselect = _ds.Tables[0].Select(" ID = " + this.ID);
                foreach (DataRow dr in drselect)
                {
                    //populate Category
                    borCategory bcCategory = new borCategory();
                    bcCategory = AssignCategory(bcCategory, dr);
                    _Categories.Add(bcCategory);

                }



            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

        }

        public bool Validate()
        {
            //validate value provided for code
            if (Code == string.Empty)
            {
                this.ValidationResult(new Forms.RREventArgs((int)CommonEvents.ValidatonField.Code, AppResource.VAL_CODEBLANCK));
                return false;
            }
            //validate uniqueness of code
            SqlConnection cnIFMRet = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cnIFMRet.Open();
            // SelectDuplicateCode receives both the current ID and the Code. A true result rejects
            // the code as not unique, and the connection is closed before the message is raised.
            if (GlobalRMS.DbRms.DO.CommandDepartment.SelectDuplicateCode(cnIFMRet, ID, Code))
            {
                cnIFMRet.Close();
                this.ValidationResult(new Forms.RREventArgs((int)CommonEvents.ValidatonField.Code, AppResource.VAL_CODEUNIQUE));
                return false;
            }
    
            cnIFMRet.Close();
            return true;
        }
    }
}
