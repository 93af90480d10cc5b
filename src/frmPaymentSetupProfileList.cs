using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A list of one kind of payment profile (device, functionality): browse the profiles and open
    /// their card, or pick one in lookup mode.
    /// </summary>
    public abstract class frmPaymentSetupProfileList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID, PROFILEID and
        /// PROCESSORTYPE.
        /// </summary>
        private readonly string _query;
        private readonly string _profileCaption;

        private frmBaseCard _formCard;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set before Initialize: with a value, only the profiles of that processor are listed.
        /// </summary>
        public EftProcessorType? ProcessorType { get; set; }

        /// <param name="name">The form's name (FormName, the stored layout, follows it).</param>
        /// <param name="profileCaption">The caption of the profile column.</param>
        protected frmPaymentSetupProfileList(string name, string text, string profileCaption, string query)
        {
            _query = query;
            _profileCaption = profileCaption;
            InitializeComponent();
            Name = name;
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            Text = text;
        }

        /// <summary>The profile's card.</summary>
        protected abstract frmBaseCard NewCard();

        /// <summary>Deletes the profile through its business object; false when it no longer loads.</summary>
        protected abstract bool DeleteProfile(int id);

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(_query);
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
                        column.Header.Caption = _profileCaption;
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

        protected override bool DelRow(DataRow dr)
        {
            return DeleteProfile((int)dr[_listView.Table.Key]);
        }

        private void InitCardForm()
        {
            if (_formCard == null)
            {
                _formCard = NewCard();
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
            this.ResumeLayout(false);
        }
    }
}
