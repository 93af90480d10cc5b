/*
 * Builds and saves a store's accounting rows, each with a numeric position, a caption and credit
 * and debit accounts. FillEmptyAccountingTable writes batch totals, departments, charges, taxes,
 * sales, surcharges, commissions, deposits and tenders in one transaction. A running counter iPos
 * carries from each section to the next, so the rows come out in a fixed order. Load and InitRec
 * swap in a new borAssignGLAccount, whose DataSet holds the rows read back. Save writes edited
 * accounts back by row ID inside the caller's transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using static GlobalRMS.DbRms;              


namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// GetSchema returns null, so the base constructor leaves Storage null for this class and only
    /// _co carries data.
    /// </summary>
    public class AssignGLAccount : boBase
    {
        /// <summary>
        /// Replaced rather than edited: InitRec, Load and the current setter each put in a
        /// different object, and Clear sets it to null.
        /// </summary>
        private borAssignGLAccount _co = null;

        public AssignGLAccount()
        {
        }

        public borAssignGLAccount current
        {
            get { return _co; }
            set { _co = value; }
        }

        /// <summary>
        /// Starts from an instance whose DataSet has no tables yet, and returns true.
        /// </summary>
        public bool InitRec()
        {
            _co = new borAssignGLAccount();
            return true;
        }

        /// <summary>
        /// Returns true whenever it completes; failures caught inside borAssignGLAccount.Load are
        /// reported there and are not passed back.
        /// </summary>
        public bool Load()
        {
            this.Clear();
            _co = new borAssignGLAccount();
            _co.Load();
            // The setter writes _co, so the outer loader is swapped for its inner _Current that
            // holds the selected DataSet; if BeginTransaction failed before _Current was created,
            // _co ends up null.
            this.current = _co._Current;
            return true;
        }

        /// <summary>
        /// The base Clear would empty Storage, which is null here, so this override only drops the
        /// held object.
        /// </summary>
        public override void Clear()
        {
            _co = null;
        }

        /// <summary>
        /// Each row is first updated at its position and inserted only when the update returns
        /// zero, so a repeated run reuses existing rows instead of adding new ones. An exception
        /// anywhere rolls back the whole run and is reported through HandleError, and the method
        /// then returns normally.
        /// </summary>
        public void FillEmptyAccountingTable()
        {
            int itemID = 0;
            string iKey = "";
            string caption = "";
            string field = "";
            // A value that Convert.ToInt32 rejects throws here, outside the try, so it is neither
            // rolled back nor reported; the number is stamped on every inserted row.
            int storeid = Convert.ToInt32(Session.Store.StoreID);

            using (SqlConnection conn = new SqlConnection(Session.ConnectionString))
            {
                SqlTransaction tran = null;
                // The shared sort position: each section continues from where the previous one
                // stopped, so changing one section's row count shifts every later position.
                int iPos = 0;
                // Opening sits outside the try, so a failed connection propagates to the caller
                // instead of reaching HandleError.
                conn.Open();

                try
                {
                    tran = conn.BeginTransaction();
                    
                    // Batch

                    for (int i = 2; i < 5; i++)
                    {
                        iKey = "Batch";
                        itemID = 0;
                        if (i == 2)
                        {
                            caption = "Store Account: Paid To";
                            field = "PaidToAccount";
                        }
                        else if (i == 3)
                        {
                            caption = "'Store Account: Paid On";
                            field = "PaidOnAccount";
                        }
                        else if (i == 4)
                        {
                            caption = "'COGS: Total";
                            field = "CostOfGoods";
                        }

                        // i runs from 2 to 4 and doubles as the position, so these three totals
                        // take positions 2, 3 and 4 and the department rows start at 5.
                        iPos = i;

                        // The batch update is not given the caption, so an existing row keeps its
                        // stored caption; the caption is written only on insert.
                        if (DO.commandAssignGLAccount.UpdateAccounting_Batch(tran, iKey, field, itemID, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_Batch(tran, iKey, field, itemID, caption, iPos, storeid);
                        
                    }


                    // Department -- COGS

                    DO.commandAssignGLAccount.DeleteDepartmentFromAccounting(tran);

                    // Read once and reused for the COGS, Sales and Commission department sections,
                    // all inside this transaction.
                    DataTable dtDepartment = DO.commandAssignGLAccount.SelectDepartment(tran);

                    for (int i = 0; i <= dtDepartment.Rows.Count; i++)
                    {
                        if (i == dtDepartment.Rows.Count)
                        {
                            caption = "COGS: Dept. <none>";
                            itemID = 0;
                        }
                        else
                        {
                            caption = "COGS: Dept. " + dtDepartment.Rows[i]["Name"];
                            itemID = Convert.ToInt32(dtDepartment.Rows[i]["ID"]);
                        }

                        field = "Cost";
                        // Computed from i rather than incremented, so after this loop iPos equals
                        // 5 plus the department count.
                        iPos = 5 + i;

                        // Unlike the batch update, the department update also receives the
                        // caption.
                        if (DO.commandAssignGLAccount.UpdateAccounting_Department(tran, field, itemID, caption, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_Department(tran, field, itemID, caption, iPos, storeid);
                    }


                    //Charges


                    DO.commandAssignGLAccount.DeleteChargesFromAccounting(tran);

                    iPos++;

                    DataTable dtCharges = DO.commandAssignGLAccount.SelectCharges(tran);

                    for (int i = 0; i < dtCharges.Rows.Count; i++)
                    {
                        caption = "Charge: " + dtCharges.Rows[i]["Description"];
                        itemID = Convert.ToInt32(dtCharges.Rows[i]["ID"]);
                        field = "Charges";
                        iPos = iPos + i;

                        // Charges use one combined call with the key "Charge" instead of the
                        // update-then-insert pair used in the other sections.
                        DO.commandAssignGLAccount.UpdateOrInsertAccounting(tran, "Charge", field, itemID, caption, iPos, storeid);
                    }

                    //Tax


                    iKey = "Batch";
                    // The tax total is a batch row with item 0, placed after the charges and
                    // before the per-tax rows.
                    field = "Tax";
                    itemID = 0;
                    caption = "Tax Collected: Total";
                    iPos++;

                    if (DO.commandAssignGLAccount.UpdateAccounting_Batch(tran, iKey, field, itemID, iPos) == 0)
                        DO.commandAssignGLAccount.InsertAccounting_Batch(tran, iKey, field, itemID, caption, iPos, storeid);


                    DO.commandAssignGLAccount.DeleteTaxFromAccounting(tran);

                    DataTable dtTax = DO.commandAssignGLAccount.SelectTax(tran);

                    for (int i = 0; i < dtTax.Rows.Count; i++)
                    {
                        itemID = Convert.ToInt32(dtTax.Rows[i]["ID"]);
                        caption = "Tax Collected: " + dtTax.Rows[i]["Description"];
                       
                        // Each tax takes the next position; its ID and Description come from the
                        // tax table.
                        iPos++;
                        if (DO.commandAssignGLAccount.UpdateAccounting_TaxTotals(tran, itemID, caption, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_TaxTotals(tran, itemID, caption, iPos, storeid);
                    }

                    
                    // Sales

                    for (int i = 0; i < 5; i++)
                    {
                        iKey = "Batch";

                        if (i == 0)
                        {
                            field = "Dropped";
                            caption = "Tender Dropped";
                        }
                        else if (i == 1)
                        {
                            field = "PaidOut";
                            caption = "Tender Paid Out";
                        }
                        else if (i == 2)
                        {
                            field = "Vouchers";
                            caption = "Vouchers";
                        }
                        else if (i == 3)
                        {
                            field = "Sales";
                            caption = "Sales: Total";
                        }
                        else if (i == 4)
                        {
                            field = "SalesPlusTax";
                            caption = "Sales: Total + Tax";
                        }

                        iPos++;

                        // Item 0 is passed literally here, so the itemID left over from the tax
                        // loop does not carry into these five totals.
                        if (DO.commandAssignGLAccount.UpdateAccounting_Batch(tran, iKey, field, 0, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_Batch(tran, iKey, field, 0, caption, iPos, storeid);
                        

                    }

                    

                    // Same catch-all pattern as the COGS loop with the field Sales, but positions
                    // continue by increment after the sales totals; the last pass writes item 0.
                    for (int i = 0; i <= dtDepartment.Rows.Count; i++)
                    {
                        if (i == dtDepartment.Rows.Count)
                        {
                            caption = "Sales: Dept. <none>";
                            itemID = 0;
                        }
                        else
                        {
                            caption = "Sales: Dept. " + dtDepartment.Rows[i]["Name"];
                            itemID = Convert.ToInt32(dtDepartment.Rows[i]["ID"]);
                        }

                        field = "Sales";
                        iPos++;

                        if (DO.commandAssignGLAccount.UpdateAccounting_Department(tran, field, itemID, caption, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_Department(tran, field, itemID, caption, iPos, storeid);
                    }


                    // Others

                    for (int i = 0; i < 7; i++)
                    {

                        iKey = "Batch";

                        if (i == 0)
                        {
                            field = "Shipping";
                            caption = "Shipping Charge: Total";
                        }
                        else if (i == 1)
                        {
                            field = "DebitSurcharge";
                            caption = "Surcharges: Debit";
                            itemID = 0;
                        }
                        else if (i == 2)
                        {
                            field = "CashBackSurcharge";
                            caption = "Surcharges: Cash Back";
                            itemID = 0;
                        }
                        else if (i == 3)
                        {
                            field = "TenderRoundingError";
                            caption = "Tender Rounding Error: Total";
                            itemID = 0;
                        }
                        else if (i == 4)
                        {
                            field = "LayawayClosed";
                            caption = "Layaway: Closed";
                            itemID = 0;
                        }
                        else if (i == 5)
                        {
                            field = "LayawayPaid";
                            caption = "Layaway: Paid";
                            itemID = 0;
                        }
                        else if (i == 6)
                        {
                            field = "Commission";
                            caption = "Commission: Total";
                            itemID = -1;
                        }

                        iPos++;

                        if (DO.commandAssignGLAccount.UpdateAccounting_Batch(tran, iKey, field, itemID, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_Batch(tran, iKey, field, itemID, caption, iPos, storeid);
                    }

                    // Commission per department with the same catch-all pattern; its final pass
                    // leaves itemID at 0.
                    for (int i = 0; i <= dtDepartment.Rows.Count; i++)
                    {
                        if (i == dtDepartment.Rows.Count)
                        {
                            caption = "Commission: Dept. <none>";
                            itemID = 0;
                        }
                        else
                        {
                            caption = "Commission: Dept. " + dtDepartment.Rows[i]["Name"];
                            itemID = Convert.ToInt32(dtDepartment.Rows[i]["ID"]);
                        }

                        iPos++;
                        field = "Commission";

                        if (DO.commandAssignGLAccount.UpdateAccounting_Department(tran, field, itemID, caption, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_Department(tran, field, itemID, caption, iPos, storeid);
                        
                    }

                    for (int i = 0; i < 2; i++)
                    {

                        iKey = "Batch";

                        if (i == 0)
                        {
                            field = "CustomerDepositMade";
                            caption = "Customer Deposit: Made";
                        }
                        else if (i == 1)
                        {
                            field = "CustomerDepositRedeemed";
                            caption = "Customer Deposit: Redeemed";
                        }


                        iPos++;

                        if (DO.commandAssignGLAccount.UpdateAccounting_Batch(tran, iKey, field, itemID, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_Batch(tran, iKey, field, itemID, caption, iPos, storeid);
                        
                    }

                    DO.commandAssignGLAccount.DeleteTenderFromAccounting(tran);

                    

                    // Tender Open


                    DataTable dtTenderOpen = DO.commandAssignGLAccount.SelectTenderOpen(tran);

                    for (int i = 0; i < dtTenderOpen.Rows.Count; i++)
                    {
                        itemID = Convert.ToInt32(dtTenderOpen.Rows[i]["ID"]);
                        caption = "Tender Opening Amounts: " + dtTenderOpen.Rows[i]["Description"];

                        iPos++;

                        // The opening-amount update is not given the caption, so existing rows
                        // keep theirs; the caption is set only on insert.
                        if (DO.commandAssignGLAccount.UpdateAccounting_TenderOpen(tran, itemID, iPos) == 0)
                            DO.commandAssignGLAccount.InsertAccounting_TenderOpen(tran, itemID, caption, iPos, storeid);

                    }
                    
                    DataTable dtTender = DO.commandAssignGLAccount.SelectTender(tran);

                    //Tender Close

                    for (int j = 0; j < 5; j++)
                    {

                        if (j == 0)
                        {
                            field = "Close";
                            caption = "Tender Closing Amounts: ";
                        }
                        else if (j == 1)
                        {
                            field = "Collected";
                            caption = "Tender Received: ";
                        }
                        else if (j == 2)
                        {
                            field = "OverShort";
                            caption = "Tender Over/Short: ";
                        }
                        else if (j == 3)
                        {
                            field = "Over";
                            caption = "Tender Over: ";
                        }
                        else
                        {
                            field = "Short";
                            caption = "Tender Short: ";
                        }

                        // The outer loop picks the field and the inner loop walks every tender.
                        // With 2 tenders, the ten rows run Close, Close, Collected, Collected and
                        // so on, and iPos advances by 5 times the tender count.
                        for (int i = 0; i < dtTender.Rows.Count; i++)
                        {
                            iPos++;
                            itemID = Convert.ToInt32(dtTender.Rows[i]["ID"]);
                            // The caption for each tender is built in a new string, so the section
                            // prefix in caption stays intact for the next tender.
                            string iCaption = caption + dtTender.Rows[i]["Description"];
                            if (DO.commandAssignGLAccount.UpdateAccounting_Tender(tran, field, itemID, iCaption, iPos) == 0)
                                DO.commandAssignGLAccount.InsertAccounting_Tender(tran, field, itemID, iCaption, iPos, storeid);
                            
                        }
                    }

                    // Tax rounding is the last row, one position after the final tender row; its
                    // update and insert take only the position.
                    iPos++;
                    if (DO.commandAssignGLAccount.UpdateAccounting_TaxRounding(tran, iPos) == 0)
                        DO.commandAssignGLAccount.InsertAccounting_TaxRounding(tran, iPos, storeid);
                    

                    // Nothing is stored until every section has succeeded; an exception before
                    // this line discards all rows of the run.
                    tran.Commit();
                
                }
                catch (Exception ex)
                {
                    // tran is null when BeginTransaction itself failed, so no rollback is
                    // attempted. The error is then reported and not rethrown.
                    if (tran != null) tran.Rollback();
                    conn.Close();
                    GlobalRMS.HandleError(ex.Message);
                }
            }

        }

        /// <summary>
        /// Writes the credit and debit account of every row in the first table back by its ID,
        /// inside the caller's transaction; the caller commits or rolls back. The return value is
        /// false when a row fails, and the error is also reported through HandleError.
        /// </summary>
        public bool Save(SqlTransaction tran, DataSet dsGLAccount)
        {

            // Becomes true only after every row is written; rows updated before a failure stay in
            // the caller's transaction.
            bool retval = false;

            try
            {
                // Only the first table is read; an empty table writes nothing and still returns
                // true.
                foreach (DataRow dr in dsGLAccount.Tables[0].Rows)
                {
                    int iPos = Convert.ToInt32(dr["ID"]);
                    string sCreditAccount = Convert.ToString(dr["CreditAccount"]);
                    // Convert.ToString turns a DBNull account into an empty string, while a DBNull
                    // ID makes Convert.ToInt32 throw and ends the loop.
                    string sDebitAccount = Convert.ToString(dr["DebitAccount"]);

                    DO.commandAssignGLAccount.UpdateAccounting(tran, iPos, sCreditAccount, sDebitAccount);
                }
                retval = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return retval;
        }

        /// <summary>
        /// Returning null means the base constructor stores no DataSet for this class.
        /// </summary>
        public override DataSet GetSchema()
        {
            return null;
        }
    }
}
