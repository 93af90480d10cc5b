/*
 * A selection form that lists serial records and hands the chosen ones back to the caller.
 * InitForm binds the list view to a query over the serial table, which returns the id and three
 * serial number columns. Callers narrow the rows by item id, and optionally by status, through
 * ChangesForFilter. LayOutGrid shows only the three serial columns. When a choice is made,
 * RowToObject fills the lookup from every selected row: their ids go into Code and their formatted
 * serial text into Name.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// List screen for selecting item serial numbers.
    /// </summary>
    internal class frmRMSSerialList : frmBaseList
    {
        #region Private Constants
        /// <summary>
        /// Column order matters. RowToObject reads cell 0 as the id and GetSerialString reads cells
        /// 1 to 3 by position, so reordering columns here changes what they read. The SerialNumber1
        /// alias matches a key in LayOutGrid.
        /// </summary>
        private const string SQL_QUERY = "A.id,A.SerialNumber as SerialNumber1,A.SerialNumber2,A.SerialNumber3 from serial  A";
        #endregion

        #region Private Fields
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public frmRMSSerialList()
        {
            InitializeComponent();
            Text = MELDADEX.APP.Resources.AppResource.FRM_SERIAL_NUMBER_SELECTION;
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        protected override void InitForm()
        {
            rrQuery objQuery = new rrQuery(SQL_QUERY);
            _listView.Query = objQuery;
            _listView.FilterColumn = "ItemID";
        }

        public void ChangesForFilter(int intItemID)
        {
            rrFilterConditions filters = new rrFilterConditions();
            rrTableColumn bitItemID = new rrTableColumn("itemid", "itemid", rrTableColumnType.Number);
            filters.Add(new rrFilterCondition(bitItemID, rrFilterComparisionOperator.Equals, intItemID));
            // Assigning SystFilters replaces any earlier conditions, so the item filter alone is
            // now active, even after a call to the two-argument overload.
            _listView.SystFilters = filters;
        }
        /// <summary>
        /// Filters the serial numbers by item id and status.
        /// </summary>
        /// <param name="intItemID"></param>
        /// <param name="intStatus"></param>
        public void ChangesForFilter(int intItemID, int intStatus)
        {
            rrFilterConditions filters = new rrFilterConditions();
            rrTableColumn bitItemID = new rrTableColumn("itemid", "itemid", rrTableColumnType.Number);
            filters.Add(new rrFilterCondition(bitItemID, rrFilterComparisionOperator.Equals, intItemID));
            rrTableColumn bitOnHand = new rrTableColumn("Status", "Status", rrTableColumnType.Number);
            filters.Add(new rrFilterCondition(bitOnHand, rrFilterComparisionOperator.Equals, intStatus));
            // Both conditions go in one collection, so rows must match the item id and the status.
            _listView.SystFilters = filters;
        }
        protected override void LayOutGrid(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Replaces the SortMulti header click action that InitializeComponent sets on the same
            // grid.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (UltraGridColumn columnn in e.Layout.Bands[0].Columns)
            {
                switch (columnn.Key)
                {
                    case "SerialNumber1":
                        {
                            break;
                        }
                    case "SerialNumber2":
                        {
                            break;
                        }
                    case "SerialNumber3":
                        {
                            break;
                        }
                    // Every column except the three serial columns is hidden, including id, and
                    // kept out of the column chooser so users cannot show it again.
                    default:
                        {
                            columnn.Hidden = true;
                            columnn.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                            break;
                        }
                }
            }
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// Builds the serial number text shown for a selected row.
        /// </summary>
        /// <param name="objRow"></param>
        /// <returns></returns>
        private string GetSerialString(UltraGridRow objRow)
        {
            // Only non-empty serials are added, each on its own line. For example, cells "A1", ""
            // and "C3" give " \r\n SN1: A1 \r\n SN3: C3 \r\n". When SN1 is empty, the text does
            // not start with the leading line break.
            string strSerialString = string.Empty;
            if (objRow.Cells[1].Value.ToString().Length > 0)
            {
                strSerialString = " \r\n SN1: " + objRow.Cells[1].Value.ToString() + " \r\n";
            }
            if (objRow.Cells[2].Value.ToString().Length > 0)
            {
                strSerialString = strSerialString + " SN2: " + objRow.Cells[2].Value.ToString() + " \r\n";
            }
            if (objRow.Cells[3].Value.ToString().Length > 0)
            {
                strSerialString = strSerialString + " SN3: " + objRow.Cells[3].Value.ToString() + " \r\n";
            }
            return strSerialString;
        }
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            string strIds = @"";
            string strNumbers = @"";
            if (GetGrid().Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow objrow in GetGrid().Selected.Rows)
                {
                    // A comma is added only once an id is already present, so there is no leading
                    // separator. Selected ids 5 and 9 give "5,9".
                    if (strIds.Trim().Length > 0)
                    {
                        strIds = strIds + @",";
                        strNumbers = strNumbers + @",";
                    }
                    strIds = strIds + objrow.Cells[0].Value.ToString();
                    strNumbers = strNumbers + GetSerialString(objrow);
                }
            }
            // ID comes from the row the base class passes in, not from the selection. With several
            // rows selected, ID holds one id while Code holds all of them.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = strIds;
            lookup.Name = strNumbers;
        }
        #endregion

        #region Designer
        /// <summary>
        /// SelectTypeRow is set to Extended here, which allows the multi-row selection that
        /// RowToObject collects.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(517, 238);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 340);
            this.ultraSB.Size = new System.Drawing.Size(517, 20);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(0, 308);
            this.pnlCommand.Size = new System.Drawing.Size(517, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(0, 296);
            this.pnlEditCard.Size = new System.Drawing.Size(517, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Location = new System.Drawing.Point(0, 28);
            this.pnlSearch.Size = new System.Drawing.Size(517, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.FilterCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Combo;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(517, 238);
            // 
            // frmRMSSerialList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 360);
            this.Name = "frmRMSSerialList";
            this.Text = "Serail Number Selection";
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
