/*
 * A lookup of ReasonCode rows that selects only and never edits. The constructor can fix one
 * ReasonCodeType, and InitForm turns that type into a system filter on A.Type. LayOutGrid shows
 * Code and Description only. RowToObject hands back the ID, the code and the description of the
 * chosen row.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Reason code lookup, optionally limited to one reason code type given to the constructor.
    /// Reason codes have no card, so the list only selects.
    /// </summary>
    public class frmReasonCodeList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID, Code and Description.
        /// </summary>
        private const string SQL_QUERY = " A.ID, A.Code, A.Description, A.Type FROM ReasonCode A ";

        /// <summary>
        /// Set once in the constructor and read by InitForm.
        /// </summary>
        private readonly ReasonCodeType? _reasonCodeType;

        private System.ComponentModel.IContainer components = null;

        /// <param name="reasonCodeType">Only reason codes of this type are listed; null lists all.</param>
        public frmReasonCodeList(ReasonCodeType? reasonCodeType)
        {
            _reasonCodeType = reasonCodeType;
            // No caption is set after this, so the designer's "Reason Codes" text is the window
            // title.
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            _listView.SortColumn = "A.Code";
            // Both sorting and quick filtering work on the code, which is also the first visible
            // column.
            _listView.FilterColumn = "A.Code";
            // With a null type no filter is set here, and every reason code is listed.
            if (_reasonCodeType.HasValue)
            {
                rrFilterConditions filters = new rrFilterConditions();
                rrTableColumn column = new rrTableColumn("A.Type", "Type", rrTableColumnType.Integer);
                // The enum is cast to its integer value. A type whose value is 3 lists only rows
                // with A.Type = 3.
                filters.Add(new rrFilterCondition(column, rrFilterComparisionOperator.Equal, (int)_reasonCodeType.Value));
                _listView.SystFilters = filters;
            }
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
            // Only the filter tools are shown, matching the select-only list.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            // No card to open: the data tools stay hidden.
            _toolBar.Tools["RecAdd"].SharedProps.Visible = false;
            _toolBar.Tools["RecEdit"].SharedProps.Visible = false;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = false;
            _toolBar.Tools["RecDel"].SharedProps.Visible = false;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // ID and Type go to the default branch and are hidden and left out of the column
            // chooser, so a type filter is never visible as a column.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Code":
                        column.Header.Caption = AppResource.FRM_SELECT_CODE;
                        break;
                    case "Description":
                        column.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                        break;
                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// ObjectType is not filled here, unlike the serial lookups, so callers receive ID, Code
        /// and Description only.
        /// </summary>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Code"]);
            lookup.Name = Convert.ToString(drv["Description"]);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so only the base dispose does work.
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
            this.Name = "frmReasonCodeList";
            this.Text = "Reason Codes";
            this.ResumeLayout(false);
        }
    }
}
