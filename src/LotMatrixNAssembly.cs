/*
 * Saves a lot matrix or assembly definition as an item class row plus its component rows. Save
 * upserts the class first, so a new class has its ID before the components are written. It then
 * walks borLotMatrix.Items, updating or inserting live components under that class ID and removing
 * components marked deleted. All writes share one transaction, and any exception propagates to the
 * caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
namespace MELDADEX.RMSPOP.Forms
{
    public class LotMatrixNAssembly : boBase
    {
        #region variables
        /// <summary>
        /// Record held for the form, exposed read-only through Current.
        /// </summary>
        borLotMatrixNAssembly _co;

        private Hashtable hsItemClass;
        private Hashtable hsItemClassComp;
        #endregion
        #region Properties

        public borLotMatrixNAssembly Current
        {
            get { return _co; }
        }
        #endregion
        #region Methods
        public bool InitRec()
        {
            _co = new borLotMatrixNAssembly();
            return true;
        }
        /// <summary>
        /// Loads component items into the existing record. It throws if InitRec was never called,
        /// because _co is then still null.
        /// </summary>
        public bool Load(int ID)
        {
            _co.LoadComponentItems(ID);
            return true;
        }
        public bool Save(borLotMatrixNAssembly borLotMatrix)
        {
            bool success = false;
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction tran = null;
            cnn.Open();

            try
            {
                tran = cnn.BeginTransaction();


                AddItemClassDetails(borLotMatrix);

                if (GlobalRMS.DbRms.DO.CommandLotMatrixItem.UpdateItemClass(tran, hsItemClass) == 0)
                    borLotMatrix.ID = GlobalRMS.DbRms.DO.CommandLotMatrixItem.InsertItemClass(tran, hsItemClass);


                // Read after the possible insert so that new components are linked to the class's
                // new ID.
                int ItemClassID = borLotMatrix.ID;

                foreach (borClassComponent _Item in borLotMatrix.Items)
                {
                    // Deleted == 0 means keep: update the component row, or insert it and store
                    // the new ID in ComponentID when the update reports 0 rows. Otherwise the row
                    // is removed by the item's ID within this class.
                    if (_Item.Deleted == 0)
                    {
                        AddItemClassCompDetails(_Item, ItemClassID);
                        if (GlobalRMS.DbRms.DO.CommandLotMatrixItem.UpdateItemClassComp(tran, hsItemClassComp) == 0)
                            _Item.ComponentID = GlobalRMS.DbRms.DO.CommandLotMatrixItem.InsertItemClassComp(tran, hsItemClassComp);
                    }
                    else
                    {
                        DeleteItemClassComp(tran, _Item.ID, ItemClassID);
                    }
                }


                tran.Commit();
                cnn.Close();
                success = true;

            }
            catch (Exception ex)
            {
                // Rethrows to the caller; the finally block still closes the connection.
                throw ex;
            }
            finally
            {
                // Closing rolls back any transaction left uncommitted and returns the connection to the pool.
                cnn.Close();
            }

            return success;
        }

        /// <summary>
        /// The row's ID comes from ComponentID, not the item's ID. Only the first detail column
        /// carries the dimension value, the other two are written empty, and LastUpdated is stamped
        /// with local time.
        /// </summary>
        private Hashtable AddItemClassCompDetails(borClassComponent _Item, int ItemClassID)
        {


            hsItemClassComp = new Hashtable();
            hsItemClassComp.Add("ID", _Item.ComponentID);
            hsItemClassComp.Add("ItemClassID", ItemClassID);
            hsItemClassComp.Add("ItemID", _Item.ItemID);
            hsItemClassComp.Add("Quantity", _Item.ComponentQuantity);
            hsItemClassComp.Add("Detail1", _Item.Dimension1);
            hsItemClassComp.Add("Detail2", "");
            hsItemClassComp.Add("Detail3", "");
            hsItemClassComp.Add("LastUpdated", System.DateTime.Now);
            hsItemClassComp.Add("Price", _Item.ComponentPrice);


            return hsItemClassComp;
        }
        /// <summary>
        /// Fixes the class to one dimension titled "Lot Name". It writes zero or empty values for
        /// the pricing, tax, department, category, supplier and sub-description columns, so only
        /// ID, Description, ClassType, UseComponentPrice and ItemLookupCode come from the record.
        /// </summary>
        private Hashtable AddItemClassDetails(borLotMatrixNAssembly borLotMatrix)
        {

            hsItemClass = new Hashtable();
            hsItemClass.Add("ID", borLotMatrix.ID);
            hsItemClass.Add("Description", borLotMatrix.Description);
            hsItemClass.Add("Dimensions", 1);
            hsItemClass.Add("Title1", "Lot Name");
            hsItemClass.Add("Title2", "");
            hsItemClass.Add("Title3", "");
            hsItemClass.Add("ClassType", borLotMatrix.ClassType);
            hsItemClass.Add("UseComponentPrice", borLotMatrix.UseComponentPrice);
            hsItemClass.Add("HQID", 0);
            hsItemClass.Add("ItemLookupCode", borLotMatrix.ItemLookupCode);
            hsItemClass.Add("Notes", 0);
            hsItemClass.Add("DepartmentID", 0);
            hsItemClass.Add("CategoryID", 0);
            hsItemClass.Add("Price", 0);
            hsItemClass.Add("Cost", 0);
            hsItemClass.Add("SupplierID", 0);
            hsItemClass.Add("BarcodeFormat", 0);
            hsItemClass.Add("SubDescription1", "");
            hsItemClass.Add("SubDescription2", "");
            hsItemClass.Add("SubDescription3", "");
            hsItemClass.Add("TaxID", 0);

            return hsItemClass;
        }


        /// <summary>
        /// Runs within the caller's transaction and returns true whenever the delete call does not
        /// throw.
        /// </summary>
        public bool DeleteItemClassComp(SqlTransaction tran, int itemID, int ItemClassId)
        {
            bool success = false;

            GlobalRMS.DbRms.DO.CommandMatrixItem.DeleteSelectedItemFromItemClassComp(tran, itemID, ItemClassId);
            success = true;


            return success;
        }


        #endregion

        public override System.Data.DataSet GetSchema()
        {
            return null;
        }
    }
}
