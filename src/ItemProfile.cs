/*
 * Manages item profile records for a form. It holds the profile being edited in _co, keeps an
 * in-memory list of profiles added through Add, and reads, writes and deletes rows through
 * GlobalRMS.DbRms.DO.CommandItemProfile. Save flattens a borItemProfile into the shared
 * hsItemProfile table, checks its code for duplicates, and then updates or inserts it inside one
 * transaction. Each database method opens its own connection from the session connection string,
 * so calls never share a connection or transaction. Errors from Save propagate to the caller,
 * while Delete reports failure only through its return value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    public class ItemProfile : boBase
    {
        /// <summary>
        /// Profiles appended by Add, in call order.
        /// </summary>
        private List<borItemProfile> _itemProfiles;
        /// <summary>
        /// Most recently added profile; Add turns it into a string to build the key for the next
        /// one.
        /// </summary>
        private borItemProfile _ItemProfile;
        private int _Count;
        /// <summary>
        /// Column-name to value table filled by AddItemProfileDetails and read by the update and
        /// insert calls in Save; it is rebuilt on every save.
        /// </summary>
        private Hashtable hsItemProfile;
        private borItemProfile _co = null;

        #region Constructor
        public ItemProfile()
        {
            _itemProfiles = new List<borItemProfile>();
        }
        #endregion

        #region Public Property

        public borItemProfile current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion

        /// <summary>
        /// Replaces current with a new, empty borItemProfile and always returns true.
        /// </summary>
        public bool InitRec()
        {
            _co = new borItemProfile();
            return true;
        }
        /// <summary>
        /// Loads the record into a new borItemProfile, then exposes that object's _Current as
        /// current. So current ends up as whatever _Current holds after Load, not the wrapper
        /// created here. Returns true unless Load throws.
        /// </summary>
        public bool Load(int ID)
        {
            _co = new borItemProfile ();
            _co.Load(ID);
            current = _co._Current;
            return true;
        }
        /// <summary>
        /// Appends the profile and makes it the latest one. Its Key is the string form of the
        /// profile added just before it, read from _ItemProfile before that field is overwritten.
        /// _Count counts every call.
        /// </summary>
        public borItemProfile Add(borItemProfile borItemProfile)
        {
            _Count++;
            borItemProfile.Key = Convert.ToString(_ItemProfile);
            _itemProfiles.Add(borItemProfile);
            _ItemProfile = borItemProfile;
            return _ItemProfile;
        }
        /// <summary>
        /// Opens a connection and returns the profile list. The using block disposes the connection
        /// on return, which leaves the returned DataSet usable because a DataSet holds its data in
        /// memory.
        /// </summary>
        public DataSet DataSource()
        {
            using (SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cnn.Open();
                return GlobalRMS.DbRms.DO.CommandItemProfile.getItemProfileList(cnn);
            }
        }
        public bool Save(borItemProfile borItemProfile)
        {
            bool success = false;
            
            using (SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction tran = null;
                cnn.Open();
                try
                {
                    tran = cnn.BeginTransaction();
                    // A nonzero result from the code check, which also receives the profile's own
                    // ID, aborts the save with a validation error naming the code before anything
                    // is written.
                    if (GlobalRMS.DbRms.CheckTableCode("ICW_Profile", "Code", borItemProfile.Code, cnn, tran, borItemProfile.ID) != 0)
                        throw new Common.ValidationException(string.Format(MELDADEX.APP.Resources.AppResource.ITEMPROFILE_CODE_DUPLICATE, borItemProfile.Code));
                    // Must run before the update and insert, because those read hsItemProfile
                    // rather than the profile object.
                    AddItemProfileDetails(borItemProfile);
                    // Update first. When it reports 0 affected rows the profile is inserted
                    // instead, and its ID is replaced by the value the insert returns.
                    if (GlobalRMS.DbRms.DO.CommandItemProfile.UpdateItemProfile(tran, hsItemProfile) == 0)
                        borItemProfile.ID = GlobalRMS.DbRms.DO.CommandItemProfile.InsertItemProfile(tran,hsItemProfile);
                    tran.Commit();
                    // These reads run after the commit, on the same open connection and outside
                    // the transaction, and their results are not kept. The profile is then
                    // reloaded through its own Load(0).
                    GlobalRMS.DbRms.DO.CommandItemProfile.SelectItemProfile(cnn, borItemProfile.ID);
                    GlobalRMS.DbRms.DO.CommandItemProfile.getItemProfileList(cnn);
                    borItemProfile.Load(0);
                    cnn.Close();
                    success = true;
                }
                catch (Exception ex)
                {
                    // Rolls back only if the transaction was begun, then rethrows so the caller
                    // sees the exception, including the validation error for a duplicate code.
                    if (tran != null)
                        tran.Rollback();
                    cnn.Close();
                    throw ex;
                }
                return success;
            }
        }
        private void AddItemProfileDetails(borItemProfile borItemProfile)
        {
            hsItemProfile = new Hashtable();
            hsItemProfile["ID"] = borItemProfile.ID;
            hsItemProfile["Code"] = borItemProfile.Code;
            hsItemProfile["Description"] = borItemProfile.Description;
            hsItemProfile["CreateMode"] = borItemProfile.CreateMode;
            hsItemProfile["UseAttributes"] = borItemProfile.UseAttributes ;
            hsItemProfile["UserFields"] = borItemProfile.UserFields;
            hsItemProfile["SeqNoInMatrix"] = borItemProfile.SeqNoInMatrix;
            hsItemProfile["CreateQty"] = borItemProfile.CreateQty;
            hsItemProfile["MatrixTitleID1"] = borItemProfile.MatrixTitleID1;
            hsItemProfile["MatrixTitleID2"] = borItemProfile.MatrixTitleID2;
            hsItemProfile["MatrixTitleID3"] = borItemProfile.MatrixTitleID3;
            hsItemProfile["ItemLookupCodeMask"] = borItemProfile.ItemLookupCodeMask;
            hsItemProfile["DescriptionMask"] = borItemProfile.DescriptionMask;
            hsItemProfile["ExtendedDescriptionMask"] = borItemProfile.ExtendedDescriptionMask;
            hsItemProfile["BinLocationMask"] = borItemProfile.BinLocationMask;
            hsItemProfile["SubDescription1Mask"] = borItemProfile.SubDescription1Mask;
            hsItemProfile["SubDescription2Mask"] = borItemProfile.SubDescription2Mask;
            hsItemProfile["SubDescription3Mask"] = borItemProfile.SubDescription3Mask;
            hsItemProfile["LinkedDescriptionMask"] = borItemProfile.LinkedDescriptionMask;
            hsItemProfile["LinkedLookupCodeMask"] = borItemProfile.LinkedLookupCodeMask;
            hsItemProfile["CostFormula"] = borItemProfile.CostFormula;
            hsItemProfile["ReplacementCostFormula"] = borItemProfile.ReplacementCostFormula;
            hsItemProfile["PriceFormula"] = borItemProfile.PriceFormula;
            hsItemProfile["PriceAFormula"] = borItemProfile.PriceAFormula;
            hsItemProfile["PriceBFormula"] = borItemProfile.PriceBFormula;
            hsItemProfile["PriceCFormula"] = borItemProfile.PriceCFormula;
            hsItemProfile["FormulaOrder"] = borItemProfile.FormulaOrder;
            hsItemProfile["ItemTaxID"] = borItemProfile.ItemTaxID;
            hsItemProfile["ItemBarcodeFormat"] = borItemProfile.ItemBarcodeFormat;
            hsItemProfile["SupplierTaxRate"] = borItemProfile.SupplierTaxRate;
        }
        /// <summary>
        /// Deletes the profile with the given ID in its own transaction. Any exception is caught,
        /// the transaction is rolled back if it exists, and the method returns false instead of
        /// throwing.
        /// </summary>
        public bool Delete(int ID)
        {
            bool success = false;
            SqlTransaction tran = null;
            using (SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cnn.Open();
                try
                {
                    tran = cnn.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandItemProfile.DeleteItemProfile(tran, ID);
                    tran.Commit();
                    cnn.Close();
                    success = true;
                }
                catch (Exception)
                {
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Supplies no schema for this object.
        /// </summary>
        public override System.Data.DataSet GetSchema()
        {
            return null;
        }

    }
}
