/*
 * Shows a list of categories, each with the code of its department, in a grid on the shared
 * list-form base. InitForm gives the base list view a query joining Category to Department, sorted
 * by Code. LayOutGrid then shows only the Code, Department and Name columns. RowToObject copies
 * one chosen row into a lookup object. ChangesForFilter lets a caller either limit the list to one
 * department with a fixed system filter or lift that limit.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmCategoryList : frmBaseList
    {
        #region Constants

        /// <summary>
        /// Department.code is aliased as Department so LayOutGrid can keep that column by key, and
        /// ID is selected so RowToObject can read it even though the grid hides it.
        /// </summary>
        private const string SQL_QUERY =
            "A.ID, A.Code AS Code, Department.code AS Department, A.Name" +
            " FROM Category A INNER JOIN Department " +
            "ON A.DepartmentID = Department.ID";

        #endregion

        #region Instance Variables

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        public frmCategoryList()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Functions

        #endregion

        #region Internal Functions

        #endregion

        #region Overridden Functions

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance b = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance c = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance d = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance e = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance f = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance g = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance i = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance j = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(4, 177);
            this.pnlGrid.Size = new System.Drawing.Size(642, 109);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 330);
            this.ultraSB.Size = new System.Drawing.Size(650, 20);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(4, 298);
            this.pnlCommand.Size = new System.Drawing.Size(642, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(4, 286);
            this.pnlEditCard.Size = new System.Drawing.Size(642, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(642, 30);
            // 
            // ultraGrid
            // 
            a.BackColor = System.Drawing.SystemColors.Window;
            a.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = a;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            b.BackColor = System.Drawing.SystemColors.Window;
            b.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = b;
            c.BackColor = System.Drawing.SystemColors.Highlight;
            c.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = c;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            d.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = d;
            e.BorderColor = System.Drawing.Color.Silver;
            e.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = e;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            f.BackColor = System.Drawing.SystemColors.Control;
            f.BackColor2 = System.Drawing.SystemColors.ControlDark;
            f.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            f.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            f.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = f;
            g.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = g;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            i.BackColor = System.Drawing.SystemColors.Window;
            i.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = i;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            j.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = j;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(642, 109);
            // 
            // frmCategoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(650, 350);
            this.MinimumSize = new System.Drawing.Size(340, 300);
            this.Name = "frmCategoryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Categories";
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            // Both filter tools start visible; ChangesForFilter hides them again when a department
            // is given.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
        }

        protected override void InitForm()
        {

            rrQuery oQuery = new rrQuery(SQL_QUERY);
            oQuery.Related = "Department";
            _listView.Query = oQuery;
            _listView.SortColumn = "Code";
            _listView.FilterColumn = "DepartmentID";
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // Set the header click action for this grid
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;

            //Configure the layout for Auto-Resize //
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // Hide all columns that are not "description columns"
            foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
            {
                // Any key not listed, ID included, is hidden and dropped from the column chooser,
                // so users cannot show it again.
                switch (col.Key)
                {
                    case "Code":
                    case "Department":
                    case "Name":
                        break;
                    default:
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }

            GridAutoResize(e.Layout);
        }

        protected override void RowToObject(ILookupable lookup, System.Data.DataRowView drv)
        {
            // Convert.ToInt32 throws on a DBNull ID, while Convert.ToString turns a DBNull Code or
            // Name into an empty string.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Code"]);
            lookup.Name = Convert.ToString(drv["Name"]);
        }

        #endregion

        #region Event Handlers

        public void ChangesForFilter(int intDeptId)
        {
            // if we're viewed from the departments, changes for filter
            if (intDeptId == 0)
            {
                _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
                _toolBar.Tools["FltDel"].SharedProps.Visible = true;
                _toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Visible = true;
                _listView.SystFilters = new rrFilterConditions();

            }
            else
            {
                // For example, ChangesForFilter(5) hides the filter UI and sets one condition,
                // DepartmentID = 5, which the user cannot edit or remove.
                _toolBar.Tools["FltAdd"].SharedProps.Visible = false;
                _toolBar.Tools["FltDel"].SharedProps.Visible = false;
                _toolBar.Ribbon.Tabs["HOME"].Groups["FILTER"].Visible = false;

                //add filter
                rrFilterConditions oFilters = new rrFilterConditions();
                rrTableColumn oCol = new rrTableColumn(
                    "DepartmentID", "DepartmentID", rrTableColumnType.Number);
                oFilters.Add(new rrFilterCondition(oCol,
                    rrFilterComparisionOperator.Equal, intDeptId));
                _listView.SystFilters = oFilters;
            }
        }

        #endregion
    }
}
