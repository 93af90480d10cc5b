/*
 * Extends Item with batch operations. It saves a list of items and their suppliers to the local or
 * HQ database, builds matrix components from up to three dimensions, generates numbered lookup
 * codes for a requested quantity of copies, and checks candidate lookup codes against items, item
 * classes and aliases. CreateMatrixComponentsNew and MakeAuto number codes the same way:
 * AutoFindCode inspects the base code, a last number is fetched, and each generated record takes
 * the next number. Most public methods report errors through GlobalRMS.HandleError and return
 * false or an empty result instead of throwing. Current returns a batch only after InitRec has
 * run.
 */
#region Imports

using System;
using SelneRia.POS.Core.Shared;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Resources;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core;

#endregion

namespace MELDADEX.RMSPOP.Forms
{
    public class ItemBatch : Item
    {
        /// <summary>
        /// Column map for the item being saved. Save rebuilds it for each selected item before
        /// passing it to UpdateItem or InsertItem.
        /// </summary>
        private Hashtable hsItem;
        /// <summary>
        /// Column map for an item class, filled by AddItemClassDetails.
        /// </summary>
        private Hashtable hsItemClass;
        /// <summary>
        /// Batch exposed by Current. It is null until InitRec runs and again after Clear.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.borItemBatch _co = null;


        #region Constructors

        public ItemBatch()
        {
        }

        #endregion

        #region Properties

