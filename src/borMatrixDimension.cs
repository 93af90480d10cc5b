/*
 * Holds one matrix dimension or one of its detail rows, filled from the database by three load
 * methods. Each load runs a CommandMatrixDimension query into a DataSet and copies the first row
 * of its first table into the properties through its own private assign method, so each load fills
 * a different set of properties. A dimension load fills ID, Title, Type and DisplayType. A detail
 * load fills ID, DimID, Code, Detail, Sequence and Description, and the by-ID detail load also
 * fills Title. Two validation methods check the one field each save depends on and throw
 * ValidationException when it is blank.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public class borMatrixDimension 
    {
        #region Class Fields

        private int _ID;
        private string _Title;
        private int _Type;
        private int _HQID;
        private int _DetailID;
        private int _DimID;
        private string _Code;
        private string _Detail;
        private int _Sequence;
        private string _Description;
        /// <summary>
        /// Only the DisplayType setter and AssignMDimension write this field, and no getter exposes
        /// it.
        /// </summary>
        private string _DisplayType;
        #endregion
        public borMatrixDimension()
        {
        }
        #region Class Properties
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int HQID
        {
            get { return _HQID; }
            set { _HQID = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// This property has a setter and no getter, so a value stored here cannot be read back
        /// through the class.
        /// </summary>
        public string DisplayType
        {
            set { _DisplayType = value; }
        }
        public int DetailID
        {
            get { return _DetailID; }
            set { _DetailID = value; }
        }
        public int DimID
        {
            get { return _DimID; }
            set { _DimID = value; }
        }
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public string Detail
        {
            get { return _Detail; }
            set { _Detail = value; }
        }
        public int Sequence
        {
            get { return _Sequence; }
            set { _Sequence = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Fills the detail properties plus Title from the first row returned for ID, and returns
        /// the whole DataSet so the caller can still bind every row. With zero rows the properties
        /// keep whatever values they held before. Any error, including a result that has no table,
        /// is rethrown to the caller.
        /// </summary>
        public DataSet LoadDimDetailByID(int ID)
        {
            DataSet ResultSet = new DataSet();
            using(SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                try
                {
                    ResultSet = GlobalRMS.DbRms.DO.CommandMatrixDimension.SelectDimDetailByID(oSqlConnection, ID);
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ResultSet.Tables[0].Rows[0];
                        this.AssignDimDetailByID(dr);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return ResultSet;
            }
        }
        /// <summary>
        /// Works like LoadDimDetailByID but uses SelectDimDetail and AssignDimDetail, so Title is
        /// left untouched.
        /// </summary>
        public DataSet LoadDimDetail(int ID)
        {
            DataSet ResultSet = new DataSet();
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                try
                {
                    ResultSet = GlobalRMS.DbRms.DO.CommandMatrixDimension.SelectDimDetail(oSqlConnection, ID);
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ResultSet.Tables[0].Rows[0];
                        this.AssignDimDetail(dr);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return ResultSet;
            }
        }
        /// <summary>
        /// Loads the dimension header row. Only ID, Title, Type and DisplayType are assigned from
        /// it.
        /// </summary>
        public DataSet LoadDimension(int ID)
        {
            DataSet ResultSet = new DataSet();
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                try
                {
                    ResultSet = GlobalRMS.DbRms.DO.CommandMatrixDimension.SelectDimension(oSqlConnection, ID);
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ResultSet.Tables[0].Rows[0];
                        this.AssignMDimension(dr);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return ResultSet;
            }
        }
        /// <summary>
        /// The column names must match the query result: a missing column throws ArgumentException.
        /// A DBNull in an integer column makes Convert.ToInt32 throw InvalidCastException, while
        /// Convert.ToString turns a DBNull into an empty string.
        /// </summary>
        private void AssignDimDetailByID(DataRow dr)
        {
            this.ID = Convert.ToInt32(dr["ID"]);
            this.DimID = Convert.ToInt32(dr["DimID"]);
            this.Code = Convert.ToString(dr["Code"]);
            this.Detail = Convert.ToString(dr["Detail"]);
            this.Sequence= Convert.ToInt32(dr["Sequence"]);
            this.Description = Convert.ToString(dr["Description"]);
            this.Title = Convert.ToString(dr["Title"]);
        }
        private void AssignDimDetail(DataRow dr)
        {
            this.ID = Convert.ToInt32(dr["ID"]);
            this.DimID = Convert.ToInt32(dr["DimID"]);
            this.Code = Convert.ToString(dr["Code"]);
            this.Detail = Convert.ToString(dr["Detail"]);
            this.Sequence = Convert.ToInt32(dr["Sequence"]);
            this.Description = Convert.ToString(dr["Description"]);
        }
        private void AssignMDimension(DataRow dr)
        {
            this.ID = Convert.ToInt32(dr["ID"]);
            this.Title = Convert.ToString(dr["Title"]);
            // The value is read through Convert.ToInt16, so a stored value outside -32768..32767
            // throws OverflowException even though the property is an int.
            this.Type = Convert.ToInt16(dr["Type"]);
            // The source column is named DisType, not DisplayType.
            this.DisplayType = Convert.ToString(dr["DisType"]);
        }
        #endregion
        #region Validation
        /// <summary>
        /// Never returns false: a null or empty Detail throws, and anything else returns true. A
        /// Detail of only spaces passes, because IsNullOrEmpty does not trim.
        /// </summary>
        public bool DetailValidation()
        {
            bool _Status = true;

            if (string.IsNullOrEmpty(this.Detail))
            {
                throw new ValidationException(AppResource.MATRIXDIM_MSG_DETAIL);
            }
            return _Status;
        }
        /// <summary>
        /// Uses the same pattern as DetailValidation, applied to Title.
        /// </summary>
        public bool Validation()
        {
            bool _Status = true;

            if (string.IsNullOrEmpty(this.Title))
            {
                throw new ValidationException(AppResource.MATRIXDIM_BLANKMSG_TITLE);
            }
            return _Status;
        }
        #endregion

    }
}
