/*
 * Lookup list of item messages built on frmBaseList. InitForm hands the base list its query and
 * the column used for sorting and filtering. LayoutForm leaves only the filter tools, LayOutGrid
 * shows Title and Message, and RowToObject turns the chosen row into the lookup result.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Item message lookup. There is no item message card, so the list only selects.
    /// </summary>
    public class frmCrItemMessageList : frmBaseList
    {
        /// <summary>
        /// Column list and FROM clause, without SELECT. RowToObject reads ID and Title.
        /// </summary>
        private const string SQL_QUERY = " A.ID, A.Title, A.Message FROM ItemMessage A ";

        private System.ComponentModel.IContainer components = null;

        public frmCrItemMessageList()
        {
            InitializeComponent();

            // Name is set by InitializeComponent, so FormName must follow it.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        protected override void InitForm()
        {
            _listView.Query = new rrQuery(SQL_QUERY);
            // Sorting and the quick filter both work on the title.
            _listView.SortColumn = "A.Title";
            _listView.FilterColumn = "A.Title";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);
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
            // Clicking a header asks for an external sort on one column at a time instead of
            // sorting the rows already in the grid.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    // Title keeps its default caption.
                    case "Title":
                        break;
                    case "Message":
                        column.Header.Caption = AppResource.COL_MESSAGE;
                        break;
                    // Every other column, ID among them, is hidden and left out of the column
                    // chooser, so it cannot be shown again.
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
            // The title serves as both code and name, there being no separate code column.
            lookup.Code = Convert.ToString(drv["Title"]);
            lookup.Name = Convert.ToString(drv["Title"]);
            // The whole row is passed on so the caller can also read Message.
            lookup.ObjectType = drv;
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
            this.Name = "frmCrItemMessageList";
            this.Text = "Item Messages";
            this.ResumeLayout(false);
        }
    }
}
