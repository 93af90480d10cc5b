/*
 * Dialog that asks for a span of days and then reads the batches closed in it. The constructor
 * presets the span, and OK checks that it does not run backwards before closing with
 * DialogResult.OK. The caller then calls getRangeBatches, which reads the two pickers as they
 * stand and queries through a connection it opens and closes itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Picks the closed batches to post by the date they were closed: getRangeBatches gives the
    /// batches closed from the first day to the last (whole days), in the shape of the posting
    /// list (Select, Status, BatchNumber, OpeningTime, ClosingTime, StoreID, StoreName, Register).
    /// </summary>
    public class frmBatchRange : Form
    {
        /// <summary>
        /// Kept from the constructor and used only by getRangeBatches, which opens a new connection
        /// on each call.
        /// </summary>
        private readonly string _connectionString;

        private Infragistics.Win.Misc.UltraLabel lblFrom;
        private Infragistics.Win.Misc.UltraLabel lblTo;
        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        public frmBatchRange(string connectionString)
        {
            InitializeComponent();
            _connectionString = connectionString;
            this.Text = AppResource.LBL_DATES;
            cmdOK.Text = AppResource.CMD_OK;
            cmdCancel.Text = AppResource.CMD_CANCEL;
            // Both ends are whole days, so the default span covers eight days, today included.
            dtFrom.Value = DateTime.Today.AddDays(-7);
            dtTo.Value = DateTime.Today;
        }

        /// <summary>The closed batches of the chosen days with their posting state.</summary>
        public DataSet getRangeBatches()
        {
            DateTime from = dtFrom.Value.Date;
            // The end is midnight after the last day and is compared with <, so the whole last day
            // counts: with day D as the last day the bound is D+1 at 00:00, and a batch closed at
            // 23:59 on D is included.
            DateTime to = dtTo.Value.Date.AddDays(1);
            // Select starts at 0 on every row, and a null Posted counts as not posted. The left
            // joins keep batches with no matching store or register, giving an empty StoreName or
            // a null Register.
            const string sql =
                "SELECT CAST(0 AS int) AS [Select], " +
                "CASE WHEN ISNULL(B.Posted, 0) = 0 THEN N'Not Posted' ELSE N'Posted' END AS Status, " +
                "B.BatchNumber, B.OpeningTime, B.ClosingTime, B.StoreID, ISNULL(S.Name, N'') AS StoreName, R.Number AS Register " +
                "FROM Batch B LEFT JOIN Store S ON S.ID = B.StoreID LEFT JOIN Register R ON R.ID = B.RegisterID " +
                "WHERE B.ClosingTime IS NOT NULL AND B.ClosingTime >= @From AND B.ClosingTime < @To " +
                "ORDER BY B.StoreID, B.BatchNumber";
            DataSet ds = new DataSet();
            using (SqlConnection cn = new SqlConnection(_connectionString))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.Parameters.Add(new SqlParameter("@From", from));
                    cmd.Parameters.Add(new SqlParameter("@To", to));
                    new SqlDataAdapter(cmd).Fill(ds, "Batch");
                }
            }
            return ds;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so the same day at both ends is allowed and gives one
            // day.
            if (dtTo.Value.Date < dtFrom.Value.Date)
            {
                MessageBox.Show(this, AppResource.VAL_DATETIME, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtTo.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblFrom = new Infragistics.Win.Misc.UltraLabel();
            this.lblTo = new Infragistics.Win.Misc.UltraLabel();
            this.dtFrom = new DateTimePicker();
            this.dtTo = new DateTimePicker();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // lblFrom
            this.lblFrom.Location = new Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(60, 16);
            this.lblFrom.Text = "From:";
            // dtFrom
            this.dtFrom.Format = DateTimePickerFormat.Short;
            this.dtFrom.Location = new Point(80, 12);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new Size(130, 21);
            this.dtFrom.TabIndex = 0;
            // lblTo
            this.lblTo.Location = new Point(12, 44);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(60, 16);
            this.lblTo.Text = "To:";
            // dtTo
            this.dtTo.Format = DateTimePickerFormat.Short;
            this.dtTo.Location = new Point(80, 41);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new Size(130, 21);
            this.dtTo.TabIndex = 1;
            // cmdOK
            this.cmdOK.Location = new Point(44, 76);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 24);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // cmdCancel
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(130, 76);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 24);
            this.cmdCancel.TabIndex = 3;
            // frmBatchRange
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(224, 112);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchRange";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
