/*
 * Keeps an in-memory list of component items for an item class, filled from database rows or added
 * by item ID, and validates the class's lookup code and description. Components are never taken
 * out of the list; removing and re-adding one toggles its Deleted flag. IsDirty records additions
 * of new components and removals. Validation problems go to the ValidationResult delegate, and the
 * method returns a numeric code for the first failed check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public class borLotMatrixNAssembly
    {
        public borLotMatrixNAssembly()
        {
            // The list is created here, so Items and the add methods can rely on it not being
            // null.
            _compItems = new List<borClassComponent>();
        }

        public int ID { get; set; }

        public string ItemLookupCode { get; set; }

        public string Description { get; set; }

        public int ClassType { get; set; }

        public bool UseComponentPrice { get; set; }

        /// <summary>
        /// Exposes the same list the add and remove methods change, including components flagged as
        /// deleted.
        /// </summary>
        public IEnumerable<borClassComponent> Items { get { return _compItems; } }

        #region Variable Declaration

        ///  <summary>
        /// _isDirty variable to track matrix item change
        /// </summary>
        private bool _IsDirty;

        private List<borClassComponent> _compItems;

        /// <summary>
        /// Must be set before ValidateItemLookupCode finds a problem, because it is called there
        /// without a null check.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;

        public bool IsDirty
        {
            get
            {
                return _IsDirty;
            }
            set
            {
                _IsDirty = value;
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Loads the item's own values from the row first, then the component columns; ICCID
        /// becomes ComponentID, while ID becomes ItemID.
        /// </summary>
        public void AddItemClassComp(DataRow dr)
        {
            borClassComponent data = new borClassComponent();
            data.SetItemValues(dr);
            data.ComponentID = Convert.ToInt32(dr["ICCID"]);
            data.ComponentQuantity = Convert.ToDecimal(dr["CompQuantity"]);
            data.Dimension1 = Convert.ToString(dr["Dimension1"]);
            data.Notes = Convert.ToString(dr["Notes"]);
            data.ItemID = Convert.ToInt32(dr["ID"]);
            data.ComponentPrice = Convert.ToDecimal(dr["ComponentPrice"]);

            _compItems.Add(data);
        }

        ///  <summary>   AddComponent method
        ///  
        ///  Description - This function would call appropriate Add components functions
        ///  
        ///  Parameters       - ItemId (Component Item Identity)
        ///  
        ///  Return           - true
        /// 
        ///  </summary>
        public bool? AddComponent(int ItemId)
        {
            // An item already in the list, whether deleted or not, is restored by clearing Deleted
            // on every entry with that ItemID. Nothing is added and IsDirty is not set.
            if (_compItems.Exists(
                        delegate(borClassComponent i) { return i.ItemID == ItemId; }))
            {
                foreach (borClassComponent R_compItems in _compItems)
                {
                    if (R_compItems.ItemID == ItemId)
                    {
                        R_compItems.Deleted = 0;
                    }
                }
                return true;
            }
            else
            {
                // A new item is loaded by ID, starts with quantity 1 and an empty Dimension1, and
                // marks the class dirty. Both paths return true, never false or null.
                borClassComponent compItem = new borClassComponent();

                compItem.LoadItem(ItemId);

                compItem.ComponentQuantity = 1;
                compItem.Dimension1 = "";
                compItem.ItemID = ItemId;

                _compItems.Add(compItem);

                _IsDirty = true;

                return true;
            }
        }

        ///  <summary>   RemoveComponent method
        ///  
        ///  Description - This function would call appropriate Remove components functions
        ///  
        ///  Parameters       - item (Component Item)
        ///  
        ///  Return           - None
        /// 
        ///  </summary>
        public void RemoveComponent(borClassComponent item)
        {
            // Soft delete: the component stays in Items with Deleted set to 1, so AddComponent can
            // restore it.
            item.Deleted = 1;
            _IsDirty = true;
        }

        ///  <summary>   LoadComponentItems method
        ///  
        ///  Description - This function would call appropriate functions to select component item.
        ///  
        ///  Parameters       - itemClassID (Item Class Identity)
        ///  
        ///  Return           - None
        /// 
        ///  </summary>
        public void LoadComponentItems(int itemClassID)
        {
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();

                // Rows are appended without clearing the list, so loading twice leaves duplicate
                // entries.
                DataSet dset = GlobalRMS.DbRms.DO.CommandMatrixItem.SelectComponentItems(conn, itemClassID);

                if (dset.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dset.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = dset.Tables[0].Rows[i];

                        AssignComponentItemDetails(dr);

                    }
                }
            }
        }
        #endregion

        #region Private Functions

        ///  <summary>   AssignComponentItemDetails method
        ///  
        ///  Description - This function would call appropriate functions to assign component item.
        ///  
        ///  Parameters       - dataRow.
        ///  
        ///  Return           - None
        /// 
        ///  </summary>
        private void AssignComponentItemDetails(DataRow dr)
        {
            borClassComponent data = new borClassComponent();
            data.Load(dr);
            _compItems.Add(data);
        }
        #endregion
        /// <summary>
        /// Returns 0 when all checks pass. It returns 1 for a missing lookup code or a failed
        /// auto-generation, 2 for an empty description and 3 for a duplicate lookup code. Each
        /// failure raises ValidationResult once before returning.
        /// </summary>
        public int ValidateItemLookupCode(ItemType createItemtype)
        {
            SqlConnection conn = null;
            try
            {
                int isError = 0;
                conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                conn.Open();

                // A blank code is filled in only when the store is not a Spoke database and the
                // auto-number setting is on; in a Spoke store a blank code always gives 1.
                if (string.IsNullOrWhiteSpace(ItemLookupCode))
                {
                    bool isConfigSet = false;

                    if (ApplicationSession.Configuration.StoreType != StoreDatabaseType.Spoke)
                    {
                        // Determine if auto-generate of ItemLookupCodes has been specified
                        isConfigSet = GlobalRMS.DbRms.DO.CommandConfiguration.GetStatusUseAutoNumberConfig(conn);
                    }

                    if (!isConfigSet)
                    {
                        RREventArgs eupdate = new RREventArgs(0, AppResource.VAL_ITEMLOOKUPCODE);

                        ValidationResult(eupdate);
                        isError = 1;
                        return isError;
                    }

                    // Get next auto looup code.
                    Tuple<string, string> result = GlobalRMS.DbRms.DO.CommandItem.GetNewAutoItemLookupCode(conn);

                    // The generator signals failure by returning "Exception" as the first value,
                    // with the message as the second.
                    if (result.Item1.Equals("Exception"))
                    {
                        RREventArgs eupdate = new RREventArgs(0, result.Item2);

                        ValidationResult(eupdate);

                        isError = 1;
                        return isError;
                    }

                    string message = AppResource.ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED + " " + result.Item2;

                    // The user sees the generated code in a message box before it is stored in
                    // ItemLookupCode.
                    MessageBox.Show(message, AppResource.ITEMLOOKUPCODE, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    // Assign newly assigned
                    ItemLookupCode = result.Item2;
                }

                // Only an exactly empty string fails here; a null or whitespace description
                // passes.
                if (Description == string.Empty)
                {
                    RREventArgs evalidate = new RREventArgs(4, AppResource.VAL_DESCRIPTIONBLANCK);

                    ValidationResult(evalidate);

                    isError = 2;
                    return isError;
                }

                // Checks the code now in ItemLookupCode, including one generated above, and also
                // passes this class's ID.
                if (GlobalRMS.DbRms.DO.CommandMatrixItem.IsDuplicateLookupCode(conn, ItemLookupCode, ID))
                {
                    RREventArgs eupdate = new RREventArgs(0, AppResource.VAL_ITEMLOOKUPCODEUNIQUE);

                    ValidationResult(eupdate);

                    isError = 3;
                    return isError;
                }

                conn.Close();
                return isError;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed on every path, including the early returns and
                // exceptions rethrown from the catch.
                if (conn != null)
                    conn.Close();
            }
        }
    }
}
