using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Payment device profile list: browse device profiles and open their card, or pick one in
    /// lookup mode.
    /// </summary>
    public class frmPaymentDeviceProfileList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID, PROFILEID and
        /// PROCESSORTYPE.
        /// </summary>
        private const string SQL_QUERY =
            " A.ID, A.PROFILEID, A.PROCESSORTYPE, A.GATEWAYCONTROL" +
            " FROM PSEFTDEVICEPROFILE A ";

        private frmPaymentDeviceProfile _formCard;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set before Initialize: with a value, only the profiles of that processor are listed.
        /// </summary>
        public EftProcessorType? ProcessorType { get; set; }

        public frmPaymentDeviceProfileList()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            Text = AppResource.LBL_PAYMENT_DEVICE;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.PROFILEID";
            _listView.FilterColumn = "PROFILEID";
            if (ProcessorType.HasValue)
            {
                rrFilterConditions filters = new rrFilterConditions();
                rrTableColumn column = new rrTableColumn("A.PROCESSORTYPE", "PROCESSORTYPE", rrTableColumnType.Integer);
                filters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.Equal, (int)ProcessorType.Value));
                _listView.SystFilters = filters;
            }
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Add and delete are offered only outside lookup mode.
            if (!lookup)
            {
                _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                _toolBar.Tools["RecDel"].SharedProps.Visible = true;
            }
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = true;
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "PROFILEID":
                        column.Header.Caption = AppResource.PAYMENTDEVICE;
                        break;
                    // ID and any other column stay in the row but are not shown.
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["PROFILEID"]);
            lookup.Name = Convert.ToString(drv["PROCESSORTYPE"]);
        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        protected override bool AddRow()
        {
            InitCardForm();
            if (_formCard.OpenRecord(CardFormAction.Add, 0))
                return _formCard.ShowDialog(this) == DialogResult.OK;
            return false;
        }

        protected override bool EditRow(DataRow dr)
        {
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            // Lookup mode opens the profile read-only.
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, id))
                return _formCard.ShowDialog(this) == DialogResult.OK;
            return false;
        }

        /// <summary>
        /// The card makes a copy when it is opened for Add with the ID of an existing profile.
        /// </summary>
        protected override bool CopyRow(DataRow dr)
        {
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            if (_formCard.OpenRecord(CardFormAction.Add, id))
                return _formCard.ShowDialog(this) == DialogResult.OK;
            return false;
        }

        /// <summary>
        /// Deletes through the business object; a profile that no longer loads is not deleted.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int id = (int)dr[_listView.Table.Key];
            PaymentDeviceProfile bo = new PaymentDeviceProfile();
            if (bo.Load(id))
                return bo.Delete(id);
            return false;
        }

        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = new frmPaymentDeviceProfile();
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 377);
            this.Name = "frmPaymentDeviceProfileList";
            this.Text = "Payment Device Profiles";
            this.ResumeLayout(false);
        }
    }
}