        public borItemBatch Current
        {
            get { return _co; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hides Item.InitRec with new, so a call through an Item-typed reference runs only the
        /// base version and leaves _co unset. Always returns true.
        /// </summary>
        public new bool InitRec()
        {
            base.InitRec();
            _co = new borItemBatch();
            return true;
        }


        /// <summary>
        /// Also hides the base Load. It returns true whatever the base call does and leaves _co
        /// alone.
        /// </summary>
        public new bool Load(int ID)
        {
            base.Load(ID);
            return true;
        }

        /// <summary>
        /// Each item gets its own transaction on one shared connection, begun and committed in
        /// turn. Items committed before a failure stay saved, and only the current one is rolled
        /// back. Unselected items still open and commit an empty transaction. Returns true only
        /// when the whole list goes through; an empty list also returns true.
        /// </summary>
        public bool Save(List<borRmsItem> borItems , enumTargetDatabase targetDatabase)
        {
            bool bResult = false;

            // The target picks both the connection and the key that receives a new ID: HQID for
            // the HQ database, ID otherwise.
            string connectionString = targetDatabase == enumTargetDatabase.HQDatabase ? GlobalRMS.DbRms.Session.HQConnectionString : GlobalRMS.DbRms.Session.ConnectionString;

            SqlConnection con = new SqlConnection(connectionString);
            SqlTransaction trn = null;

            con.Open();

            try
            {
               
                foreach (borRmsItem borItem in borItems)
                {
                    trn = con.BeginTransaction();

                    if (borItem.Select)
                    {
                        // Item Main Table
                        hsItem = AddItemDetails(borItem);

                        // Insert
                        if (GlobalRMS.DbRms.DO.CommandItem.UpdateItem(trn, hsItem) == 0)
                    {
                            // UpdateItem returning 0 means no row matched. The item is then
                            // inserted, and its new key is stored on the borItem before the
                            // suppliers use it.
                            if (targetDatabase == enumTargetDatabase.HQDatabase)
                                borItem.HQID = GlobalRMS.DbRms.DO.CommandItem.InsertItem(trn, hsItem);
                            else
                                borItem.ID = GlobalRMS.DbRms.DO.CommandItem.InsertItem(trn, hsItem);
                        }

                        // Item Supplier 
                        if (borItem.Suppliers.Count > 0)
                        {
                            foreach (Supplier supplier in borItem.Suppliers)
                            {
                                // Suppliers are linked by the key that matches the target
                                // database. When the update succeeded, the existing key is used
                                // unchanged.
                                supplier.ItemID = targetDatabase == enumTargetDatabase.HQDatabase ? borItem.HQID : borItem.ID;
                                supplier.Save(trn);
                            }
                        }
                    }

                    trn.Commit();
                }

                con.Close();
                bResult = true;
            }
            catch (Exception e)
            {
                // trn belongs to the item that failed; earlier items are already committed.
                if (trn != null)
                    trn.Rollback();
                con.Close();
                GlobalRMS.HandleError(e.Message);
            }

                return bResult;
            }

    

        /// <summary>
        /// Delegates to a new Matrix, initialised with InitRec before Save. Any exception is
        /// reported through HandleError and yields false.
        /// </summary>
        public bool SaveMatrix(borMatrix borMatrix , enumTargetDatabase targetDatabase)
        {
            bool bResult = false;

            try
            {
                Matrix matrix = new Matrix();
                matrix.InitRec();

                matrix.Save(borMatrix , targetDatabase);
                bResult = true;
            }
            catch (Exception e)
            {
                GlobalRMS.HandleError(e.Message);
            }

            return bResult;
        }

        /// <summary>
        /// ILCs is placed verbatim inside IN ( ... ), so the caller must pass a comma-separated
        /// list of already quoted codes, for example 'A1','B2'. The query unions the codes of Item,
        /// ItemClass and Alias, returns each match once, and always reads the local database. On
        /// error the empty DataSet made at the start is returned.
        /// </summary>
        public DataSet SelectDuplicateItemLookupCodes(String ILCs)
        {
            DataSet dsILCs = new DataSet();

             SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
             con.Open();

            try
            {
                string sSQLWhere = " SELECT DISTINCT I.ItemLookupCode "
                                + " FROM "
                                + " ( "
                                + " SELECT     ID, ItemLookupCode "
                                + " FROM          Item "
                                + " WHERE      ItemLookupCode IN (" + ILCs + " )"
                                + " UNION "
                                + " SELECT     ID, ItemLookupCode "
                                + " FROM         ItemClass "
                                + " WHERE     ItemLookupCode IN ( " + ILCs + " )"
                                + " UNION "
                                + " SELECT     ID, Alias AS ItemLookupCode "
                                + " FROM         Alias "
                                + " WHERE     Alias IN ( " + ILCs + " )) AS I ";


             dsILCs = GlobalRMS.DbRms.DO.CommandItem.SelectDuplicateItemLookupCodes(con,sSQLWhere);
             con.Close();
            }
             catch (Exception e)
             {
                 con.Close();
                 GlobalRMS.HandleError(e.Message);
             }

            return dsILCs;
        }

        /// <summary>
        /// Checks one code rather than a list, against the same three tables. Any returned row is a
        /// code that already exists in one of them.
        /// </summary>
        public DataSet SelectMatrixDuplicateItemLookupCodes(String ILCs)
        {
            DataSet dsILCs = new DataSet();

            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();

            try
            {
                // Null becomes an empty string and each single quote is doubled, so O'Neil is sent
                // as O''Neil inside the quoted literal.
                string sILC = (ILCs ?? string.Empty).Replace("'", "''");

                string sSQLWhere = " SELECT DISTINCT I.ItemLookupCode "
                                + " FROM "
                                + " ( "
                                + " SELECT     ID, ItemLookupCode "
                                + " FROM          Item "
                                + " WHERE      ItemLookupCode =  '" + sILC + "'"
                                + " UNION "
                                + " SELECT     ID, ItemLookupCode "
                                + " FROM         ItemClass "
                                + " WHERE     ItemLookupCode = '" + sILC + "'"
                                + " UNION "
                                + " SELECT     ID, Alias AS ItemLookupCode "
                                + " FROM         Alias "
                                + " WHERE     Alias = '" + sILC + "' "
                                + " ) AS I ";


                dsILCs = GlobalRMS.DbRms.DO.CommandItem.SelectDuplicateItemLookupCodes(con, sSQLWhere);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                GlobalRMS.HandleError(e.Message);
            }

            return dsILCs;
        }

        /// <summary>
        /// Maps a matrix to item-class column names. Dimensions, the three titles, ClassType and
        /// UseComponentPrice come from the matrix itself; the rest come from its Item. Each call
        /// replaces hsItemClass.
        /// </summary>
        private void AddItemClassDetails(borMatrix borMatrix)
        {
            hsItemClass = new Hashtable();

            hsItemClass["ID"] = borMatrix.Item.ID;
            hsItemClass["Description"] = borMatrix.Item.Description;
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

        }

        /// <summary>
        /// Builds one component per combination of active dimension attributes, then numbers their
        /// lookup codes. Example: dimension one with S and M, dimension two with Red, Blue and
        /// Green, and no dimension three gives six components. Without an active dimension one the
        /// list stays empty. On any exception, HandleError is called and the components built so
        /// far are returned.
        /// </summary>
        public List<borClassComponent> CreateMatrixComponentsNew(borItemBatch borItemBatch)
        {
            string sILC = string.Empty;
            int iInitDigit = 0;
            int iLastDigit = 0;

            string sFind = "";

            int iLastCode;

            int iMaxDigit = 0;

            List<borClassComponent> boItemClassComponents = new List<borClassComponent>();

            try
            {
                #region Create Item Component

                // Create item component
                if (borItemBatch.borMatrix.Dimensions.Count > 0)
                {
                    // Deleted == 0 marks an active dimension. SingleOrDefault throws if two active
                    // dimensions share a count, and that exception lands in the catch.
                    borDimension borD1 = borItemBatch.borMatrix.Dimensions.SingleOrDefault(b1 => b1.DimensionCount == enumDimensionCount.DimensionOne && b1.Deleted == 0);
                    borDimension borD2 = borItemBatch.borMatrix.Dimensions.SingleOrDefault(b2 => b2.DimensionCount == enumDimensionCount.DimensionTwo && b2.Deleted == 0);
                    borDimension borD3 = borItemBatch.borMatrix.Dimensions.SingleOrDefault(b3 => b3.DimensionCount == enumDimensionCount.DimensionThree && b3.Deleted == 0);

                    if (borD1 != null)
                    {
                        // Start D1
                        foreach (DimensionAttribute d1 in borD1.DimensionAttributes)
                        {
                            // Start D2
                            if (borD2 != null)
                            {
                                foreach (DimensionAttribute d2 in borD2.DimensionAttributes)
                                {
                                    // Start D3, only 3 Dimensions scenario
                                    if (borD3 != null)
                                    {
                                        foreach (DimensionAttribute d3 in borD3.DimensionAttributes)
                                        {

                                            borClassComponent boItemClassComponent = new borClassComponent();
                                            boItemClassComponent = (borClassComponent)GlobalRMS.DbRms.MaskGenerator.CopyPropertyValue(borItemBatch.borItem, boItemClassComponent);

                                            boItemClassComponent.OriginalSupplierID = borItemBatch.borItem.SupplierID;
                                            boItemClassComponent.Dimension1 = d1.Attribute;
                                            boItemClassComponent.Dimension2 = d2.Attribute;
                                            boItemClassComponent.Dimension3 = d3.Attribute;

                                            boItemClassComponents.Add(boItemClassComponent);
                                        }
                                    }
                                    else
                                    {
                                        borClassComponent boItemClassComponent = new borClassComponent();
                                        boItemClassComponent = (borClassComponent)GlobalRMS.DbRms.MaskGenerator.CopyPropertyValue(borItemBatch.borItem, boItemClassComponent);

                                        boItemClassComponent.Dimension1 = d1.Attribute;
                                        boItemClassComponent.Dimension2 = d2.Attribute;

                                        boItemClassComponents.Add(boItemClassComponent);
                                    }
                                    // End D3
                                }
                            }
                            else
                            {
                                // Start D1 
                                borClassComponent boItemClassComponent = new borClassComponent();
                                boItemClassComponent = (borClassComponent)GlobalRMS.DbRms.MaskGenerator.CopyPropertyValue(borItemBatch.borItem, boItemClassComponent);

                                boItemClassComponent.Dimension1 = d1.Attribute;

                                boItemClassComponents.Add(boItemClassComponent);
                                // End D1 
                            }
                            // End D2

                        }
                        // End D1
                    }
                }

                #endregion


                sILC = borItemBatch.borItem.ItemLookupCode;

                // Update Lookup Code
                Hashtable hsIC1 = new Hashtable();
                // For AutoFindCode the key N maps to 5. A new map with N mapped to an empty string
                // is used for AutoCreateText below.
                hsIC1.Add("N", 5);

                // The last argument is true only when the quantity is 1. Only a result of N leads
                // to a last-number lookup, which uses the iInitDigit and iLastDigit values
                // returned by ref.
                sFind = GlobalRMS.DbRms.MaskGenerator.AutoFindCode(ref sILC, hsIC1, ref iInitDigit, ref iLastDigit, borItemBatch.borItem.Quantity == 1 ? true : false);

                if (sFind == "N")
                {
                    // An empty code with a start position of 0 or 1 has no prefix. Otherwise
                    // iInitDigit acts as a one-based position and the prefix is the first
                    // iInitDigit - 1 characters, so 4 gives the first three.
                    if (sILC == "" && (iInitDigit == 0 || iInitDigit == 1))
                    {
                        iLastCode = GlobalRMS.DbRms.MaskGenerator.GetLastLookupCodeNumber(sILC, iLastDigit, 0);
                    }
                    else
                    {
                        iLastCode = GlobalRMS.DbRms.MaskGenerator.GetLastLookupCodeNumber(sILC.Substring(0, iInitDigit - 1), iLastDigit, 0);
                    }
                }
                else
                {
                    // Any result other than N starts the counter at 0.
                    iLastCode = 0;
                }

                // Codes are assigned only when the result is N or the quantity is 1. Otherwise
                // components keep whatever CopyPropertyValue gave them.
                if (sFind == "N" || borItemBatch.borItem.Quantity == 1)
                {
                    hsIC1 = new Hashtable();
                    hsIC1.Add("N", "");
                    foreach (borClassComponent boItemClassComponent in boItemClassComponents)
                    {
                        string sCode = "";
                        // The counter rises before use, so a last number of 41 gives 42, 43 and so
                        // on, in list order.
                        iLastCode++;
                        if (sFind == "N")
                        {
                            sCode = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(GlobalRMS.DbRms.MaskGenerator.AutoCreateCode(sILC, iLastCode, iInitDigit, iLastDigit, ref iMaxDigit), hsIC1);
                        }
                        else
                        {
                            // Without an N result, every component gets the same text built from
                            // the base code.
                            sCode = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(sILC, hsIC1);
                        }
                        boItemClassComponent.ItemLookupCode = sCode;


                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return boItemClassComponents;
        }
        /// <summary>
        /// Creates Quantity separate items from the batch item, each with its own generated lookup
        /// code. Items are made only when AutoFindCode returns N or the quantity is 1; otherwise
        /// the list is empty. Errors go to HandleError, and the items made so far are returned.
        /// </summary>
        public List<borRmsItem> MakeAuto(borItemBatch borItemBatch)
        {
            List<borRmsItem> borRmsItems = new List<borRmsItem>();
            string lookupCode = string.Empty;
            int initDigit = 0;
            int lastDigit = 0;
            int lastCode;
            string findResult = "";
            int maxDigit = 0;

            try
            {
                lookupCode = borItemBatch.borItem.ItemLookupCode;

                // Update Lookup Code
                Hashtable hsCode = new Hashtable();
                hsCode.Add("N", 5);
                // Here the last argument is false when the quantity is 1 and true otherwise.
                findResult = GlobalRMS.DbRms.MaskGenerator.AutoFindCode(ref lookupCode, hsCode, ref initDigit, ref lastDigit, borItemBatch.borItem.Quantity == 1 ? false : true);
                if (findResult != "N")
                {
                    lastCode = 0;
                }
                else if (lookupCode == "" && (initDigit == 0 || initDigit == 1))
                {
                    lastCode = GlobalRMS.DbRms.MaskGenerator.GetLastLookupCodeNumber(lookupCode, lastDigit, 0);
                }
                else
                {
                    // Here the prefix is the first initDigit characters of the code.
                    lastCode = GlobalRMS.DbRms.MaskGenerator.GetLastLookupCodeNumber(lookupCode.Substring(0, initDigit), lastDigit, 0);
                }
                if (findResult == "N" || borItemBatch.borItem.Quantity == 1)
                {
                    hsCode = new Hashtable();
                    hsCode.Add("N", "");
                    // Quantity passes through Convert.ToInt32; a value of 0 or less produces no
                    // items.
                    for (int i = 1; i <= Convert.ToInt32(borItemBatch.borItem.Quantity); i++)
                    {
                        borRmsItem borRmsItem = new borRmsItem();

                        string sCode = "";

                        lastCode++;
                        if (findResult == "N")
                        {
                            sCode = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(GlobalRMS.DbRms.MaskGenerator.AutoCreateCode(lookupCode, lastCode, initDigit, lastDigit, ref maxDigit), hsCode);
                        }
                        else
                        {
                            sCode = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(lookupCode, hsCode);
                        }

                        // Each item is the object DeserializeObject returns for the serialized
                        // batch item, so every pass has its own borRmsItem to receive a code.
                        // Suppliers is then assigned the batch item's own list, so all generated
                        // items share that one list instance.
                        string Jsonvalue = GlobalRMS.DbRms.MaskGenerator.SerializeObject(borItemBatch.borItem, typeof(borRmsItem));
                        borRmsItem = (borRmsItem)GlobalRMS.DbRms.MaskGenerator.DeserializeObject(Jsonvalue, typeof(borRmsItem));

                        // Suppliers
                        borRmsItem.Suppliers = borItemBatch.borItem.Suppliers;


                        borRmsItem.ItemLookupCode = sCode;
                        borRmsItems.Add(borRmsItem);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return borRmsItems;
        }

        /// <summary>
        /// Returns the highest number in the given digit positions of Item lookup codes that start
        /// with startCode. Example: startCode AB with NoOfDigit 3 gives the pattern
        /// AB[0-9][0-9][0-9]% and takes SUBSTRING(ItemLookupCode, 3, 3); codes AB007X and AB012
        /// make 012 the MaxNo. Every substring has the same fixed width of digits, so the text
        /// maximum is also the numeric one. A nonzero ClassID limits the search to that class's
        /// components, and NoOfDigit 0 returns 0 with no query.
        /// </summary>
        public int GetLastLookupCodeNumber(string startCode, int NoOfDigit, int ClassID)
        {
            string sSQL;
            string sSQLOrder;
            string sSQLWhere = "";
            string condition = "";
            int iLastNo = 0;

            if (NoOfDigit == 0)
            {
                return 0;
            }

            condition = startCode;
            // Cater for all number
            for (int i = 1; i <= NoOfDigit; i++)
            {
                condition = condition + "[0-9]";
            }
            condition = condition + "%";

            sSQLOrder = "Select  MAX(SUBSTRING(Item.ItemLookupCode , "
                       + Convert.ToInt32(startCode.Length + 1).ToString()
                       + " , "
                       + NoOfDigit.ToString()
                       + ")) As MaxNo FROM ";

            // Single quotes in the prefix are doubled before it goes into the LIKE literal.
            sSQLWhere = "WHERE Item.ItemLookupCode LIKE '" + condition.Replace("'", "''") + "' ";
         
            sSQL = sSQLOrder + " Item ";

            if (ClassID != 0)
            {
                sSQL = sSQL + "INNER JOIN ItemClassComponent ON Item.ID = ItemClassComponent.ItemID AND ItemClassComponent.ItemClassID = " + ClassID + " ";
            }

            sSQL = sSQL + sSQLWhere;

            // Opens its own local connection, separate from any transaction the caller holds.
            SqlConnection myConnection = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            myConnection.Open();
            iLastNo = GlobalRMS.DbRms.DO.CommandItem.GetLastILCNumber(sSQL, myConnection);

            myConnection.Close();

            return iLastNo;
        }



        #endregion

        #region Interface Implementation

        /// <summary>
        /// Drops only the batch; hsItem and hsItemClass keep their last contents.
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
