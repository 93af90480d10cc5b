/*
 * Keeps one current record each for matrix items, matrix dimensions, display channels and panels,
 * and writes them to SQL Server through the GlobalRMS command layer. Load methods discard the
 * current record and build a fresh business object that loads itself by ID. Saves copy record
 * properties into a Hashtable keyed by column name and call an update command first. When that
 * call returns 0 they call the insert command instead and write the new ID back onto the record.
 * Matrix.Save is the longest path: item class, then each component (item save, extension row,
 * class component row, supplier list), then dimension attributes, all in one transaction, followed
 * by session events once it commits. Some methods report errors through GlobalRMS.HandleError and
 * a false or unchanged result, and others roll back and rethrow to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using SelneRia.POS.Device.ReceiptPrinter;
using MELDADEX.SR.Rules;
using MELDADEX.APP.Resources;


namespace MELDADEX.RMSPOP.Forms
{
    #region " Matrix "
    /// <summary>
    /// Holds the matrix being edited in _co. The four Hashtables are scratch parameter sets that
    /// the Add* helpers rebuild just before each command call in Save, so each one is valid only
    /// until the next call to its helper.
    /// </summary>
    public class Matrix : boBase
    {
        private borMatrix _co = null;
        private Item _Item = null;
        Hashtable hsItemClass = null;
        Hashtable hsCompItem = null;
        Hashtable hsSupplierList = null;
        Hashtable hsDimAttributes = null;

        //==========================
        public Matrix() { }

        //=========================
        public borMatrix Current
        {
            // Returns null before InitRec or Load, and again after Clear.
            get { return (_co); }
        }

        //===========================
        public Boolean InitRec()
        {
            // Starts an empty matrix and item, and always returns true.
            _co = new borMatrix();
            _Item = new Item();
            return true;
        }



        //=============================
        public Boolean Load(int ID)
        {
            // Always returns true, so the result does not tell the caller whether a record with
            // this ID was found.
            Clear();
            _Item = new Item();
            _co = new borMatrix();
            _co.Load(ID);
            return true;
        }

        /// <summary>
        /// Takes a string ID. Unlike Load, it leaves _Item as it was.
        /// </summary>
        public Boolean LoadLotMatrixItem(string ID)
        {
            Clear();
            _co = new borMatrix();
            _co.LoadLotMatrixItem(ID);
            return true;
        }


        //=============================
        private void AddDimensionAttributes(int ItemClassID, short DimensionCount, DimensionAttribute da)
        {
            // ItemClassID is passed in because Save picks the HQ or store ID for it. The "ID" key
            // always comes from MatrixDisplayOrderID, even when Save targets HQ and writes the new
            // ID to da.HQID.
            hsDimAttributes = new Hashtable();
            hsDimAttributes["ID"] = da.MatrixDisplayOrderID;
            hsDimAttributes["Dimension"] = DimensionCount;
            hsDimAttributes["Attribute"] = da.Attribute;
            hsDimAttributes["Code"] = da.Code;
            hsDimAttributes["DisplayOrder"] = da.DisplayOrder;
            hsDimAttributes["ItemClassID"] = ItemClassID;
            hsDimAttributes["Inactive"] = da.Inactive;
            hsDimAttributes["HQID"] = da.HQID;

        }


        //=================
        private void AddCompItemDetails(borClassComponent borClassComponent, int dimensionsCount)
        {
            // Save must set ItemID and ItemClassID on the component, to HQ or store IDs, before
            // calling this, because both are copied from the component as they stand.
            hsCompItem = new Hashtable();
            hsCompItem["ID"] = borClassComponent.ComponentID;
            hsCompItem["ItemClassID"] = borClassComponent.ItemClassID;
            hsCompItem["ItemID"] = borClassComponent.ItemID;
            hsCompItem["Quantity"] = borClassComponent.Quantity;
            hsCompItem["Detail1"] = string.Empty;
            hsCompItem["Detail2"] = string.Empty;
            hsCompItem["Detail3"] = string.Empty;

            // The dimension count comes from the matrix being saved. Details above that count stay
            // empty strings, and a count outside 1 to 3 leaves all three empty.
            switch (dimensionsCount)
            {
                case 1:
                    hsCompItem["Detail1"] = GetDetailValue(borClassComponent, 1);
                    break;
                case 2:
                    hsCompItem["Detail1"] = GetDetailValue(borClassComponent, 1);
                    hsCompItem["Detail2"] = GetDetailValue(borClassComponent, 2);
                    break;
                case 3:
                    hsCompItem["Detail1"] = GetDetailValue(borClassComponent, 1);
                    hsCompItem["Detail2"] = GetDetailValue(borClassComponent, 2);
                    hsCompItem["Detail3"] = GetDetailValue(borClassComponent, 3);
                    break;
            }


            hsCompItem["Price"] = borClassComponent.Price;
        }



        //=======================================
        bool ValidateDimensionAttribute(borDimension dim, string attribute)
        {
            // Ordinal match that ignores case, so "red" matches "RED". It returns false when the
            // dimension has no attributes.
            return dim.DimensionAttributes.Any(da => da.Attribute.Equals(attribute, StringComparison.OrdinalIgnoreCase));
        }


        //=========================
        private String GetDetailValue(borClassComponent classComponent, int dimIndex)
        {
            // Reads a property named by index on the component's runtime type. For example,
            // dimIndex 2 reads Dimension2. A missing property gives an empty string, and a null
            // property value also becomes an empty string through Convert.ToString.
            string dimension = "Dimension" + dimIndex;
            System.Reflection.PropertyInfo prop = classComponent.GetType().GetProperty(dimension);

            if (prop == null) return string.Empty;
            string detail = Convert.ToString(prop.GetValue(classComponent));

            return detail;
        }

        //==========================
        private void AddSupplierList(borClassComponent borClassComponent)
        {
            // Only ItemID, SupplierID and Cost come from the component. ID, MinimumOrder,
            // ReorderNumber, MasterPackQuantity and TaxRate are written as 0.
            hsSupplierList = new Hashtable();
            hsSupplierList["ID"] = 0;
            hsSupplierList["MinimumOrder"] = 0;

            hsSupplierList["ItemID"] = borClassComponent.ItemID;
            hsSupplierList["SupplierID"] = borClassComponent.SupplierID;
            hsSupplierList["Cost"] = borClassComponent.Cost;
            hsSupplierList["ReorderNumber"] = 0;
            hsSupplierList["MasterPackQuantity"] = 0;
            hsSupplierList["TaxRate"] = 0;

        }

        //===========================
        private void AddItemClassDetails(borMatrix borMatrix)
        {
            // "ID" is always the store item ID, even for an HQ save. Save uses these values to try
            // an update before falling back to an insert.
            hsItemClass = new Hashtable();
            hsItemClass["ID"] = borMatrix.Item.ID;
            hsItemClass["Description"] = borMatrix.Item.Description;
            // This is the same DimensionsCount that AddCompItemDetails uses to decide how many
            // Detail slots to fill.
            hsItemClass["Dimensions"] = borMatrix.DimensionsCount;

            hsItemClass["Title1"] = borMatrix.Title1;
            hsItemClass["Title2"] = borMatrix.Title2;
            hsItemClass["Title3"] = borMatrix.Title3;

            hsItemClass["ClassType"] = borMatrix.ClassType;
            hsItemClass["UseComponentPrice"] = borMatrix.UseComponentPrice;

            hsItemClass["ItemLookupCode"] = borMatrix.Item.ItemLookupCode;
            hsItemClass["Notes"] = borMatrix.Item.Notes;
            hsItemClass["DepartmentID"] = borMatrix.Item.DepartmentID;
            hsItemClass["CategoryID"] = borMatrix.Item.CategoryID;
            hsItemClass["Price"] = borMatrix.Item.Price;
            hsItemClass["Cost"] = borMatrix.Item.Cost;
            hsItemClass["SupplierID"] = borMatrix.Item.SupplierID;
            hsItemClass["BarcodeFormat"] = borMatrix.Item.BarcodeFormat;

            hsItemClass["SubDescription1"] = borMatrix.Item.SubDescription1;
            hsItemClass["SubDescription2"] = borMatrix.Item.SubDescription2;
            hsItemClass["SubDescription3"] = borMatrix.Item.SubDescription3;
            hsItemClass["TaxID"] = borMatrix.Item.TaxID;
            hsItemClass["HQID"] = borMatrix.Item.HQID;
        }


        //==========================
        public Boolean Delete(int itemID)
        {
            // Returns true only after the commit. On failure the exception message goes to
            // HandleError, the transaction is rolled back and the method returns false.
            Boolean _bSave = false;
            SqlTransaction Trans = null;
            var connection = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            connection.Open();

            try
            {
                Trans = connection.BeginTransaction();

                // Both deletes share one transaction, so either the class row and its component
                // rows are both removed or neither is.
                GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteFromItemClass(Trans, itemID);
                GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteFromItemClassComponent(Trans, itemID);

                Trans.Commit();
                connection.Close();
                _bSave = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                if (Trans != null)
                {
                    Trans.Rollback();
                }
            }

            return (_bSave);
        }

        /// <summary>
        /// Returns 0 when the store does not prompt for reason codes. Otherwise it repeats the
        /// lookup until a code is picked. If the user cancels and the store requires a code, a
        /// warning is shown and the lookup opens again. If a code is not required, a cancel ends
        /// the loop with 0.
        /// </summary>
        private int Check_ReasonCode()
        {
            var reasonCodeID = 0;
            if (GlobalRMS.DbRms.Session.Store.ReasonCode_PromptForReasonCodeOnManualInventoryAdjustment)
            {
                var lkup = new recLookup();
                // The date is taken once, so every repeat of the lookup uses the same timestamp.
                var date = DateTime.Now;
                var reasonCodeSelectionComplete = false;
                while (!reasonCodeSelectionComplete)
                {
                    if (GlobalRMS.Lookup.ReasonCodeLookup(lkup, date, ReasonCodeType.Inventory_Manual_Adjustment))
                    {
                        reasonCodeID = lkup.ID;
                        reasonCodeSelectionComplete = true;
                    }
                    else
                    {
                        // With this store flag set, cancelling can never end the loop, and only
                        // choosing a code does.
                        if (GlobalRMS.DbRms.Session.Store.ReasonCode_ReasonCodeRequiredOnAccountAdjustments)
                        {
                            MessageBox.Show(AppResource.VAL_ENTER_REASON_CODE, Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button2);
                            reasonCodeSelectionComplete = false;
                        }
                        else
                            reasonCodeSelectionComplete = true;
                    }
                }
            }
            return reasonCodeID;
        }

        //================================
        public Int32 Save(borMatrix borMatrix, enumTargetDatabase targetDatabase)
        {

            // Returns the item class ID for the target database, HQID for HQ and ID otherwise. The
            // ID is read from borMatrix.Item after the try/catch, so the same statement runs after
            // both a commit and a rollback.
            bool _bSave = false;
            int id = 0;
            int compID = 0;
            int AttrID = 0;
            var connString = "";

            // Decides whether to save to HQ or Store
            connString = (targetDatabase == enumTargetDatabase.HQ) ? GlobalRMS.DbRms.Session.HQConnectionString : GlobalRMS.DbRms.Session.ConnectionString;
            // These collect what every component's Item.Save produced, so the events below can
            // report them as one batch after the commit.
            List<IInventoryTransferLog> newLogEntries = new List<IInventoryTransferLog>();
            List<IItemSerial> itemSerialList = new List<IItemSerial>();

            // One connection and one transaction cover the item class, all components and all
            // dimension attributes.
            SqlConnection hqConn = new SqlConnection(connString);
            SqlTransaction Trans = null;
            hqConn.Open();
            try
            {
                Trans = hqConn.BeginTransaction();

                // When the update returns 0 and an insert runs, the new ID goes to HQID or ID.
                // Components and attributes below read that same field as their item class ID.
                AddItemClassDetails(borMatrix);
                if (GlobalRMS.DbRms.DO.CommandMatrixItem.UpdateItemClass(Trans, hsItemClass) == 0)
                {
                    id = GlobalRMS.DbRms.DO.CommandMatrixItem.InsertItemClass(Trans, hsItemClass);
                    if (targetDatabase == enumTargetDatabase.HQ)
                        borMatrix.Item.HQID = id;
                    else
                        borMatrix.Item.ID = id;
                }
                // The user is prompted at most once per save. The first loop stops at the first
                // component flagged for a quantity update with a reason code, and nothing is asked
                // when no component is flagged. The prompt appears while the transaction is open.
                int reasonCodeID = 0;
                // Built with the open transaction, and reused for every component so that its log
                // and serial lists can be read after each save.
                _Item = new Item(Trans);
                foreach (borClassComponent classComponent in borMatrix.ClassComponents)
                {
                    if (classComponent.CheckReasonCodeQuantityUpdate && reasonCodeID == 0)
                    {
                        reasonCodeID = Check_ReasonCode();
                        break;
                    }
                }

                // Every flagged component gets the same code, which is 0 if none was chosen.
                // Unflagged components are reset to 0.
                foreach (borClassComponent classComponent in borMatrix.ClassComponents)
                {
                    if (classComponent.CheckReasonCodeQuantityUpdate)
                        classComponent._ReasonCodeID = reasonCodeID;
                    else
                        classComponent._ReasonCodeID = 0;

                    // Deleted equal to 0 keeps the component. Any other value removes its class
                    // component row by ComponentID and skips the item save.
                    if (classComponent.Deleted == 0)
                    {
                        // The component is saved as an ordinary item first. Its ID and HQID, used
                        // just below, are read after this call. The lists are read after each call
                        // and their current contents are appended.
                        _Item.Save((borRmsItem)classComponent, true);
                        newLogEntries.AddRange(_Item.ListOfTransferLogs);
                        itemSerialList.AddRange(_Item.ListOfItemSerials);

                        //Only Item Extended if it's a whole number matrix style
                        if (GlobalRMS.DbRms.DO.CommandMatrixItem.CheckComponentItemInItemExt(Trans, classComponent.ID) <= 0)
                        {
                            // A component gets an extension row only when it is whole-number and
                            // the check finds no existing row.
                            if (classComponent.IsWholeNumber)
                                GlobalRMS.DbRms.DO.CommandMatrixItem.InsertComponentItemInItemExtTable(Trans, classComponent.ID);
                        }

                        // These overwrite ItemID and ItemClassID for the target database before
                        // the parameter set is built. The supplier list calls below also use this
                        // ItemID.
                        if (targetDatabase == enumTargetDatabase.HQ)
                        {
                            classComponent.ItemID = classComponent.HQID;
                            classComponent.ItemClassID = borMatrix.Item.HQID;
                        }
                        else
                        {
                            classComponent.ItemID = classComponent.ID;
                            classComponent.ItemClassID = borMatrix.Item.ID;
                        }

                        AddCompItemDetails(classComponent, borMatrix.DimensionsCount);

                        // Update first, then insert. The new ComponentID is stored on the
                        // component so a later delete or update can find the row.
                        if (GlobalRMS.DbRms.DO.CommandMatrixItem.UpdateComponentItem(Trans, hsCompItem) == 0)
                        {
                            compID = GlobalRMS.DbRms.DO.CommandMatrixItem.InsertComponentItem(Trans, hsCompItem);
                            classComponent.ComponentID = compID;
                        }


                        // Keeps one supplier list entry per item. Supplier 0 with a nonzero
                        // original deletes the old entry. For example, original 5 changed to 7
                        // deletes the entry for (item, 5), then inserts (item, 7) if the check
                        // finds none. Original 0 changed to 7 only runs the insert check.
                        if (classComponent.SupplierID == 0)
                        {
                            if (classComponent.OriginalSupplierID != 0)
                            {
                                GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteSupplierListEntryByItemId(Trans, classComponent.ItemID, classComponent.OriginalSupplierID);
                            }
                        }
                        else
                        {
                            if ((classComponent.OriginalSupplierID != 0) && (classComponent.SupplierID != classComponent.OriginalSupplierID))
                            {
                                GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteSupplierListEntryByItemId(Trans, classComponent.ItemID, classComponent.OriginalSupplierID);
                            }

                            if (GlobalRMS.DbRms.DO.CommandMatrixItem.CheckSupplierListwithItemID_nd_SupplierID(Trans, classComponent.ItemID,
                                    classComponent.SupplierID) <= 0)
                            {
                                AddSupplierList(classComponent);
                                GlobalRMS.DbRms.DO.CommandMatrixItem.InsertSupplierList(Trans, hsSupplierList);
                            }
                        }
                    }
                    else
                    {
                        GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteItemClassComponent(Trans, classComponent.ComponentID);
                    }
                }

                //Delete dimension attributes before add so not longer valid/index code are removed
                GlobalRMS.DbRms.DO.CommandMatrixItem.DelFromMatrixAttrDispOrderByItemClassID(Trans, (targetDatabase == enumTargetDatabase.HQ) ? borMatrix.Item.HQID : borMatrix.Item.ID);

                // Dimension numbers go through Convert.ToInt16, so a value outside the short range
                // throws here. The catch then rolls back the whole save.
                foreach (borDimension dim in borMatrix.Dimensions)
                {
                    foreach (DimensionAttribute da in dim.DimensionAttributes)
                    {
                        if (da.Deleted == 0)
                        {
                            // Uses the same target choice as the item class save, so attributes
                            // attach to the ID just written or updated.
                            int itemClassID = (targetDatabase == enumTargetDatabase.HQ) ? borMatrix.Item.HQID : borMatrix.Item.ID;
                            AddDimensionAttributes(itemClassID, Convert.ToInt16(dim.DimensionCount), da);

                            if (GlobalRMS.DbRms.DO.CommandMatrixItem.UpdateMatrixAttributeDisplayOrder(Trans, hsDimAttributes) == 0)
                            {
                                AttrID = GlobalRMS.DbRms.DO.CommandMatrixItem.InsertMatrixAttributeDisplayOrder(Trans, hsDimAttributes);

                                // Writes the inserted ID back to the field that matches the
                                // target, so a later save of this attribute updates the row
                                // instead of inserting it again.
                                if (targetDatabase == enumTargetDatabase.HQ)
                                    da.HQID = AttrID;
                                else
                                    da.MatrixDisplayOrderID = AttrID;
                            }
                        }
                        else
                        {
                            // Attributes marked deleted are removed by their HQ or store ID,
                            // matching the target database.
                            GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteFromMatrixAttributeDisplayOrer(Trans, (targetDatabase == enumTargetDatabase.HQ) ? da.HQID : da.MatrixDisplayOrderID);
                        }
                    }
                }
                // The commit is the only point where _bSave becomes true, and the events below
                // depend on it.
                Trans.Commit();
                hqConn.Close();
                _bSave = true;
            }
            catch (Exception ex)
            {
                // The rollback comes before HandleError, and no exception leaves Save. The caller
                // still gets an ID back.
                if (Trans != null)
                    Trans.Rollback();

                hqConn.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            // This is reached after commit and after rollback alike. The events are raised only
            // after a commit, with the entries Item.Save collected during the loop.
            var currentSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
            if (_bSave && newLogEntries != null && newLogEntries.Count > 0)
            {
                currentSession.RaiseEvent_onInventoryTransferLogEntriesSaved(newLogEntries);
            }
            if (_bSave && itemSerialList != null && itemSerialList.Count > 0)
            {
                currentSession.RaiseEvent_OnItemSerialSavedAfter(itemSerialList);
            }
            // Reads the field that the item class insert set for the chosen target.
            if (targetDatabase == enumTargetDatabase.HQ)
                return borMatrix.Item.HQID;
            else
                return borMatrix.Item.ID;

        }

        /// <summary>
        /// Builds a new list on each read, holding the DataRow objects of
        /// PreviewData.GridDisplayColumn, the same row references as in the table.
        /// </summary>
        public ArrayList AvailableFields
        {
            get
            {
                ArrayList _fields = new ArrayList();

                DataTable dt = PreviewData.GridDisplayColumn;

                _fields.AddRange(dt.Rows);

                return _fields;
            }
        }

        /// <summary>
        /// Reads GridDisplay.txt from the application base directory on every access, so changes to
        /// the file show up on the next read.
        /// </summary>
        public ArrayList ShowFields
        {
            get
            {
                ArrayList _fields = new ArrayList();

                string[] _InitArray = CommonHelper.ReadColumnFile(AppDomain.CurrentDomain.BaseDirectory + "\\GridDisplay.txt");

                _fields.AddRange(_InitArray);

                return _fields;
            }
        }


        //===========================
        public override void Clear()
        {
            // Only the current matrix is dropped. _Item and the Hashtables keep their last values.
            _co = null;
        }

        //==========================
        public override DataSet GetSchema()
        {
            // No schema is provided, and the method returns null.
            return null;
        }
    }
    #endregion

    #region " MatrixDimension "
    /// <summary>
    /// Uses one borMatrixDimension type for both a dimension (title and type) and a dimension
    /// detail (code, detail, sequence, description). Each save and delete opens its own connection
    /// to the store database, rolls back on failure and rethrows.
    /// </summary>
    public class MatrixDimension : boBase
    {
        //variables
        private borMatrixDimension _co = null;
        Hashtable hsDim;
        Hashtable hsDimDetails;


        #region Constructor
        public MatrixDimension()
        {

        }
        #endregion
        #region Public Property

        public override void Clear()
        {
            _co = null;
        }
        public Boolean InitRec()
        {
            _co = new borMatrixDimension();
            return true;
        }
        /// <summary>
        /// The setter lets a caller supply the record directly instead of loading it.
        /// </summary>
        public borMatrixDimension Current
        {
            get { return (_co); }
            set { _co = value; }
        }

        /// <summary>
        /// Load and LoadStyle make the same LoadDimension call.
        /// </summary>
        public Boolean Load(int ID)
        {
            Clear();
            _co = new borMatrixDimension();
            _co.LoadDimension(ID);
            return true;
        }

        public Boolean LoadStyle(int ID)
        {
            Clear();
            _co = new borMatrixDimension();
            _co.LoadDimension(ID);
            return true;
        }

        /// <summary>
        /// LoadDetail calls LoadDimDetail and LoadDetailByID calls LoadDimDetailByID. Both replace
        /// the current record.
        /// </summary>
        public Boolean LoadDetail(int ID)
        {
            Clear();
            _co = new borMatrixDimension();
            _co.LoadDimDetail(ID);
            return true;
        }

        public Boolean LoadDetailByID(int ID)
        {
            Clear();
            _co = new borMatrixDimension();
            _co.LoadDimDetailByID(ID);
            return true;
        }


        //=================
        public Boolean SaveDetail(borMatrixDimension MatrixDimension)
        {
            // Returns true after the commit. Failures reach the caller as the rethrown exception,
            // so false is never returned.
            Boolean _bSave = false;
            using (var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                _HQDB.Open();
                SqlTransaction Trans = null;
                try
                {
                    Trans = _HQDB.BeginTransaction();

                    // Builds hsDimDetails from the record. If the update returns 0, the inserted
                    // ID is written to MatrixDimension.ID.
                    AssignDimensionDetail(MatrixDimension);
                    if (GlobalRMS.DbRms.DO.CommandMatrixDimension.UpdateDimDetail(Trans, hsDimDetails) == 0)
                        MatrixDimension.ID = GlobalRMS.DbRms.DO.CommandMatrixDimension.InsertDimDetail(Trans, hsDimDetails);
                    Trans.Commit();
                    _HQDB.Close();
                    _bSave = true;
                }
                catch (Exception ex)
                {

                    if (Trans != null)
                        Trans.Rollback();

                    _HQDB.Close();
                    throw ex;
                }
            }
            return (_bSave);
        }
        //=================
        public Boolean Save(borMatrixDimension MatrixDimension)
        {
            Boolean _bSave = false;

            using (var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                _HQDB.Open();

                SqlTransaction trans = null;

                try
                {
                    trans = _HQDB.BeginTransaction();

                    // Checks within the transaction that no other ICW_Dimension row, ignoring this
                    // record's ID, has the same Title. For example, a new dimension whose title
                    // already exists gets a nonzero result, and the ValidationException is rolled
                    // back and rethrown with nothing written.
                    if (GlobalRMS.DbRms.CheckTableCode("ICW_Dimension", "Title", MatrixDimension.Title, _HQDB, trans,
                        MatrixDimension.ID) != 0)
                        throw new ValidationException(string.Format(AppResource.UNIQUE_MSG, AppResource.RECEIPTFORMAT_LBL_TITLE), null);

                    AssignMatrixDim(MatrixDimension);
                    if (GlobalRMS.DbRms.DO.CommandMatrixDimension.UpdateMatrixDimension(trans, hsDim) == 0)
                        MatrixDimension.ID = GlobalRMS.DbRms.DO.CommandMatrixDimension.InsertMDimesion(trans, hsDim);
                    trans.Commit();
                    _HQDB.Close();
                    _bSave = true;

                }
                catch (Exception ex)
                {
                    if (trans != null) trans.Rollback();
                    _HQDB.Close();
                    throw ex;
                }
            }

            return _bSave;

        }
        //To assign the value in MatrixDimension
        private void AssignMatrixDim(borMatrixDimension borMDim)
        {
            // Keys match the parameters of the dimension update and insert commands, and the
            // Hashtable is rebuilt on each save.
            hsDim = new Hashtable();
            hsDim["ID"] = borMDim.ID;
            hsDim["HQID"] = borMDim.HQID;
            hsDim["Title"] = borMDim.Title;
            hsDim["Type"] = borMDim.Type;
        }

        //To assign value for dimension detail
        private void AssignDimensionDetail(borMatrixDimension borDimDetail)
        {
            // DimID links the detail to its dimension, and Sequence is stored exactly as given.
            hsDimDetails = new Hashtable();
            hsDimDetails["ID"] = borDimDetail.ID;
            hsDimDetails["DimID"] = borDimDetail.DimID;
            hsDimDetails["Code"] = borDimDetail.Code;
            hsDimDetails["Detail"] = borDimDetail.Detail;
            hsDimDetails["Sequence"] = borDimDetail.Sequence;
            hsDimDetails["Description"] = borDimDetail.Description;
        }


        //========================
        public Boolean Delete(int ID)
        {
            // The dimension and all of its details are deleted by the same ID in one transaction.
            // Open is inside the try, so a failed open goes to the catch with Trans still null and
            // is rethrown.
            Boolean _bSave = false;
            using (var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction Trans = null;
                try
                {
                    _HQDB.Open();
                    Trans = _HQDB.BeginTransaction();

                    GlobalRMS.DbRms.DO.CommandMatrixDimension.DeleteMDimension(Trans, ID);
                    GlobalRMS.DbRms.DO.CommandMatrixDimension.DeleteAllDimDetail(Trans, ID);

                    Trans.Commit();
                    _HQDB.Close();
                    _bSave = true;
                }
                catch (Exception ex)
                {
                    if (Trans != null)
                        Trans.Rollback();

                    throw ex;
                }

                return (_bSave);
            }
        }

        /// <summary>
        /// Removes one detail row by its ID and leaves the dimension in place.
        /// </summary>
        public Boolean DeleteDimDetail(int ID)
        {
            Boolean _bSave = false;
            using (var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction Trans = null;
                try
                {
                    _HQDB.Open();
                    Trans = _HQDB.BeginTransaction();

                    GlobalRMS.DbRms.DO.CommandMatrixDimension.DeleteDimDetail(Trans, ID);
                    Trans.Commit();
                    _HQDB.Close();
                    _bSave = true;
                }
                catch (Exception ex)
                {
                    if (Trans != null)
                        Trans.Rollback();

                    throw ex;
                }

                return (_bSave);
            }
        }

        //==========================
        public override DataSet GetSchema()
        {
            // No schema is provided, and the method returns null.
            return null;
        }
        #endregion


    }
    #endregion

    #region " NetDisplayChannel "
    /// <summary>
    /// Wraps a display channel and its ordered URL list. Save writes the channel, its URLs and the
    /// removals recorded on the record, all in one transaction.
    /// </summary>
    public class NetDisplayChannel : boBase
    {
        //variables
        private borNetDisplayChannel _co = null;
        Hashtable hsDisplayChannel;
        Hashtable hsDisplayURL;

        #region Constructor
        public NetDisplayChannel()
        {

        }
        #endregion
        #region Public Property
        /// <summary>
        /// The property is lowercase here, unlike Current on the other classes.
        /// </summary>
        public borNetDisplayChannel current
        {
            get { return (_co); }
            set { _co = value; }
        }



        public Boolean InitRec()
        {
            _co = new borNetDisplayChannel();
            return true;
        }

        //========================
        public override void Clear()
        {
            _co = null;
        }

        //=====================
        public Boolean Load(int ID)
        {
            // After loading, _co is replaced by the loaded object's _Current. From then on current
            // returns that inner record, not the object created here.
            Clear();
            _co = new borNetDisplayChannel();
            _co.Load(ID);
            current = _co._Current;
            return true;
        }
        //=================
        public Boolean Save(borNetDisplayChannel borNetDisplayChannel)
        {
            // Name must be unique in NetDisplayChannel apart from this channel's own ID. The
            // channel is saved before its URLs so that a newly inserted channel's ID is available
            // for them. Errors are rolled back and rethrown.
            Boolean _bSave = false;
            using (var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                _HQDB.Open();
                SqlTransaction Trans = null;
                try
                {
                    Trans = _HQDB.BeginTransaction();

                    if (GlobalRMS.DbRms.CheckTableCode("NetDisplayChannel", "Name", borNetDisplayChannel.Name,
                       _HQDB, Trans,
                       borNetDisplayChannel.ID) != 0)
                        throw new ValidationException(string.Format(AppResource.UNIQUE_MSG, AppResource.NETDISPLAYCHANNEL_LBL_NAME), null);
                    AssignNewDisplayChannel(borNetDisplayChannel);
                    if (GlobalRMS.DbRms.DO.CommandNetDisplayChannel.UpdateNetDisplayChhanel(Trans, hsDisplayChannel) == 0)
                        borNetDisplayChannel.ID = GlobalRMS.DbRms.DO.CommandNetDisplayChannel.InsertNetDisplayChhanel(Trans, hsDisplayChannel);

                    int id;
                    // Each URL is written with the channel ID, using update first and insert when
                    // the update returns 0.
                    foreach (DisplayURL dpurl in borNetDisplayChannel.DisplayURL)
                    {
                        AssignDisplayURL(dpurl, borNetDisplayChannel.ID);

                        if (GlobalRMS.DbRms.DO.CommandNetDisplayChannel.UpdateDisplayURL(Trans, hsDisplayURL) == 0)
                            id = GlobalRMS.DbRms.DO.CommandNetDisplayChannel.InsertNetDisplayURL(Trans, hsDisplayURL);
                    }

                    // IDs queued on dtDeleteDisplayURL are deleted in the same transaction. A
                    // DBNull ID makes Convert.ToInt32 throw, which rolls back the whole save.
                    foreach (DataRow _dr in borNetDisplayChannel.dtDeleteDisplayURL.Rows)
                    {
                        GlobalRMS.DbRms.DO.CommandNetDisplayChannel.DeleteDisplayURL(Trans, Convert.ToInt32(_dr["ID"]));

                    }
                    Trans.Commit();
                    _HQDB.Close();

                    GlobalRMS.DbRms.DO.CommandSalesRep.SelectSalesRep(_HQDB, borNetDisplayChannel.ID);
                    _bSave = true;
                }

                catch (Exception ex)
                {

                    if (Trans != null)
                        Trans.Rollback();
                    _HQDB.Close();
                    throw ex;
                }

                return (_bSave);
            }
        }

        //==================================
        private void AssignNewDisplayChannel(borNetDisplayChannel borNetDisplayChannel)
        {

            // Hashtable.Add throws on a duplicate key. That cannot happen here because the table
            // is created fresh on each call.
            hsDisplayChannel = new Hashtable();
            hsDisplayChannel.Add("ID", borNetDisplayChannel.ID);
            hsDisplayChannel.Add("Name", borNetDisplayChannel.Name);
            hsDisplayChannel.Add("ShowCurrentItem", borNetDisplayChannel.ShowCurrentItem);
            hsDisplayChannel.Add("LastUpdated", borNetDisplayChannel.LastUpdated);

        }

        //========================================
        private void AssignDisplayURL(DisplayURL URL, int ChannelID)
        {

            hsDisplayURL = new Hashtable();
            hsDisplayURL.Add("ID", URL.ID);
            hsDisplayURL.Add("ChannelID", ChannelID);
            hsDisplayURL.Add("URL", URL.URL);
            hsDisplayURL.Add("Seconds", URL.Seconds);
            hsDisplayURL.Add("OrderPosition", URL.OrderPosition);
            // A URL's LastUpdated is set to the current time on every save, while the channel
            // keeps the LastUpdated value from its record.
            hsDisplayURL.Add("LastUpdated", DateTime.Now);

        }



        //=================
        public Boolean Delete(int ID)
        {
            // URLs are deleted before their channel, in one transaction. An exception is rolled
            // back and swallowed, and the method returns false.
            Boolean _bSave = false;
            SqlTransaction Trans = null;
            using (var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                _HQDB.Open();

                try
                {
                    Trans = _HQDB.BeginTransaction();

                    GlobalRMS.DbRms.DO.CommandNetDisplayChannel.DeleteAllDisplayURLBYChannelID(Trans, ID);
                    GlobalRMS.DbRms.DO.CommandNetDisplayChannel.DeleteDisplayChannel(Trans, ID);

                    Trans.Commit();
                    _HQDB.Close();
                    _bSave = true;
                }
                catch (Exception)
                {
                    if (Trans != null)
                    {
                        Trans.Rollback();
                    }
                }
            }
            return (_bSave);
        }

        //======
        public override DataSet GetSchema()
        {
            // No schema is provided, and the method returns null.
            return null;
        }
        #endregion

    }
    #endregion

    #region " WebPanel "
    /// <summary>
    /// The constructor creates a borPanel, so current is not null until Clear or an assignment
    /// changes it.
    /// </summary>
    public class Panels : boBase
    {
        //variables
        private borPanel _co = null;
        public borPanel _Current;
        Hashtable hs;
        //==========================
        public Panels()
        {
            _co = new borPanel();
        }
        //=========================
        public borPanel current
        {
            get { return (_co); }
            set { _co = value; }
        }

        //===========================
        public Boolean InitRec()
        {
            _co = new borPanel();
            return true;
        }



        //=============================
        public Boolean Load(int ID)
        {
            Clear();
            _co = new borPanel();
            _co.Load(ID);
            return true;
        }

        //================================
        public Boolean Save(borPanel borPanel)
        {
            // Update first, then insert, with the new ID written to borPanel.ID. On failure the
            // transaction is rolled back, the message goes to HandleError and the method returns
            // false.
            Boolean _bSave = false;
            var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction Trans = null;
            _HQDB.Open();
            try
            {
                Trans = _HQDB.BeginTransaction();

                AssignPanelDetails(borPanel);
                if (GlobalRMS.DbRms.DO.CommandPanel.UpdatePanel(Trans, hs) == 0)
                    borPanel.ID = GlobalRMS.DbRms.DO.CommandPanel.InsertPanel(Trans, hs);

                Trans.Commit();
                _HQDB.Close();

                GlobalRMS.DbRms.DO.CommandPanel.SelectPanel(_HQDB, borPanel.ID);

                _bSave = true;
            }
            catch (Exception ex)
            {
                if (Trans != null)
                    Trans.Rollback();

                _HQDB.Close();
                GlobalRMS.HandleError(ex.Message);
            }

            return (_bSave);
        }

        private void AssignPanelDetails(borPanel borPanel)
        {
            // Data and Version are stored exactly as the record holds them, and the Hashtable is
            // rebuilt on each save.
            hs = new Hashtable();

            hs.Add("ID", borPanel.ID);
            hs.Add("Name", borPanel.Name);
            hs.Add("Description", borPanel.Description);
            hs.Add("Data", borPanel.Data);
            hs.Add("Version", borPanel.Version);
        }

        //========================
        public Boolean Delete(int ID)
        {
            // Deletes one panel by ID. An exception is rolled back and swallowed, and the method
            // returns false.
            Boolean _bSave = false;
            SqlTransaction Trans = null;
            var _HQDB = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            _HQDB.Open();
            try
            {
                Trans = _HQDB.BeginTransaction();

                GlobalRMS.DbRms.DO.CommandPanel.DeletePanel(Trans, ID);

                Trans.Commit();
                _HQDB.Close();
                _bSave = true;
            }
            catch (Exception)
            {
                if (Trans != null)
                {
                    Trans.Rollback();
                }
            }

            return (_bSave);
        }


        //===========================
        public override void Clear()
        {
            // Drops the current panel, so current returns null until InitRec or Load runs.
            _co = null;
        }

        //==========================
        public override DataSet GetSchema()
        {
            // No schema is provided, and the method returns null.
            return null;
        }


    }
    #endregion
}
