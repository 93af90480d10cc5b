/*
 * Picks one dimension from ICW_Dimension in a drop-down list, with 0 meaning none. The list is
 * filled once, either in OnLoad or on the first SetDetails. Until then, DimensionID only stores
 * the value and applies it after the fill.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Picks one matrix dimension of a mask profile: a caption and the dimensions of the
    /// ICW_Dimension table by title (none is 0). DimensionID is the chosen dimension.
    /// </summary>
    public class ctlDimensionLookup : UserControl
    {
        private Infragistics.Win.Misc.UltraLabel lblCaption;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDimension;
        private int _dimensionID;
        /// <summary>
        /// Set once Fill has read the table; afterwards the combo, not _dimensionID, is the source
        /// of the value.
        /// </summary>
        private bool _filled;

        public ctlDimensionLookup()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>The chosen dimension's ID (0: none).</summary>
        [DefaultValue(0)]
        public int DimensionID
        {
            get
            {
                // A null or DBNull combo value counts as 0.
                if (_filled)
                    _dimensionID = cmbDimension.Value == null || cmbDimension.Value == DBNull.Value ? 0 : Convert.ToInt32(cmbDimension.Value);
                return _dimensionID;
            }
            set
            {
                _dimensionID = value;
                if (_filled) cmbDimension.Value = value;
            }
        }

        /// <summary>Shows the dimension dimensionID; name is shown when the dimension is not in the table.</summary>
        public void SetDetails(int dimensionID, string name)
        {
            // An ID not in the table, such as 7, gets an item (7, name) added so it stays
            // selected; 0 or an ID still unmatched falls back to none.
            Fill();
            cmbDimension.Value = dimensionID;
            if (cmbDimension.SelectedIndex < 0 && dimensionID != 0)
            {
                cmbDimension.Items.Add(dimensionID, name ?? string.Empty);
                cmbDimension.Value = dimensionID;
            }
            if (cmbDimension.SelectedIndex < 0) cmbDimension.Value = 0;
            // Stores the value the combo actually shows.
            _dimensionID = DimensionID;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer the database is not queried.
            if (!DesignMode && !_filled)
            {
                Fill();
                cmbDimension.Value = _dimensionID;
            }
        }

        /// <summary>
        /// "None" always comes first with ID 0, followed by the rows sorted by Title.
        /// </summary>
        private void Fill()
        {
            if (_filled) return;
            cmbDimension.Items.Clear();
            cmbDimension.Items.Add(0, AppResource.LBL_NONE);
            using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("SELECT ID, Title FROM ICW_Dimension ORDER BY Title", cn))
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                        cmbDimension.Items.Add(Convert.ToInt32(rd["ID"]), Convert.ToString(rd["Title"]));
                }
            }
            _filled = true;
        }

        private void InitializeComponent()
        {
            this.lblCaption = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDimension = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.SuspendLayout();
            // lblCaption
            this.lblCaption.Location = new Point(3, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(90, 16);
            // cmbDimension
            this.cmbDimension.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbDimension.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbDimension.Location = new Point(96, 3);
            this.cmbDimension.Name = "cmbDimension";
            this.cmbDimension.Size = new Size(244, 21);
            this.cmbDimension.TabIndex = 0;
            // ctlDimensionLookup
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.cmbDimension);
            this.MinimumSize = new Size(237, 30);
            this.Name = "ctlDimensionLookup";
            this.Size = new Size(346, 30);
            this.ResumeLayout(false);
        }
    }
}
