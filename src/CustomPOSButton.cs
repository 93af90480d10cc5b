/*
 * Wraps one custom POS button record for the form layer: it holds the current borCustomPOSButton,
 * loads it by ID, and writes or deletes it in a SQL transaction of its own. Save first copies the
 * record's fields into the shared hs table through AssignDeptDetails, then tries an update and
 * falls back to an insert when no row changed, so one method serves both new and existing buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace MELDADEX.RMSPOP.Forms
{
    public class CustomPOSButton : boBase
    {
        public borCustomPOSButton _Current;
        /// <summary>
        /// Column values for the next update or insert; AssignDeptDetails replaces it on every
        /// Save, so it holds only the record being saved.
        /// </summary>
        System.Collections.Hashtable hs;
        #region "declaration"
        /// <summary>
        /// Record exposed through current; null after Clear until InitRec or Load builds a new one.
        /// </summary>
        private borCustomPOSButton _co = null;
        #endregion

        public CustomPOSButton()
        {
            _co = new borCustomPOSButton();
        }

        #region "Properties"
        public borCustomPOSButton current
        {
            get { return _co; }
            set { _co = value; }
        }
        #endregion


        public bool InitRec()
        {
            _co = new borCustomPOSButton();
            return true;
        }


        /// <summary>
        /// Discards the current record and asks a fresh borCustomPOSButton to fill itself from the
        /// given ID; returns true unless that call throws.
        /// </summary>
        public bool Load(int ID)
        {
            Clear();
            _co = new borCustomPOSButton();
            _co.Load(ID);
            return true;
        }

        public bool Save(borCustomPOSButton borCustomPOSButton)
        {
            bool result = false;
            SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction tran = null;
            cn.Open();

            try
            {
                tran = cn.BeginTransaction();

                AssignDeptDetails(borCustomPOSButton);
                // A zero row count from the update means no button has this ID yet, so the record
                // is inserted and takes the ID the insert returns; a button whose ID matches no
                // row therefore updates 0 rows and is inserted.
                if (GlobalRMS.DbRms.DO.CommandCustomPosButton.UpdateCustomPosButton(tran, hs) == 0)
                {
                    borCustomPOSButton.ID = GlobalRMS.DbRms.DO.CommandCustomPosButton.InsertCustomPosButton(tran, hs);
                }

                tran.Commit();
                cn.Close();
                GlobalRMS.DbRms.DO.CommandCustomPosButton.SelectCustomPOSButton(cn, borCustomPOSButton.ID);
                result = true;
            }
            catch (Exception ex)
            {
                // tran stays null if BeginTransaction threw, and then there is nothing to roll
                // back; the error is reported and Save returns false.
                if (tran != null)
                    tran.Rollback();
                cn.Close();
                GlobalRMS.HandleError(ex.Message);
            }

            return result;
        }



        private void AssignDeptDetails(borCustomPOSButton borCustomPOSButton)
        {

            hs = new System.Collections.Hashtable();
            hs.Add("ID", borCustomPOSButton.ID);
            hs.Add("Caption", borCustomPOSButton.Caption);
            hs.Add("Number", borCustomPOSButton.Number);
            hs.Add("Style", borCustomPOSButton.Style);
            hs.Add("Command", borCustomPOSButton.Command);
            hs.Add("Description", borCustomPOSButton.Description);
            hs.Add("MaskColor", borCustomPOSButton.MaskColor);
            hs.Add("UseMask", borCustomPOSButton.UseMask);
            hs.Add("Picture", borCustomPOSButton.Picture);


        }



        /// <summary>
        /// Removes the button row inside a transaction and returns true once committed; on any
        /// failure it rolls back and returns false without reporting the error.
        /// </summary>
        public bool Delete(int ID)
        {

            bool result = false;
            SqlTransaction tran = null;
            SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cn.Open();
            try
            {
                tran = cn.BeginTransaction();
                GlobalRMS.DbRms.DO.CommandCustomPosButton.DeleteCustomPosButton(tran, ID);
                tran.Commit();
                cn.Close();
                result = true;
            }
            catch (Exception)
            {
                if (tran != null)
                {
                    tran.Rollback();
                }
            }

            return result;

        }

        public override void Clear()
        {
            _co = null;
        }

        public override System.Data.DataSet GetSchema()
        {
            return null;
        }
    }
}
