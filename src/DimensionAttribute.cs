/*
 * Holds one dimension attribute's values and writes them through the command layer inside a
 * transaction supplied by the caller. Save first copies ID, Attribute, Code, DisplayOrder,
 * DimensionID and HQID into hsAttribute. It then either deletes the row or runs
 * update-then-insert, depending on Deleted. The class also offers two lookups that open their own
 * connection and return, as a DataTable, either the department list or the categories of one
 * department.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using RMS.DB;
using RMS.BO;

namespace MELDADEX.RMSPOP.Forms
{
    public class DimensionAttribute
    {
        private int _id;
        private int _matrxidisplayorderid;
        private int _itemclassid;
        private Int16 _inactive;
        private string _attribute;
        private string _code;
        private int _displayorder;
        private int _dimensionid;
        /// <summary>
        /// 0 means keep or write the row, and any other value makes Save delete it;
        /// DimensionAttributes sets it to 0 on Add and to 1 on Remove.
        /// </summary>
        private int _deleted;
        public string _key;
        private int _HQID;

        /// <summary>
        /// Parameter table for the save commands; it holds only the six values copied by
        /// AddAttributeDetails, so MatrixDisplayOrderID, ItemClassID, Inactive and Key are not
        /// saved.
        /// </summary>
        System.Collections.Hashtable hsAttribute;
        public DimensionAttribute()
        {
        }
        public int MatrixDisplayOrderID
        {
            get { return _matrxidisplayorderid; }
            set { _matrxidisplayorderid = value; }
        }
        public int ItemClassID
        {
            get { return _itemclassid; }
            set { _itemclassid = value; }
        }
        public Int16 Inactive
        {
            get { return _inactive; }
            set { _inactive = value; }
        }
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        public int Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Attribute
        {
            get { return _attribute; }
            set { _attribute = value; }
        }
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        public int DisplayOrder
        {
            get { return _displayorder; }
            set { _displayorder = value; }
        }
        public int DimensionID
        {
            get { return _dimensionid; }
            set { _dimensionid = value; }
        }
        public int HQID
        {
            get
            {
                return _HQID;
            }

            set
            {
                _HQID = value;
            }
        }
        private void AddAttributeDetails()
        {
            hsAttribute = new System.Collections.Hashtable();
            hsAttribute.Add("ID", _id);
            hsAttribute.Add("Attribute", _attribute);
            hsAttribute.Add("Code", _code);
            hsAttribute.Add("DisplayOrder", _displayorder);
            hsAttribute.Add("DimensionID", _dimensionid);
            hsAttribute.Add("HQID", _HQID);
        }

        /// <summary>
        /// Neither commits nor closes anything; the caller owns the transaction and its connection,
        /// as Dimension.Save does.
        /// </summary>
        public void Save(SqlTransaction tran)
        {
            AddAttributeDetails();//To save into DataBase
            if (_deleted == 0)
            {
                // An update returning 0 is followed by an insert; the inserted ID is not stored
                // back in _id.
                if (GlobalRMS.DbRms.DO.CommandMatrixItem.UpdateDimensionAttribute(tran, hsAttribute) == 0)
                    GlobalRMS.DbRms.DO.CommandMatrixItem.InsertDimensionAttribute(tran, hsAttribute);
            }
            else
            {
                GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteDimensionAttribute(tran, _id);
            }
        }
        //get Department
        public DataTable DeaprtmentList()
        {
            // Stays an empty table when the query yields no rows or throws inside the try, so
            // callers receive an empty table rather than null.
            DataTable dtblDepartment = new DataTable();
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            try
            {
                DataSet ds = GlobalRMS.DbRms.DO.CommandDepartment.SelectAllDepartmentList(conn);
                conn.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtblDepartment = ds.Tables[0];
                }

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return dtblDepartment;
        }
        //get Category
        public DataTable CategoryList(int ID)
        {
            // Same pattern as the department list, filtered by the department ID passed in; errors
            // are reported through HandleError and an empty table is returned.
            DataTable dtblCategory = new DataTable();
            SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            conn.Open();
            try
            {
                DataSet ds = GlobalRMS.DbRms.DO.CommandCategory.SelectCategoryFromDeptID(conn, ID);
                conn.Close();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dtblCategory = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return dtblCategory;
        }
    }
}
