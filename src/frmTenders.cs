/*
 * Shows a read-only summary of one receipt tender, selected by journal ID. The constructor builds
 * the controls, fills the value labels from the first row of the query result, and then swaps the
 * designer captions for localized resource strings. The values are read by column position, not by
 * column name.
 */
using System.Data;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmTenders : Form
    {
        #region Constructors
        /// <summary>
        /// InitializeComponent must run first, because ReadTenderInfo writes into the labels it
        /// creates.
        /// </summary>
        public frmTenders(int JournalID)
        {
            InitializeComponent();
            ReadTenderInfo(JournalID);
            this.Text = AppResource.LBL_TENDER_ENTRY;
            AssignLabel();
            
        }
        #endregion

        /// <summary>
        /// Appends a colon to each caption label; the two buttons get their resource text
        /// unchanged.
        /// </summary>
        private void AssignLabel()
        {
            ultraGroupBox1.Text = AppResource.LBL_TENDER_INFO;

            lblTransaction.Text = AppResource.ITEMMOVE_LBL_TRANS + ":";
            ultraLabel1.Text = AppResource.LBL_GENERAL_DESCRIPTION + ":";
            ultraLabel2.Text = AppResource.COL_AMOUNT + ":";
            ultraLabel3.Text = AppResource.COL_CAP_ACC_NO + ":";
            ultraLabel4.Text = AppResource.LBL_APPROVAL_CODE + ":";
            ultraLabel5.Text = AppResource.LBL_BANK_NUMBER + ":";
            ultraLabel6.Text = AppResource.LBL_TRANSIT_NUMBER + ":";
            ultraLabel7.Text = AppResource.LBL_SERIAL_NUMBER + ":";
            ultraLabel9.Text = AppResource.LBL_ACC_HOLDER + ":";
            ultraLabel10.Text = AppResource.COL_LICENSE + ":";
            ultraLabel11.Text = AppResource.COL_STATE + ":";
            ultraLabel8.Text = AppResource.LBL_BIRTHDATE + ":";
            btnTenderPrint.Text = AppResource.ATN_Print;
            btnTenderOk.Text = AppResource.CMD_OK;
        }

        #region Read Tender Information

        private void ReadTenderInfo(int JournalID)
        {
            // The connection is passed to the query here without being opened, and it is disposed
            // when the block ends.
            using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                DataSet Temp = new DataSet();
                Temp = GlobalRMS.DbRms.DO.CommandCustomer.SelectReceiptTender(conn, JournalID);
                // Each value comes by ordinal from row 0 of table 0, so an empty result throws
                // here and the exception leaves the constructor.
                lblTran.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(6).ToString();
                lblDesc.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(9).ToString();
                lblAmt.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(12).ToString();
                lblBankNum.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(17).ToString();
                lblSerialNum.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(18).ToString();
                lblAccHolder.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(13).ToString();
                lblState.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(19).ToString();
                lblLic.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(20).ToString();
                lblBirthdate.Text = Temp.Tables[0].Rows[0].ItemArray.GetValue(21).ToString();
            }
        }
        #endregion
    }
}
