/*
 * A list form for rows of the Tax table, built on frmBaseList. InitForm gives the base list a
 * column query sorted by Code and filtered on A.ID. LayOutGrid then captions a few columns and
 * hides the rest, and FormatGrid sets four column widths as fractions of the grid width. Add,
 * edit, copy and delete all go through one frmSalesTax card held in _formCard. The card is created
 * on first use, reused by later row actions, and disposed when the form unloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Sales tax list
    /// </summary>
    public class frmSalesTaxList : MELDADEX.RMSPOP.Forms.Base.frmBaseList
    {
        /// <summary>
        /// The card form shared by all row actions. InitCardForm creates it, and FormUnloaded sets
        /// it back to null so the next action builds a fresh one.
        /// </summary>
        private frmSalesTax _formCard;

        /// <summary>
        /// The text starts at the column list, with no SELECT keyword. It aliases Tax as A, the
        /// alias that InitForm passes as Related and uses in the filter column.
        /// </summary>
        private const string SQL_QUERY =
            " A.Code,A.Description,A.FixedAmount,A.HQID,A.ID,A.Percentage,A.UsePartialDollar,A.ItemMaximum" +
            "    ,A.IncludePreviousTax,A.Bracket00,A.Bracket01,A.Bracket02,A.Bracket03,A.Bracket04,A.Bracket05" +
            "    ,A.Bracket06,A.Bracket07,A.Bracket08,A.Bracket09,A.Bracket10,A.ItemMinimum" +
            "    ,A.ApplyOverMinimum,A.Bracket11,A.Bracket12,A.Bracket13,A.Bracket14,A.Bracket15,A.Bracket16" +
            "    ,A.Bracket17,A.Bracket18,A.Bracket19,A.Bracket20,A.Bracket21,A.Bracket22,A.Bracket23,A.Bracket24" +
            "    ,A.Bracket25,A.Bracket26,A.Bracket27,A.Bracket28,A.Bracket29,A.Bracket30,A.BracketValue01" +
            "    ,A.BracketValue02,A.BracketValue03,A.BracketValue04,A.BracketValue05,A.BracketValue06,A.BracketValue07" +
            "    ,A.BracketValue08,A.BracketValue09,A.BracketValue10,A.BracketValue11,A.BracketValue12" +
            "    ,A.BracketValue13,A.BracketValue14,A.BracketValue15,A.BracketValue16,A.BracketValue17" +
            "    ,A.BracketValue18,A.BracketValue19,A.BracketValue20,A.BracketValue21,A.BracketValue22" +
            "    ,A.BracketValue23,A.BracketValue24,A.BracketValue25,A.BracketValue26,A.BracketValue27" +
            "    ,A.BracketValue28,A.BracketValue29,A.BracketValue30" +
            "    FROM Tax A ";

        /// <summary>
        /// Gives the base list the manager-rights key for merchandise sales-tax setup.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.Financial.MERCH_SALES_TAXES; }
        }

        private System.ComponentModel.IContainer components = null;

        public frmSalesTaxList()
        {
            InitializeComponent();

            // Name is set inside InitializeComponent, so this must run after it. For example, an
            // assembly named Shop gives "Shop.frmSalesTaxList".
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
        }

        protected override void InitForm()
        {
            rrQuery query = new rrQuery(SQL_QUERY);

            _listView.Query = query;
            // The default sort is Code and the filter works on the A-aliased ID, both taken from
            // SQL_QUERY.
            query.Related = "A";
            _listView.SortColumn = "Code";
            _listView.FilterColumn = "A.ID";
        }

        protected override void LayoutForm(bool lookup)
        {
            base.LayoutForm(lookup);

            // In lookup mode the Add and Delete buttons are left as the base set them. Edit, the
            // filter buttons and Copy are shown in either mode.
            if (!lookup)
            {
                _toolBar.Tools["RecAdd"].SharedProps.Visible = true;
                _toolBar.Tools["RecDel"].SharedProps.Visible = true;
            }
            _toolBar.Tools["RecEdit"].SharedProps.Visible = true;

            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Tools["RecCopy"].SharedProps.Visible = true;
        }

        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // Replaces the SortMulti header action set in InitializeComponent with external
            // multi-column sorting.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // Only the keys listed below stay visible. Every other column, including ID, HQID and
            // all Bracket and BracketValue columns, falls to the default case and is hidden and
            // kept out of the column chooser.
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

                    case "FixedAmount":
                        column.Header.Caption = AppResource.COL_FIXEDAMOUNT;
                        column.Format = FormHelper.GetCurrencyFormat(0);
                        column.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;

                    // Percentage gets an input mask but keeps its default header caption.
                    case "Percentage":
                        column.MaskInput = FormHelper.GetWindowSetting_PercentMask(false);
                        column.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;

                    case "UsePartialDollar":
                        column.Header.Caption = AppResource.COL_USE_PARTIAL;
                        break;

                    case "ItemMaximum":
                        column.Header.Caption = AppResource.COL_ITEM_MAX;
                        column.Format = FormHelper.GetCurrencyFormat(0);
                        column.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;

                    case "IncludePreviousTax":
                        column.Header.Caption = AppResource.COL_INCLUDE_PREVIOUS_TAX;
                        break;

                    case "ItemMinimum":
                        column.Header.Caption = AppResource.COL_ITEM_MIN;
                        column.Format = FormHelper.GetCurrencyFormat(0);
                        column.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                        break;

                    case "ApplyOverMinimum":
                        column.Header.Caption = AppResource.COL_APPLY_OVER_MIN;
                        break;

                    default:
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }

            // FormatGrid runs after the auto-resize, so the four widths it sets are the ones that
            // remain.
            GridAutoResize(e.Layout);
            this.FormatGrid();

            // Form
            this.Text = AppResource.FRM_SALES_TAX_LIST;
        }

        private void FormatGrid()
        {
            // The fractions 0.3, 0.4, 0.2 and 0.1 add up to the full grid width. For example, a
            // 600-pixel grid gives widths of 180, 240, 120 and 60.
            this._listGrid.DisplayLayout.Bands[0].Columns["Code"].Width = Convert.ToInt32(this._listGrid.Width * 0.3);
            this._listGrid.DisplayLayout.Bands[0].Columns["Description"].Width = Convert.ToInt32(this._listGrid.Width * 0.4);
            this._listGrid.DisplayLayout.Bands[0].Columns["Percentage"].Width = Convert.ToInt32(this._listGrid.Width * 0.2);
            this._listGrid.DisplayLayout.Bands[0].Columns["UsePartialDollar"].Width = Convert.ToInt32(this._listGrid.Width * 0.1);

        }

        protected override void FormUnloaded()
        {
            base.FormUnloaded();
            // The base unload runs first, then the card is disposed and cleared.
            if (_formCard != null)
            {
                _formCard.Dispose();
                _formCard = null;
            }
        }

        #region Cookie Cutter Code

        protected override bool AddRow()
        {
            InitCardForm();
            // The card opens with record id 0 for a new record. The method returns true only when
            // OpenRecord succeeds and the dialog closes with OK.
            if (_formCard.OpenRecord(CardFormAction.Add, 0))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
            return false;
        }

        protected override bool EditRow(DataRow dr)
        {
            // The key column name comes from the list view's table, and its value is cast to int.
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            // In lookup mode the record opens as View instead of Edit.
            if (_formCard.OpenRecord((CardFormAction)(_lookupMode ? (int)CardFormAction.View : (int)CardFormAction.Edit), id))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
            return false;
        }

        protected override bool CopyRow(DataRow dr)
        {
            int id = (int)dr[_listView.Table.Key];
            InitCardForm();
            // Both branches yield Copy, so the action is the same in lookup mode and normal mode.
            if (_formCard.OpenRecord((CardFormAction)(_lookupMode ? (int)CardFormAction.Copy : (int)CardFormAction.Copy), id))
                if (_formCard.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
            return false;
        }

        protected override bool DelRow(DataRow dr)
        {
            int ID = (int)dr[_listView.Table.Key];
            InitCardForm();
            // No dialog is shown here. The record is loaded through the card's CBO, and the method
            // returns false if loading fails; otherwise it returns the result of Delete.
            if (_formCard.CBO.Load(ID))
            {
                return _formCard.CBO.Delete(ID);
            }
            else
                return false;
        }

        private void InitCardForm()
        {
            // The card is built only once. Its RecordOwner and Navigator point back to this list.
            if (_formCard == null)
            {
                _formCard = new MELDADEX.RMSPOP.Forms.frmSalesTax();
                _formCard.RecordOwner = this;
                _formCard.Navigator = this;
            }

        }
        #endregion

        /// <summary>
        /// Wired to the Load event in InitializeComponent. Its body is empty, so loading rests on
        /// the base form.
        /// </summary>
        private void frmSalesTaxList_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sizes the panels, grid and status bar inherited from the base list and sets the grid's
        /// look and behaviour. Layout is suspended before these changes and resumed at the end, and
        /// the grid and status bar are wrapped in BeginInit and EndInit.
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Size = new System.Drawing.Size(585, 136);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(4, 325);
            this.pnlCommand.Size = new System.Drawing.Size(585, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new System.Drawing.Point(4, 313);
            this.pnlEditCard.Size = new System.Drawing.Size(585, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new System.Drawing.Size(585, 30);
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
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new System.Drawing.Size(585, 136);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new System.Drawing.Point(0, 357);
            this.ultraSB.Size = new System.Drawing.Size(593, 20);
            // 
            // frmSalesTaxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 377);
            this.Name = "frmSalesTaxList";
            this.Text = "Sales Tax List";
            this.Load += new System.EventHandler(this.frmSalesTaxList_Load);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
