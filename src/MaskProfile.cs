/*
 * Manages one mask profile record: _co holds the borMaskProfile being edited, and Save and Delete
 * write it through CommandMaskProfile. Save copies the profile into the hsMask table and works
 * inside one transaction. When the profile is marked default, it first runs the default-mask
 * update for the profile's CreateMode, then updates or inserts the profile itself, so both changes
 * commit or roll back together. Failures are passed to GlobalRMS.HandleError and reported as a
 * false result.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    public class MaskProfile : boBase
    {
        #region Properties
        public borMaskProfile Current
        {

            get { return _co; }
        }
        #endregion

        #region Constructors
        public MaskProfile()
        {
                     
        }
        #endregion
        #region Variables

        /// <summary>
        /// Null until InitRec or Load runs, and set back to null by Clear.
        /// </summary>
        borMaskProfile _co = null ;

        private Hashtable hsMask;

       
        #endregion
        #region Public Methods

        public bool InitRec()
        {
            _co = new borMaskProfile();
            return true;
        }
        /// <summary>
        /// Clears the old record first, so if constructing the new one throws, Current is null
        /// rather than the previous profile.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();
            _co = new borMaskProfile();
            _co.Load(ID);
            return true;
        }

        /// <summary>
        /// Rebuilt on each save from the profile's current property values; these keys are what the
        /// CommandMaskProfile update and insert calls receive.
        /// </summary>
        private void AddMaskProfileDetails(borMaskProfile borMaskProfile)
        {
            hsMask = new Hashtable();
            hsMask["ID"] = borMaskProfile.ID;
            hsMask["Code"] = borMaskProfile.Code;
            hsMask["Description"] = borMaskProfile.Description;
            hsMask["CreateMode"] = borMaskProfile.CreateMode;
            hsMask["MatrixDimension1"] = borMaskProfile.MatrixDimension1;
            hsMask["MatrixDimension2"] = borMaskProfile.MatrixDimension2;
            hsMask["MatrixDimension3"] = borMaskProfile.MatrixDimension3;

            hsMask["ItemLookupCodeMask"] = borMaskProfile.ItemLookupCodeMask;
            hsMask["DescriptionMask"] = borMaskProfile.DescriptionMask;
            hsMask["BinLocationMask"] = borMaskProfile.BinLocationMask;
            hsMask["ExtendedDescriptionMask"] = borMaskProfile.ExtendedDescriptionMask;
            hsMask["SubDescription1Mask"] = borMaskProfile.SubDescription1Mask;
            hsMask["SubDescription2Mask"] = borMaskProfile.SubDescription2Mask;
            hsMask["SubDescription3Mask"] = borMaskProfile.SubDescription3Mask;

            hsMask["MatrixLookupCodeMask"] = borMaskProfile.MatrixLookupCodeMask;
            hsMask["MatrixDescriptionMask"] = borMaskProfile.MatrixDescriptionMask;

            hsMask["ItemTaxID"] = borMaskProfile.ItemTaxID;
            hsMask["ItembarcodeFormat"] = borMaskProfile.ItemBarcodeFormat;
            hsMask["IsDefault"] = borMaskProfile.IsDefault;
            


        }
        public bool Save(borMaskProfile borMaskProfile)
        {
            bool success = false;
            SqlTransaction tran = null;
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cnn.Open();
            int MaskID = 0;

            try
            {
                // The table is built before the transaction starts, so a failure here leaves no
                // transaction to roll back.
                AddMaskProfileDetails(borMaskProfile);
                tran = cnn.BeginTransaction();

                // Runs before the profile's own write, with CreateMode converted to Int16.
                // Convert.ToInt16 throws for values it cannot convert, and that exception lands in
                // the catch below.
                if (borMaskProfile.IsDefault)
                {
                    GlobalRMS.DbRms.DO.CommandMaskProfile.UpdateDefaultMask(tran, Convert.ToInt16(borMaskProfile.CreateMode));
                }

                // Zero updated rows means the profile is new, and the ID returned by the insert is
                // written back to the profile.
                if (GlobalRMS.DbRms.DO.CommandMaskProfile.UpdateMaskProfile(tran, hsMask) == 0)
                {
                    MaskID = GlobalRMS.DbRms.DO.CommandMaskProfile.InsertMaskProfile(tran, hsMask);
                    borMaskProfile.ID = MaskID;
                }
                tran.Commit();
                cnn.Close();
                success = true;

               
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
                GlobalRMS.HandleError(ex.Message);
            }
            return success;
        }

        /// <summary>
        /// Deletes by ID on an open connection with no explicit transaction. Errors close the
        /// connection, go to GlobalRMS.HandleError and give false.
        /// </summary>
        public bool Delete(int ID)
        {
            bool success = false;
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            try
            {
                cnn.Open();
                GlobalRMS.DbRms.DO.CommandMaskProfile.DeleteMaskProfile(cnn, ID);
                success = true;
                cnn.Close();
            }
            catch (Exception ex)
            {
                cnn.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return success;
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Drops the held record; Load calls this before loading a new one.
        /// </summary>
        public override void Clear()
        {
            _co = null ;
        }

        public override System.Data.DataSet GetSchema()
        {
            return null;
        }

        #endregion
    }
}
