/*
 * Business object for a physical inventory count, covering the header record, the item grids to
 * count, and the reference number and checks used on save. Most methods open their own connection
 * from the session connection string and call a CommandPhysicalInventory query.
 * Load_PhysicalInventoryCountGrid picks its query from a mode string, and
 * FillPhysicalInventoryEntry runs its own parameterised SQL for counted entries. GetRefrenceNo
 * builds the next seven-digit code from the highest stored one. CheckCode and Validate report
 * problems by invoking delegates and return the CustomStatus the handler writes back, so
 * ValidateCode, ValidationResult and ValidateRefNo must be assigned first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// One counted item line. Money and Cost are double and every quantity is float; no method in
    /// this class fills these objects.
    /// </summary>
    public class PhysicalInventoryEntry
    {
        public int ID { get; set; }
        public int StoreID { get; set; }
        public int PhysicalInventoryID { get; set; }
        public int ReasonCodeID { get; set; }
        public DateTime CountTime { get; set; }
        public int ItemID { get; set; }
        public string BinLocation { get; set; }
        public double Money { get; set; }
        public double Cost { get; set; }
        public float QuantityCounted { get; set; }
        public float QuantitySold { get; set; }
        public float QuantityReturned { get; set; }
        public float QuantityXferIn { get; set; }
        public float QuanitytXferOut { get; set; }
        public float QuantityAdjusted { get; set; }
        public float QuantityToOffline { get; set; }
        public float QuantityFromOffline { get; set; }
        public float QuantityRefreshed { get; set; }
    }

   /// <summary>
   /// Has the same members as PhysicalInventoryEntry; nothing in this class refers to it.
   /// </summary>
   public class PhysicalInventoryEntry1
    {
        public int ID { get; set; }
        public int StoreID { get; set; }
        public int PhysicalInventoryID { get; set; }
        public int ReasonCodeID { get; set; }
        public DateTime CountTime { get; set; }
        public int ItemID { get; set; }
        public string BinLocation { get; set; }
        public double Money { get; set; }
        public double Cost { get; set; }
        public float QuantityCounted { get; set; }
        public float QuantitySold { get; set; }
        public float QuantityReturned { get; set; }
        public float QuantityXferIn { get; set; }
        public float QuanitytXferOut { get; set; }
        public float QuantityAdjusted { get; set; }
        public float QuantityToOffline { get; set; }
        public float QuantityFromOffline { get; set; }
        public float QuantityRefreshed { get; set; }
     }
    public class borPhysicalInventory
    {
        /// <summary>
        /// No method in this class assigns this field.
        /// </summary>
        public borPhysicalInventory _Current;
        public CommonEvents.ValidatonResultHandler ValidationResult;
        public CommonEvents.ValidatonRefNoHandler ValidateRefNo;
        public CommonEvents.ValidatonRefNoHandler ValidateCode;
        /// <summary>
        /// Created empty in the constructor; no method here adds entries.
        /// </summary>
        public List<PhysicalInventoryEntry> EntryList { get; set; }

        public borPhysicalInventory()
        {
            this.EntryList = new List<PhysicalInventoryEntry>();
        }

        #region PrivateFields
        private int _ID;
        private int _StoreID;
        /// <summary>
        /// OpenTime, CloseTime and LastRefresh are nullable so that a database NULL can be stored
        /// as null.
        /// </summary>
        private DateTime? _OpenTime;
        private DateTime? _CloseTime;
        private int _Status;
        private DateTime? _LastRefresh;
        private string _Description;
        private string _Code;
        #endregion
        #region PublicProperties
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }
        public DateTime? OpenTime
        {
            get { return _OpenTime; }
            set { _OpenTime = value; }
        }
        public DateTime? CloseTime
        {
            get { return _CloseTime; }
            set { _CloseTime = value; }
        }
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public DateTime? LastRefresh
        {
            get { return _LastRefresh; }
            set { _LastRefresh = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        #endregion


        #region Methods
        /// <summary>
        /// param selects the query. AllInv and BlankInv take no filter. SelCat, SelDpt and
        /// SpecFilter all call SelectAllPhysicalInventory with filterString and param itself, and
        /// SelPriSup and SelSup call SelectSuppWiseInventory the same way. LastCount uses date and
        /// time, while EditInv and CopyInvEntry use _phyID. Any other param returns the empty
        /// DataSet created at the start. Exceptions are rethrown to the caller.
        /// </summary>
        public DataSet Load_PhysicalInventoryCountGrid(string param, string filterString, int _phyID, string date, string time)
        {
            DataSet ResultSet = new DataSet();
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                try
                {
                    oSqlConnection.Open();
                    // Every query receives this transaction, which is tied to the connection
                    // opened just above. The method never commits it, so it ends when the
                    // connection closes.
                    SqlTransaction oSqlTransaction = oSqlConnection.BeginTransaction();
                    switch (param)
                    {
                        case "AllInv":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectAllItem_SelGroup(oSqlTransaction);
                            break;
                        case "SelCat":
                            // param is passed on so the one command can tell which of the three
                            // modes called it.
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectAllPhysicalInventory(oSqlTransaction, filterString, param);
                            break;
                        case "SelDpt":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectAllPhysicalInventory(oSqlTransaction, filterString, param);
                            break;
                        case "SelPriSup":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectSuppWiseInventory(oSqlTransaction, filterString, param);
                            break;
                        case "BlankInv":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.BlankInventory(oSqlTransaction);
                            break;
                        case "SpecFilter":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectAllPhysicalInventory(oSqlTransaction, filterString, param);
                            break;
                        case "SelSup":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectSuppWiseInventory(oSqlTransaction, filterString, param);
                            break;
                        case "LastCount":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.LastCount(oSqlTransaction, date, time);
                            break;
                        case "EditInv":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectPhysicalInvEditMode(oSqlTransaction, _phyID);
                            break;
                        case "CopyInvEntry":
                            ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectCopyPhysicalInv(oSqlTransaction, _phyID);
                            break;
                    }
                    oSqlConnection.Close();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return ResultSet;
            }
        }
        /// <summary>
        /// Returns the department list. The early return inside the using block still disposes the
        /// connection, and both paths return the same DataSet, so the row-count check only decides
        /// whether Close is called explicitly.
        /// </summary>
        public DataSet Load_ItelForAllDepartment()
        {
            DataSet ResultSet;
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oSqlConnection.Open();
                ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectAllDepartments(oSqlConnection);
                if (ResultSet.Tables[0].Rows.Count > 0)
                {
                    return ResultSet;
                }
                oSqlConnection.Close();
            }
            return ResultSet;
        }
        /// <summary>
        /// Category list; works the same way as Load_ItelForAllDepartment.
        /// </summary>
        public DataSet Load_ItemForAllCategory()
        {
            DataSet ResultSet;
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oSqlConnection.Open();
                ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectAllCategories(oSqlConnection);
                if (ResultSet.Tables[0].Rows.Count > 0)
                {
                    return ResultSet;
                }
                oSqlConnection.Close();
            }
            return ResultSet;
        }
        /// <summary>
        /// Supplier list; works the same way as Load_ItelForAllDepartment.
        /// </summary>
        public DataSet Load_ItemForPrimarySupplier()
        {
            DataSet ResultSet;
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oSqlConnection.Open();
                ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectAllSuppliers(oSqlConnection);
                if (ResultSet.Tables[0].Rows.Count > 0)
                {
                    return ResultSet;
                }
                oSqlConnection.Close();
            }
            return ResultSet;
        }
        /// <summary>
        /// Copies the first header row into the properties. With no row, nothing changes, and
        /// errors go to HandleError without being rethrown.
        /// </summary>
        public void Load(int ID)
        {
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                oSqlConnection.Open();
                try
                {
                    DataSet ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectPhysicalInventory(oSqlConnection, ID);
                    oSqlConnection.Close();
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ResultSet.Tables[0].Rows[0];
                        this.AssignPhysicalInventory(dr);
                    }
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }
        private void AssignPhysicalInventory(DataRow dr)
        {
            this.ID = Convert.ToInt32(dr["ID"]);
            this.Code = Convert.ToString(dr["Code"]);
            this.StoreID = Convert.ToInt32(dr["StoreID"]);
            this.Status = Convert.ToInt32(dr["Status"]);
            this.Description = Convert.ToString(dr["Description"]);
            // A NULL OpenTime or CloseTime becomes null instead of making Convert.ToDateTime
            // throw.
            this.OpenTime = dr["OpenTime"] != System.DBNull.Value ? (DateTime?)Convert.ToDateTime(dr["OpenTime"]) : (DateTime?)null;
            this.CloseTime = dr["CloseTime"] != System.DBNull.Value ? (DateTime?)Convert.ToDateTime(dr["CloseTime"]) : (DateTime?)null;
            // Unlike the two lines above, the as cast gives null rather than throwing when the
            // column holds a non-DateTime value.
            this.LastRefresh = dr["LastRefresh"] != System.DBNull.Value ? dr["LastRefresh"] as DateTime? : (DateTime?)null;
        }
        /// <summary>
        /// Returns one row per counted entry with lookup code, description, department, category,
        /// bin location, quantity and count time. The inner joins drop entries whose header or item
        /// row is missing. The left outer joins keep items that have no department or category, and
        /// ISNULL replaces the missing name.
        /// </summary>
        public DataTable FillPhysicalInventoryEntry(int physicalInventoryId)
        {
            string strSql = "SELECT Item.ItemLookupCode," +
                             "Item.Description," +
                             "ISNULL(Department.Name, '''') AS Department," +
                             "ISNULL(Category.Name, '''') as Category," +
                             "PhysicalInventoryEntry.BinLocation," +
                             "QuantityCounted," +
                             "CountTime " +
                            " FROM PhysicalInventoryEntry " +
                            "  INNER JOIN PhysicalInventory ON PhysicalInventory.ID = PhysicalInventoryEntry.PhysicalInventoryID " +
                            "  INNER JOIN Item ON Item.ID = PhysicalInventoryEntry.ItemID " +
                            "  LEFT OUTER JOIN Department ON Department.ID = DepartmentID" +
                            "  LEFT OUTER JOIN Category ON Category.ID = CategoryID" +
                            "  WHERE PhysicalInventory.ID = @PhysicalInventoryId";
            SqlConnection Conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlCommand sqlComm = new SqlCommand();
            sqlComm.Connection = Conn;
            sqlComm.CommandType = CommandType.Text;
            sqlComm.CommandText = strSql;
            Conn.Open();
            // The ID is sent as a typed int parameter rather than being joined into the SQL text.
            sqlComm.Parameters.Add("@PhysicalInventoryId", SqlDbType.Int);
            sqlComm.Parameters["@PhysicalInventoryId"].Value = physicalInventoryId;
            SqlDataAdapter sqlAdp = new SqlDataAdapter(sqlComm);
            DataSet Ds = new DataSet();
            sqlAdp.Fill(Ds);
            Conn.Close();
            // Only the first table of the filled DataSet is returned.
            return Ds.Tables[0];
        }
        /// <summary>
        /// Returns the highest stored code plus one, left-padded with zeros. For example, a MaxID
        /// of "42" gives five zeros followed by 43, which is "0000043".
        /// </summary>
        public string GetRefrenceNo()
        {
            string _strRefrenceNo = "";
            DataSet ResultSet;
            using (SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                try
                {
                    oSqlConnection.Open();
                    SqlTransaction oSqlTrans = oSqlConnection.BeginTransaction();
                    ResultSet = GlobalRMS.DbRms.DO.CommandPhysicalInventory.SelectPhysicalInvMaxCode(oSqlTrans);
                    if (ResultSet.Tables[0].Rows.Count > 0)
                    {
                        // An empty MaxID, including a DBNull that Convert.ToString turns into "",
                        // is treated as "0", so the result is "0000001".
                        string strMaxID = (Convert.ToString(ResultSet.Tables[0].Rows[0]["MaxID"]) == "" ?
                                            "0" : Convert.ToString(ResultSet.Tables[0].Rows[0]["MaxID"]));
                        // The number of zeros depends on the length of the old maximum: the loop
                        // adds one zero for each position from its length up to 6.
                        for (int i = strMaxID.Length; i < 7; i++)
                        {
                            _strRefrenceNo = _strRefrenceNo + "0";
                        }
                        int _intCode;
                        // Convert.ToInt32 covers the full seven-digit range, and the catch
                        // rethrows any conversion error to the caller.
                        _intCode = Convert.ToInt32(strMaxID) + 1;
                        _strRefrenceNo = _strRefrenceNo + _intCode;
                    }
                    else
                    { _strRefrenceNo = "0000001"; }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return _strRefrenceNo;
        }
        /// <summary>
        /// Passes ID and Code to selectDuplicateCode. If no duplicate is found, no delegate runs
        /// and 0 is returned. If a duplicate is found, ValidateCode receives the uniqueness
        /// message, and the method returns whatever CustomStatus the handler set on the event args.
        /// </summary>
        public int CheckCode(int ID, string Code)
        {
            var _CustomStatus = 0;
            SqlConnection oSqlConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            oSqlConnection.Open();
            if (GlobalRMS.DbRms.DO.CommandPhysicalInventory.selectDuplicateCode(oSqlConnection, ID, Code))
            {
                oSqlConnection.Close();
                var _RefNoVarification = new RREventArgs(0, AppResource.VAL_CODEUNIQUE);
                ValidateCode(_RefNoVarification);
                _CustomStatus = _RefNoVarification.CustomStatus;
            }
            oSqlConnection.Close();
            return _CustomStatus;
        }

        /// <summary>
        /// A Code that is not empty, including one of only spaces, invokes nothing and returns 0.
        /// For an empty Code exactly one branch runs: blankMsgShow true sends the blank message to
        /// ValidationResult, and false sends the cannot-be-blank message to ValidateRefNo. Either
        /// way the handler's CustomStatus is returned.
        /// </summary>
        public int Validate(bool blankMsgShow)
        {
            var _CustomStatus = 0;

            if (string.IsNullOrEmpty(Code) && blankMsgShow)
            {
                var _msg = new RREventArgs(0, AppResource.VAL_REF_NUMBER_BLANK);
                ValidationResult(_msg);
                _CustomStatus = _msg.CustomStatus;
            }

            if ((string.IsNullOrEmpty(Code) && !blankMsgShow))
            {
                var e = new RREventArgs(0, AppResource.VAL_REF_NO_CANNOT_BLANK);
                ValidateRefNo(e);
                _CustomStatus = e.CustomStatus;
            }

            return _CustomStatus;
        }
        #endregion

    }
}
