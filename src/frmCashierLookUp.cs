/*
 * Shows the cashier records as a grid that the user can pick from, with the add and delete toolbar
 * buttons turned on. The query in SQL_QUERY returns ID, Name, Number, Status and Telephone from
 * the CASHIER table. The overrides of frmBaseList share those column names. InitForm hands the
 * query to the list view. LayOutGrid captions or hides the columns by name, and RowToObject reads
 * ID, Number and Name from the chosen row into the lookup result. Renaming a column alias in the
 * query therefore needs the same change in both methods.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Cashier lookup
    /// This lookup supports Delete functionality        
    /// </summary>
    public class frmCashierLookUp : frmBaseList
    {
        #region Private variable

        /// <summary>
        /// SQL STRING.
        /// Commonly used for Look up constructor
        /// </summary>
        private const string SQL_QUERY = "A.ID,A.Name,A.Number " +
                                         "," +
                                         "CASE WHEN A.Inactive = 0 THEN 'Active' WHEN A.Inactive = 1 THEN 'InActive' END " +
                                         " as Status, A.Telephone " +
                    "FROM " + "CASHIER" + " A";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion Private variable

        #region Explicit constructor

        /// <summary>
        /// Constructor to load resources.
        /// </summary>        
        public frmCashierLookUp()
        {
            InitializeComponent();
            // InitializeComponent sets Text to the literal "Cashier", so this line must come after
            // it for the resource title to win.
            Text = AppResource.EMP_CASHIERS;
        }

        #endregion Explicit constructor

        #region Overidden method

        /// <summary>
        /// Clan up the resources.
        /// </summary>
        /// <param name="disposing">Flag indicating managed resources are to be released.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose(), not from the finalizer path,
            // and only if the designer ever created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Overidden Method.Called to layout forms based on their base form type
        /// </summary>
        /// <param name="lookup">
        /// If true,Tabs and relevant controls are removed,if false control setting 
        /// are visible based on user rights
        /// </param>
        protected override void LayoutForm(bool lookup)
        {
            // The base layout runs first, so the visibility settings below override whatever it
            // chose for these tools.
            base.LayoutForm(lookup);
            //Set the controls visible and works on add and delete.
            _toolBar.Tools["FltAdd"].SharedProps.Visible = true;
            // Makes the delete tool visible, which gives this lookup its delete feature. The
            // ribbon group below is hidden in the same step.
            _toolBar.Tools["FltDel"].SharedProps.Visible = true;
            _toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
        }

        /// <summary>
        /// Initializes the Filter and control variables and sets the window type
        /// </summary>
        protected override void InitForm()
        {
            // The query reads every row of CASHIER. In the Status column, Inactive 0 gives
            // 'Active', 1 gives 'InActive', and any other value or NULL gives NULL.
            rrQuery qry = new rrQuery(SQL_QUERY);
            _listView.Query = qry;
            _listView.SortColumn = "Name";
            _listView.FilterColumn = "Name";
            _listView.DatabaseIndex = "IX_ID";
            // The row cap is read from the session under the "SalesRep" table name, not "CASHIER".
            // WithLimit then switches that cap on.
            _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("SalesRep");
            _listView.WithLimit = true;
        }

        /// <summary>
        /// Overidden Method.Called to layout forms based on their base form type
        /// </summary>        
        protected override void LayOutGrid(InitializeLayoutEventArgs e)
        {
            // This replaces the SortMulti header action set in InitializeComponent. With
            // ExternalSortMulti, the grid shows the sort indicators but does not reorder the rows
            // itself.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            foreach (UltraGridColumn listGridCol in e.Layout.Bands[0].Columns)
            {
                switch (listGridCol.Key)
                {
                    case "ID":
                        listGridCol.Hidden = true;
                        break;

                    case "Name":
                        listGridCol.Header.Caption = AppResource.FRM_SELECT_NAME;
                        listGridCol.Width = 280;
                        // Setting MinWidth and MaxWidth equal to Width pins the column, so the
                        // user cannot drag Name away from 280 pixels. The same pattern fixes
                        // Number at 150, Status at 80 and Telephone at 100.
                        listGridCol.MinWidth = listGridCol.Width;
                        listGridCol.MaxWidth = listGridCol.Width;

                        // A disabled cell cannot be entered or edited, so the row acts only as a
                        // pick target.
                        listGridCol.CellActivation = Activation.Disabled;
                        break;

                    case "Number":
                        listGridCol.Header.Caption = AppResource.SALESREP_COLUMN_NUMBER;
                        listGridCol.Width = 150;
                        listGridCol.MinWidth = listGridCol.Width;
                        listGridCol.MaxWidth = listGridCol.Width;

                        listGridCol.CellActivation = Activation.Disabled;
                        break;

                    case "Status":
                        listGridCol.Header.Caption = AppResource.LBL_STATUS;
                        listGridCol.Width = 80;
                        listGridCol.MinWidth = listGridCol.Width;
                        listGridCol.MaxWidth = listGridCol.Width;

                        listGridCol.CellActivation = Activation.Disabled;
                        break;

                    case "Telephone":
                        listGridCol.Header.Caption = AppResource.SALESREP_COLUMN_TELEPHONE;
                        listGridCol.Width = 100;
                        listGridCol.MinWidth = listGridCol.Width;
                        listGridCol.MaxWidth = listGridCol.Width;

                        listGridCol.CellActivation = Activation.Disabled;
                        break;

                    // Any column not named above is hidden. A new column added to SQL_QUERY stays
                    // invisible until it gets its own case.
                    default:
                        listGridCol.Hidden = true;
                        break;
                }
            }
            // Runs after all the column widths are fixed, so the resize works on the final widths.
            GridAutoResize(e.Layout);
        }

        /// <summary>
        /// Map Row to a LiikUpable object and return it as a lookupable object
        /// </summary>
        /// <param name="lookup">The object to be updated</param>
        /// <param name="drv">RowView are in the object is built</param>
        protected override void RowToObject(ILookupable lookup, DataRowView drv)
        {
            // Convert.ToInt32 throws on a DBNull ID. Convert.ToString turns a DBNull Number or
            // Name into an empty string. Status and Telephone are not copied into the lookup.
            lookup.ID = Convert.ToInt32(drv["ID"]);
            lookup.Code = Convert.ToString(drv["Number"]);
            lookup.Name = Convert.ToString(drv["Name"]);
        }
        #endregion Overidden method

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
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
            ((ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((ISupportInitialize)(this.ultraSB)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new Point(8, 180);
            this.pnlGrid.Size = new Size(643, 213);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new Point(8, 405);
            this.pnlCommand.Size = new Size(643, 32);
            // 
            // pnlEditCard
            // 
            this.pnlEditCard.Location = new Point(8, 393);
            this.pnlEditCard.Size = new Size(643, 12);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Size = new Size(643, 30);
            // 
            // ultraGrid
            // 
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = SystemColors.Window;
            appearance2.ForeColor = SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = SystemColors.Highlight;
            appearance3.ForeColor = SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.CopyWithHeaders;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance4.BackColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = Color.Silver;
            appearance5.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Cell;
            this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Combo;
            this.ultraGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearance6.BackColor = SystemColors.Control;
            appearance6.BackColor2 = SystemColors.ControlDark;
            appearance6.BackGradientAlignment = GradientAlignment.Element;
            appearance6.BackGradientStyle = GradientStyle.Horizontal;
            appearance6.BorderColor = SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = SystemColors.Window;
            appearance8.BorderColor = Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance9.BackColor = SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.ultraGrid.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Size = new Size(643, 213);
            // 
            // ultraSB
            // 
            this.ultraSB.Location = new Point(0, 437);
            this.ultraSB.Size = new Size(659, 20);
            // 
            // frmCashierLookUp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(659, 457);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmCashierLookUp";
            this.Text = "Cashier";
            this.pnlGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraGrid)).EndInit();
            ((ISupportInitialize)(this.ultraSB)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
