using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// POS task pad list: browse task pads and open their card, or pick one in lookup mode.
    /// </summary>
    public class frmPOSTaskPadList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID and TaskpadName.
        /// </summary>
        private const string SQL_QUERY = " A.ID, A.TaskpadName, A.Layout FROM Taskpad A ";

        private frmPOSTaskPadCard _formCard;

        private System.ComponentModel.IContainer components = null;

        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.Hardware.POSTASKPAD; }
        }

        /// <summary>
        /// Set before Initialize: SQL text appended to the list's fixed filter, such as
        /// "or A.ID = 2" to offer the built-in classic POS pad as well.
        /// </summary>
        public string filterID { get; set; }

        public frmPOSTaskPadList()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            Text = AppResource.LBL_TASKPAD;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.TaskpadName";
            _listView.FilterColumn = "A.TaskpadName";
            // Pads 1 and 2 are built in (the card refuses to edit them), so they are left out
            // unless the caller's filter brings one back.
            _listView.Query.Filters = "A.ID > 2 " + filterID;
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
                    case "TaskpadName":
                        column.Header.Caption = AppResource.LBL_TASKPAD_NAME;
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
            lookup.Code = Convert.ToString(drv["TaskpadName"]);
            lookup.Name = Convert.ToString(drv["TaskpadName"]);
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
            // Lookup mode opens the task pad read-only.
            if (_formCard.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, id))
                return _formCard.ShowDialog(this) == DialogResult.OK;
            return false;
        }

        /// <summary>
        /// The card makes a copy when it is opened for Add with the ID of an existing task pad.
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
        /// Deletes through the business object; a task pad that no longer loads is not deleted.
        /// </summary>
        protected override bool DelRow(DataRow dr)
        {
            int id = (int)dr[_listView.Table.Key];
            POSTaskPad bo = new POSTaskPad();
            if (bo.Load(id))
                return bo.Delete(id);
            return false;
        }

        /// <summary>
        /// A fresh card each time: the card lets go of its task pad (BO) when it closes
        /// (frmPOSTaskPadCard.FormUnloaded), so a closed card cannot open another record.
        /// </summary>
        private void InitCardForm()
        {
            if (_formCard != null)
                _formCard.Dispose();
            _formCard = new frmPOSTaskPadCard();
            _formCard.RecordOwner = this;
            _formCard.Navigator = this;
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
            this.Name = "frmPOSTaskPadList";
            this.Text = "POS Task Pads";
            this.ResumeLayout(false);
        }
    }
}
