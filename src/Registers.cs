/*
 * Loads, creates, numbers, saves and deletes point-of-sale register records through the shared RMS
 * database session. A borRegisters object held in current is the working record: InitRec creates a
 * new one with the default task pad, and Load reads one by ID. Save copies a borRegisters into two
 * hashtables, one for the register row and one for its extension row, and writes both inside a
 * single SQL transaction, inserting a row when its update changes none. getNextNumber and Delete
 * open their own connections and transactions, and failures are rolled back rather than rethrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Core;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Registers
    /// </summary>
    public class Registers : boBase
    {
        /// <summary>
        /// Column values for the register row, rebuilt by AssignRegistersDetails on every Save.
        /// </summary>
        private Hashtable hsregisters;
        /// <summary>
        /// Column values for the extension row, rebuilt by AssignRH_RegistersExDetails after the
        /// register row is written.
        /// </summary>
        private Hashtable hsRegisterExt;
        /// <summary>
        /// Working record exposed through current; null after Clear.
        /// </summary>
        private borRegisters _co = null;

        /// <summary>
        /// Contructor
        /// </summary>
        public Registers()
        {
        }

        /// <summary>
        /// This gets the current borRegisters object
        /// </summary>
        public borRegisters current
        {
            get { return _co; }
            set { _co = value; }
        }

        /// <summary>
        /// New register
        /// </summary>
        /// <returns>Success</returns>
        public bool InitRec()
        {
            _co = new borRegisters();
            _co.SelectDefaultPOSTaskPad();
            return true;
        }

        /// <summary>
        /// Load registers.
        /// </summary>
        /// <returns>Success</returns>
        public bool Load(int ID)
        {
            // Clear releases the previous record. The new object is assigned to _co before
            // borRegisters.Load runs, so current points at it even if that load throws.
            this.Clear();

            this._co = new borRegisters();
            _co.Load(ID);
            this.current = _co;
            return true;
        }
        /// <summary>
        /// Clears all modified data.
        /// </summary>
        public override void Clear()
        {
            // Only the working record is released; the two hashtables keep their last contents
            // until the next Save rebuilds them.
            _co = null;
        }

        /// <summary>
        /// Returns the highest stored register number plus one, read inside its own transaction; a
        /// highest number of 7 gives 8. If the read throws, the error goes to GlobalRMS.HandleError
        /// while maxNumber is still 0, so the method returns 1 instead of failing.
        /// </summary>
        public int getNextNumber()
        {
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction trans = null;

                conn.Open();
                int maxNumber = 0;
                try
                {
                    // Recupera o maior número já gerado
                    trans = conn.BeginTransaction();
                    maxNumber = GlobalRMS.DbRms.DO.CommandRegisters.GetLastNumber(trans);
                    trans.Commit();
                    conn.Close();
                }
                catch (Exception ex)
                {
                    // trans is null when BeginTransaction itself failed, so there is nothing to
                    // roll back.
                    if (trans != null)
                        trans.Rollback();
                    conn.Close();
                    GlobalRMS.HandleError(ex.Message);
                }
                return (maxNumber + 1);
            }
        }

        /// <summary>
        /// Save registers.
        /// </summary>
        /// <returns>Operation Successful</returns>
        public bool Save(borRegisters borRegisters)
        {
            bool result = false;
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                SqlTransaction trans = null;
                conn.Open();
                try
                {
                    trans = conn.BeginTransaction();
                    // The hashtable is rebuilt from scratch on every save; Hashtable.Add throws on
                    // a repeated key, so reusing the previous table would fail on the second save.
                    AssignRegistersDetails(borRegisters);
                    #region Save RegisterKM
                    // UpdateRegister returns the number of rows changed. A result of 0 means no
                    // row matched, so the register is inserted and the returned ID is written back
                    // to the record for the extension row below.
                    if (GlobalRMS.DbRms.DO.CommandRegisters.UpdateRegister(trans, hsregisters) == 0)
                        borRegisters.ID = GlobalRMS.DbRms.DO.CommandRegisters.InsertRegister(trans, hsregisters);
                    #endregion

                    #region Save RegisterEx
                    // The register hashtable also gets a TERMINALID entry holding the ID, which
                    // the insert above may have just assigned.
                    hsregisters["TERMINALID"] = borRegisters.ID;
                    // Built only after the register write so that RegisterID carries the ID
                    // produced by an insert; building it earlier would store the ID from before
                    // the save.
                    AssignRH_RegistersExDetails(borRegisters);

                    // Same update-then-insert pattern for the extension row, inside the same
                    // transaction, so a failure before the commit undoes both rows.
                    if (GlobalRMS.DbRms.DO.CommandPOSProfile.UpdateRegisterExt(trans, hsRegisterExt) == 0)
                        GlobalRMS.DbRms.DO.CommandPOSProfile.InsertRegisterExt(trans, hsRegisterExt);                    
                    #endregion
                    trans.Commit();
                    conn.Close();
                    // result becomes true only once this call returns without throwing.
                    GlobalRMS.DbRms.DO.CommandRegisters.SelectRegister(conn, borRegisters.ID);
                    result = true;
                }
                catch (Exception ex)
                {
                    // Errors are reported through GlobalRMS.HandleError rather than rethrown, so
                    // callers see only a false result.
                    if (trans != null)
                        trans.Rollback();
                    conn.Close();
                    GlobalRMS.HandleError(ex.Message);
                }
                return result;
            }
        }

        private void AssignRH_RegistersExDetails(borRegisters borRegisters)
        {
            hsRegisterExt = new Hashtable();

            #region RH_POSProfileExt
            hsRegisterExt.Add("ID", borRegisters.RegisterExtID);
            hsRegisterExt.Add("POSProfileID", borRegisters.POSProfileID);
            hsRegisterExt.Add("RegisterID", borRegisters.ID);
            hsRegisterExt.Add("ExtendedData", borRegisters.ExtendedData);
            #endregion
        }

        private void AssignRegistersDetails(borRegisters borRegisters)
        {
            hsregisters = new Hashtable();
            #region AssignRegistersDetails
            // One entry per register column; each key appears once because Add rejects duplicates.
            hsregisters.Add("ID", borRegisters.ID);
            hsregisters.Add("Number", borRegisters.Number);
            hsregisters.Add("Description", borRegisters.Description);
            hsregisters.Add("DefaultPriceLevel", borRegisters.DefaultPriceLevel);
            hsregisters.Add("POSTaskpad", borRegisters.POSTaskpad);
            hsregisters.Add("DefaultServiceID", borRegisters.DefaultServiceID);

            hsregisters.Add("Receipt2ID", borRegisters.Receipt2ID);
            hsregisters.Add("Receipt1ID", borRegisters.Receipt1ID);

            hsregisters.Add("Printer1Type", borRegisters.Printer1Type);
            hsregisters.Add("Printer2Type", borRegisters.Printer2Type);
            hsregisters.Add("Printer1Name", borRegisters.Printer1Name);
            hsregisters.Add("Printer2Name", borRegisters.Printer2Name);
            hsregisters.Add("Printer1Options", borRegisters.Printer1Options);
            hsregisters.Add("Printer2Options", borRegisters.Printer2Options);
            hsregisters.Add("Printer1GiftOptions", borRegisters.Printer1GiftOptions);
            hsregisters.Add("Printer2GiftOptions", borRegisters.Printer2GiftOptions);

            hsregisters.Add("MSREnabled", borRegisters.MSREnabled);
            hsregisters.Add("MSRName", borRegisters.MSRName);
            hsregisters.Add("MICREnabled", borRegisters.MICREnabled);
            hsregisters.Add("MICRName", borRegisters.MICRName);
            hsregisters.Add("MICRTimeout", borRegisters.MICRTimeout);
            hsregisters.Add("SignatureCaptureEnabled", borRegisters.SignatureCaptureEnabled);
            hsregisters.Add("SignatureCaptureName", borRegisters.SignatureCaptureName);
            hsregisters.Add("SignatureCaptureFormName", borRegisters.SignatureCaptureFormName);
            hsregisters.Add("RealTimeSigCap", borRegisters.RealTimeSigCap);

            hsregisters.Add("CashDrawer1Enabled", borRegisters.CashDrawer1Enabled);
            hsregisters.Add("CashDrawer1Name", borRegisters.CashDrawer1Name);
            hsregisters.Add("CashDrawer1WaitForClose", borRegisters.CashDrawer1WaitForClose);
            hsregisters.Add("CashDrawer1OpenTimeout", borRegisters.CashDrawer1OpenTimeout);
            hsregisters.Add("CashDrawer2Enabled", borRegisters.CashDrawer2Enabled);
            hsregisters.Add("CashDrawer2Name", borRegisters.CashDrawer2Name);
            hsregisters.Add("CashDrawer2WaitForClose", borRegisters.CashDrawer2WaitForClose);
            hsregisters.Add("CashDrawer2OpenTimeout", borRegisters.CashDrawer2OpenTimeout);

            hsregisters.Add("PoleDisplayEnabled", borRegisters.PoleDisplayEnabled);
            hsregisters.Add("PoleDisplayName", borRegisters.PoleDisplayName);
            hsregisters.Add("PoleDisplayMessageID", borRegisters.PoleDisplayMessageID);
            hsregisters.Add("NetDisplayEnabled", borRegisters.NetDisplayEnabled);
            hsregisters.Add("ChannelID", borRegisters.ChannelID);

            hsregisters.Add("TouchScreenEnabled", borRegisters.TouchScreenEnabled);
            hsregisters.Add("KeyboardID", borRegisters.KeyboardID);
            hsregisters.Add("ScaleEnabled", borRegisters.ScaleEnabled);
            hsregisters.Add("ScaleName", borRegisters.ScaleName);
            hsregisters.Add("ScaleTimeout", borRegisters.ScaleTimeout);
            hsregisters.Add("ScannerEnabled", borRegisters.ScannerEnabled);
            hsregisters.Add("ScannerName", borRegisters.ScannerName);

            hsregisters.Add("PINPadEnabled", borRegisters.PINPadEnabled);
            hsregisters.Add("PINPadName", borRegisters.PINPadName);
            hsregisters.Add("TransactionHost", borRegisters.TransactionHost);
            #endregion
        }
        /// <summary>
        /// Delete registers.
        /// </summary>
        /// <returns>Success</returns>
        public bool Delete(int RegisterID)
        {
            bool result = false;
            SqlTransaction trans = null;
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                conn.Open();
                try
                {
                    trans = conn.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandRegisters.DeleteRegister(trans, RegisterID);
                    GlobalRMS.DbRms.DO.CommandRegisters.DeleteRegisterExt(trans, RegisterID);
                    trans.Commit();
                    conn.Close();
                    result = true;
                }
                catch (Exception)
                {
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Get schema for information.
        /// </summary>
        /// <returns>Schema Table</returns>
        public override DataSet GetSchema()
        {
            // No schema is provided; callers receive null.
            return null;
        }

    }
}
