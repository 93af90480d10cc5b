/*
 * Shows the items built for one lot matrix in an editable grid and saves them. The constructor
 * takes the borLotMatrixNAssembly, puts its lookup code and description in two read-only boxes,
 * and keeps it for the rest of the form's life. InitRecord calls InitRecordControl, which attaches
 * the layout handler and binds the assembly's Items list to the grid. Grid events then check
 * numeric input and sale date order, fill drop-down lists from borMatrix queries, and narrow the
 * category list to the chosen department. The save1 toolbar key commits the pending cell edit and
 * passes the same Items list to Item.Save.
 */
using Infragistics.Win.UltraWinMaskedEdit;

namespace MELDADEX.RMSPOP.Forms
{
    #region NameSpace Refrences

    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using MELDADEX.RMSPOP.Forms.Base;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using System.Collections.Generic;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using MELDADEX.APP.BO.Reports;
    using Infragistics.Win.UltraWinTree;
    using System.ComponentModel;
    using Order = MELDADEX.RMS.BO.Order;
    using SelneRia.POS.Core.Shared;
    using MELDADEX.APP.BO;
    using MELDADEX.RMS.BO;
    using MELDADEX.APP.Resources;
    using MELDADEX.APP.Forms;
    using System.Linq;

    #endregion

    /// <summary>
    /// Lot matrix item preview
    /// </summary>
    public partial class frmLotMatrixItemPreiview : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {

        #region "A | Constructor & Properties"

        /// <summary>
        /// Business Object for Matrix
        /// </summary>
        private Matrix BO;

        /// <summary>
        /// Comman Business Object for Matrix
        /// </summary>
        private borMatrix CBO;

        /// <summary>
        /// Item business object whose Save receives lotItemPreview.Items when the save1 tool is
        /// clicked; it is created once in the constructor.
        /// </summary>
        private Item _ItemBO;

        public string strItemID;

        /// <summary>
        /// The assembly passed to the constructor. It supplies the header texts, and its Items list
        /// is both the grid's data source and what gets saved, so grid edits land directly in this
        /// object.
        /// </summary>
        private borLotMatrixNAssembly lotItemPreview;

        /// <summary>
        /// frmLotMatrixItemPreiview Constructor
        /// </summary>
        public frmLotMatrixItemPreiview(borLotMatrixNAssembly lotItem)
        {
            // InitializeComponent must run first, because the lines below write into controls it
            // creates.
            InitializeComponent();
            this.BO = new Matrix();
            this.CBO = new borMatrix();
            this._ItemBO = new Item();
            // Stored before the text boxes are filled, since they read from this field.
            this.lotItemPreview = lotItem;
            //Born the Title
            this.txtLotMatrixLookupCode.Value = lotItemPreview.ItemLookupCode;
            this.txtLotMatrixDesc.Value = lotItemPreview.Description;
            // Caption set here is replaced by InitRecord, which assigns
            // AppResource.CONCAT_COL_ATTR to Text.
            this.Text = ResAppText.Text("LOTMATRIX_PREV_FORMCAPTION");
            this.lblLotMatrixLookupCode.Text = AppResource.LOTMATRIX_ITEMLC;
            this.lblLotMatrixDesc.Text = AppResource.POLE_COLUMN_DESCRIPTION;
            this.lblProperties.Text = AppResource.CMD_PROPERTY;
        }


        #endregion

        #region "B | Event Overrides"

        /// <summary>
        /// Handles ribbon tool clicks for this card; keys are lowercased before matching, so
        /// "SAVE1" and "save1" choose the same branch.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            string toolKey = e.Tool.Key.ToLower();

            switch (toolKey)
            {
                // The new key is handled by doing nothing, so the base class never sees it, even
                // though InitForm makes the NEW tool visible.
                case "new":
                    break;
                #region "toolbar Saving"
                // Saving writes lotItemPreview.Items, the same list the grid is bound to.
                case "save1":
                    //following action will make changes in datatable
                    this.grdLotMatrixItem.PerformAction(UltraGridAction.ExitEditMode);
                    // Runs only after ExitEditMode, so the value in the cell being edited is
                    // already in the bound list when it is saved.
                    this._ItemBO.Save(lotItemPreview.Items);
                    // The form closes right after Save returns; an exception from Save leaves this
                    // method before Close runs.
                    this.Close();
                    break;
                #endregion
                //To send the remaining cases to the Base class (frmBaseCard)
                default:
                    // Every key other than new and save1 is left to frmBaseCard.
                    base.ToolbarClicked(e);
                    break;
            }
        }
        #endregion

        #region "C | General Methods"

        /// <summary>
        /// Sets up the grid columns when the grid binds its data source; this handler is attached
        /// in InitRecordControl, not in the designer. Each known column key gets a localized
        /// caption and a fixed place in the column order, and some also get a currency format, a
        /// date style or a drop-down list. Any column whose key is not listed is hidden.
        /// </summary>
        private void grdLotMatrixItem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // A single band means only the top-level item rows are shown, with no child rows.
                e.Layout.ViewStyle = ViewStyle.SingleBand;
                // Only band 0 is visited, which matches the single-band view set above.
                foreach (UltraGridColumn each in this.grdLotMatrixItem.DisplayLayout.Bands[0].Columns)
                {
                    switch (each.Key)
                    {
                        case "ItemLookupCode":
                            each.Header.Caption = AppResource.ITEM_COLCAP_ITEMLC;
                            // ActivateOnly together with the gray back color marks a column the
                            // user can select but not edit; LastReceived, LastSold and LastUpdated
                            // use the same pair.
                            each.CellActivation = Activation.ActivateOnly;
                            each.CellAppearance.BackColor = Color.Gainsboro;
                            each.Header.VisiblePosition = 0;
                            break;
                        case "Description":
                            // Making MinWidth and MaxWidth equal to Width fixes the Description
                            // column at 150 pixels, so the user cannot resize it.
                            each.Width = 150;
                            each.MaxWidth = each.Width;
                            each.MinWidth = each.Width;
                            each.Header.VisiblePosition = 1;
                            each.Header.Caption = AppResource.LBL_GENERAL_DESCRIPTION;
                            break;
                        case "Quantity":
                            each.Header.VisiblePosition = 2;
                            each.Header.Caption = AppResource.LBL_QUANTITY;
                            break;
                        case "QuantityCommitted":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_QUTCOMM;
                            each.Header.VisiblePosition = 3;
                            break;
                        case "Price":
                            // "C" is the standard .NET currency format string, so values display
                            // with the current culture's currency symbol and decimals.
                            each.Format = "C";
                            each.Header.Caption = AppResource.COL_CAP_PRICE;
                            each.Header.VisiblePosition = 4;
                            break;
                        case "PriceA":
                            each.Format = "C";
                            each.Header.Caption = AppResource.ITEM_COLCAP_PRICEA;
                            each.Header.VisiblePosition = 5;
                            break;
                        case "PriceB":
                            each.Format = "C";
                            each.Header.Caption = AppResource.ITEM_COLCAP_PRICEB;
                            each.Header.VisiblePosition = 6;
                            break;
                        case "PriceC":
                            each.Header.Caption = AppResource.ITEM_COLCAP_PRICEC;
                            each.Format = "C";
                            each.Header.VisiblePosition = 7;
                            break;
                        case "Cost":
                            each.Format = "C";
                            each.Header.Caption = AppResource.COL_CAPTION_COST;
                            each.Header.VisiblePosition = 8;
                            // On top of the currency display format, input in Cost is shaped by a
                            // mask from FormHelper.GetCurrencyMaskForCost.
                            each.MaskInput = FormHelper.GetCurrencyMaskForCost(true);
                            break;
                        case "SalePrice":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_SALEPRICE;
                            each.Format = "C";
                            each.Header.VisiblePosition = 9;
                            break;
                        case "SaleStartDate":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_SALE_ST_DATE;
                            each.Style = ColumnStyle.Date;
                            each.Header.VisiblePosition = 10;
                            break;
                        case "SaleEndDate":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_SALE_END_DATE;
                            each.Style = ColumnStyle.Date;
                            each.Header.VisiblePosition = 11;
                            break;
                        case "PriceLowerBound":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_PRICE_L_BOUND;
                            each.Format = "C";
                            each.Header.VisiblePosition = 12;
                            break;
                        case "PriceUpperBound":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_PRICE_U_BOUND;
                            each.Format = "C";
                            each.Header.VisiblePosition = 13;
                            break;
                        case "ItemType":
                            each.Header.Caption = AppResource.LOTMATRIX_ITEMTYPE;
                            each.Style = ColumnStyle.DropDownList;
                            // The item type list holds a None entry followed by one entry per
                            // ItemType name; BeforeEnterEditMode reads this column's display text.
                            each.ValueList = FillItemTypeValueList();
                            each.Header.VisiblePosition = 14;
                            break;
                        case "BinLocation":
                            each.Header.Caption = AppResource.COL_CAPTION_BINLOCATION;
                            each.Header.VisiblePosition = 15;
                            break;
                        case "ExtendedDescription":
                            each.Header.Caption = AppResource.ITEM_COLCAP_EXTDESC;
                            each.Header.VisiblePosition = 16;
                            break;
                        case "DepartmentID":
                            each.Header.Caption = AppResource.MERCH_DEPT;
                            each.Style = ColumnStyle.DropDownList;
                            // Department list is built once for the whole column; category lists
                            // are built per row when a department is picked.
                            each.ValueList = FillDepartmentList();
                            each.Header.VisiblePosition = 17;
                            break;
                        case "CategoryID":
                            each.Header.Caption = AppResource.MERCH_CATEGORY;
                            each.Style = ColumnStyle.DropDownList;
                            // CategoryID gets no column-wide list here. AfterCellListCloseUp
                            // assigns a list to each row's CategoryID cell after a department is
                            // chosen.
                            each.Header.VisiblePosition = 18;
                            break;
                        case "TaxID":
                            each.Header.Caption = AppResource.LOTMATRIX_TAX;
                            each.Style = ColumnStyle.DropDownList;
                            each.ValueList = FillTaxList();
                            each.Header.VisiblePosition = 19;
                            break;
                        case "ReorderPoint":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_REORDERPOINT;
                            each.Header.VisiblePosition = 20;
                            break;
                        case "RestockLevel":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_RESTOCKLEV;
                            each.Header.VisiblePosition = 21;
                            break;
                        case "Supplier":
                            each.Header.Caption = AppResource.LOTMATRIX_SUPPLIER;
                            each.Style = ColumnStyle.DropDownList;
                            // Each Fill call here runs a borMatrix query whenever the layout is
                            // initialized.
                            each.ValueList = FillSupplierList();
                            each.Header.VisiblePosition = 22;
                            break;
                        case "CommissionAmount":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_COMMAMT;
                            each.Format = "C";
                            each.Header.VisiblePosition = 23;
                            break;
                        case "CommissionMaximum":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_COMMMAX;
                            each.Format = "C";
                            each.Header.VisiblePosition = 24;
                            break;
                        case "CommissionMode":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_COMMMODE;
                            each.Style = ColumnStyle.DropDownList;
                            each.ValueList = FillCommissionMode();
                            each.Header.VisiblePosition = 25;
                            break;
                        case "CommissionPercentProfit":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_COMM_PER_PROFIT;
                            each.Header.VisiblePosition = 26;
                            break;
                        case "CommissionPercentSale":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_COMM_PER_SALE;
                            each.Header.VisiblePosition = 27;
                            break;
                        case "FoodStampable":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_FOOD_STAM;
                            each.Header.VisiblePosition = 28;
                            break;
                        case "ItemNotDiscountable":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_ITEMNOTDISC;
                            each.Header.VisiblePosition = 29;
                            break;
                        // Notes is kept visible with a caption but gets no VisiblePosition, so its
                        // place in the order is left to the grid.
                        case "Notes":
                            each.Header.Caption = AppResource.CUST_LBL_NOTES;
                            break;
                        case "SerialNumberCount":
                            each.Header.Caption = AppResource.LOTMATRIX_SNCOUNT;
                            each.Style = ColumnStyle.DropDownList;
                            each.ValueList = FillSerialCount();
                            each.Header.VisiblePosition = 30;
                            break;
                        case "TareWeight":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_TAREWT;
                            each.Header.VisiblePosition = 31;
                            break;
                        case "TareWeightPercent":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_TAREWT_PER;
                            each.Header.VisiblePosition = 32;
                            break;
                        case "Message":
                            each.Style = ColumnStyle.DropDownList;
                            each.ValueList = FillMessage();
                            each.Header.Caption = AppResource.COL_MESSAGE;
                            each.Header.VisiblePosition = 33;
                            break;
                        case "QuantityDiscountID":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_QUA_DIS;
                            each.Style = ColumnStyle.DropDownList;
                            each.ValueList = FillQuantityDisocunt();
                            each.Header.VisiblePosition = 34;
                            break;
                        case "BarcodeFormat":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_BARCODE;
                            each.Style = ColumnStyle.DropDownList;
                            each.ValueList = FillBarcodeFormat();
                            each.Header.VisiblePosition = 35;
                            break;
                        case "PictureName":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_PICNAME;
                            each.Header.VisiblePosition = 36;
                            break;
                        case "LastReceived":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_LASTRECE;
                            each.CellAppearance.BackColor = Color.Gainsboro;
                            each.CellActivation = Activation.ActivateOnly;
                            each.Header.VisiblePosition = 37;
                            break;
                        case "LastSold":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_LASTSOLD;
                            each.CellAppearance.BackColor = Color.Gainsboro;
                            each.CellActivation = Activation.ActivateOnly;
                            // LastSold is placed at the last index. If the band has 41 columns,
                            // hidden ones included, it gets position 40.
                            each.Header.VisiblePosition = e.Layout.Bands[0].Columns.Count - 1;
                            break;
                        case "LastUpdated":
                            each.Header.Caption = AppResource.LOTMATRIX_PREV_LASTUPDATE;
                            each.CellAppearance.BackColor = Color.Gainsboro;
                            each.CellActivation = Activation.ActivateOnly;
                            each.Header.VisiblePosition = 39;
                            break;
                        default:
                            // Columns from the bound item type that have no case above are hidden,
                            // not removed, so their values stay in the bound objects.
                            each.Hidden = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while setting up columns is reported through GlobalRMS.HandleError and
                // is not rethrown, so the form still opens with whatever columns were set before
                // the failure.
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Checks the new value of a numeric column before the grid stores it. Columns that are not
        /// listed pass through unchecked.
        /// </summary>
        private void grdLotMatrixItem_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                switch (e.Cell.Column.Key)
                {
                    case "Quantity":
                    case "QuantityCommitted":
                    case "Price":
                    case "PriceA":
                    case "PriceB":
                    case "PriceC":
                    case "Cost":
                    case "SalePrice":
                    case "PriceLowerBound":
                    case "PriceUpperBound":
                    case "ReorderPoint":
                    case "RestockLevel":
                    case "CommissionAmount":
                    case "CommissionMaximum":
                    case "CommissionPercentProfit":
                    case "CommissionPercentSale":
                    case "TareWeight":
                    case "TareWeightPercent":

                        // The value is first turned into a string. Convert.ToString gives an empty
                        // string for null or DBNull, and an empty string does not parse, so
                        // clearing a numeric cell also brings up the warning.
                        decimal xx;
                        // TryParse uses the current culture. For example, "12.5" passes where the
                        // decimal separator is a period, and "abc" fails.
                        if (!(decimal.TryParse(Convert.ToString(e.NewValue), out xx)))
                        {
                            // This branch only shows the warning; e.Cancel is never set here.
                            MessageBox.Show(AppResource.LOTMATRIX_NUM_VALIDATON_MSG, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies a changed Notes cell back into the row's borRmsItem. The row is taken from
        /// ActiveRow, not from e.Cell.Row, so it relies on the updated cell being in the active
        /// row.
        /// </summary>
        private void grdLotMatrixItem_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // The as-cast gives null if the row's list object is not a borRmsItem.
                borRmsItem item = this.grdLotMatrixItem.ActiveRow.ListObject as borRmsItem;
                switch (e.Cell.Column.Key)
                {
                    case "Notes":
                        // Convert.ToString turns a null cell value into an empty string, so Notes
                        // never receives null from this line.
                        item.Notes = Convert.ToString(e.Cell.Value);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs before any cell enters edit mode. Based on the active row's item type, it opens or
        /// locks that row's SerialNumberCount cell.
        /// </summary>
        private void grdLotMatrixItem_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            try
            {
                // The comparison uses the cell's display text, which comes from
                // ItemType.ToString() in FillItemTypeValueList, so these literals must match the
                // enum member names exactly.
                if (this.grdLotMatrixItem.ActiveRow.Cells["ItemType"].Text == "Serialized")
                    this.grdLotMatrixItem.ActiveRow.Cells["SerialNumberCount"].Activation = Activation.AllowEdit;
                else if (this.grdLotMatrixItem.ActiveRow.Cells["ItemType"].Text == "Standard")
                {
                        // Standard items and any other type, including the None entry, lock
                        // SerialNumberCount to ActivateOnly. Only Serialized allows editing.
                        grdLotMatrixItem.ActiveRow.Cells["SerialNumberCount"].Activation = Activation.ActivateOnly;
                }
                else
                    this.grdLotMatrixItem.ActiveRow.Cells["SerialNumberCount"].Activation = Activation.ActivateOnly;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region "D | Form UI"

        /// <summary>
        /// Form is Initialize 
        /// </summary>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        protected override bool InitForm(bool readOnly)
        {
            // Base setup runs first; the lines after it change settings that the base may have
            // applied.
            base.InitForm(readOnly);
            // A read-only card is kept off the taskbar; an editable one shows there.
            this.ShowInTaskbar = !readOnly;
            // Looks up the tool by the upper-case key "NEW"; ToolbarClicked matches the lowercased
            // key "new".
            this._toolBar.Tools["NEW"].SharedProps.Visible = true;
            return true;
        }

        /// <summary>
        /// Form Record is Initialized
        /// </summary>
        /// <param name="action"></param>
        /// <param name="ID"></param>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // success is never changed, so this method always returns true once the base call
            // returns without throwing.
            bool success = true;
            // Replaces the caption set in the constructor.
            this.Text = AppResource.CONCAT_COL_ATTR;
            base.InitRecord(action, ID);
            // The grid is bound here, after base.InitRecord has run.
            this.InitRecordControl();
            // The navigation group in the HOME ribbon tab is hidden, because this card shows one
            // fixed assembly and has no other records to move through.
            this._toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            return success;
        }

        /// <summary>
        /// Binds the assembly to the form controls. Called from InitRecord.
        /// </summary>
        protected override void InitRecordControl()
        {
            // The handler is attached before DataSource is set, so it runs when the binding below
            // raises InitializeLayout. Each call to this method adds the handler once more.
            this.grdLotMatrixItem.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(grdLotMatrixItem_InitializeLayout);
            this.txtLotMatrixLookupCode.Text = Convert.ToString(lotItemPreview.ItemLookupCode);
            this.txtLotMatrixDesc.Text = Convert.ToString(lotItemPreview.Description);

            // Setting DataSource to null first makes the next line a full rebind even if the same
            // Items object was bound before, so the layout is set up again.
            this.grdLotMatrixItem.DataSource = null;
            this.grdLotMatrixItem.DataSource = lotItemPreview.Items;

            this.grdLotMatrixItem.Refresh();
        }

        #endregion

        #region "E | Value List"

        /// <summary>
        /// Builds the commission mode list: three entries whose data values are enumCommissionMode
        /// members (None, Rep, Trans), each with a localized label.
        /// </summary>
        public ValueList FillCommissionMode()
        {
            ValueList vlist = new ValueList();
            ValueListItem objItem;
            objItem = new ValueListItem(MELDADEX.APP.Core.Shared.Contracts.enumCommissionMode.None, AppResource.TXT_LIST_NONE);
            vlist.ValueListItems.Add(objItem);
            objItem = new ValueListItem(MELDADEX.APP.Core.Shared.Contracts.enumCommissionMode.Rep, AppResource.LBL_SALES_REP);
            vlist.ValueListItems.Add(objItem);
            objItem = new ValueListItem(MELDADEX.APP.Core.Shared.Contracts.enumCommissionMode.Trans, AppResource.RADIO_ITEM);
            vlist.ValueListItems.Add(objItem);
            return vlist;
        }

        /// <summary>
        /// Builds the serial number count list: four entries, Zero to Three, taken from
        /// enumSerialNumberCount.
        /// </summary>
        public ValueList FillSerialCount()
        {
            ValueList vlist = new ValueList();
            ValueListItem objItem;
            objItem = new ValueListItem(MELDADEX.APP.Core.Shared.Contracts.enumSerialNumberCount.Zero, AppResource.LBL_ZERO);
            vlist.ValueListItems.Add(objItem);
            objItem = new ValueListItem(MELDADEX.APP.Core.Shared.Contracts.enumSerialNumberCount.One, AppResource.LBL_ONE);
            vlist.ValueListItems.Add(objItem);
            objItem = new ValueListItem(MELDADEX.APP.Core.Shared.Contracts.enumSerialNumberCount.Two, AppResource.LBL_TWO);
            vlist.ValueListItems.Add(objItem);
            objItem = new ValueListItem(MELDADEX.APP.Core.Shared.Contracts.enumSerialNumberCount.Three, AppResource.LBL_THREE);
            vlist.ValueListItems.Add(objItem);

            return vlist;
        }

        /// <summary>
        /// Builds the item type list: a None entry with the int value 0, then one entry per
        /// ItemType name.
        /// </summary>
        public ValueList FillItemTypeValueList()
        {
            ValueList vlist = new ValueList();
            ValueListItem objItem;
            objItem = new ValueListItem(0, AppResource.TXT_LIST_NONE);
            vlist.ValueListItems.Add(objItem);

            // Each loop index is cast to ItemType. The entries match the enum's members only if
            // its values run 0, 1, 2 and so on; for example, three names give the indexes 0, 1 and
            // 2, and the list holds four entries in total.
            for (int i = 0; i < Enum.GetNames(typeof(MELDADEX.APP.Core.Shared.Contracts.ItemType)).Length; i++)
            {
                // ToString() on the cast value gives the member name as the display text, which is
                // the text that BeforeEnterEditMode compares.
                objItem = new ValueListItem((MELDADEX.APP.Core.Shared.Contracts.ItemType)i, ((MELDADEX.APP.Core.Shared.Contracts.ItemType)i).ToString());
                vlist.ValueListItems.Add(objItem);
            }
            return vlist;
        }

        /// <summary>
        /// Builds the department list: a None entry with value 0, then one entry per row of the
        /// first table from CBO.LoadDepartment, taking ID as the value and Name as the text.
        /// </summary>
        public ValueList FillDepartmentList()
        {
            ValueList vlist = new ValueList();
            // The new DataSet is replaced on the next line by the one the query returns.
            DataSet ds = new DataSet();
            ds = CBO.LoadDepartment();
            ValueListItem objItem;
            objItem = new ValueListItem(0, AppResource.TXT_LIST_NONE);
            vlist.ValueListItems.Add(objItem);

            // Reads Tables[0], so the query must return at least one table; an empty table leaves
            // only the None entry.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                objItem = new ValueListItem(ds.Tables[0].Rows[i]["ID"], ds.Tables[0].Rows[i]["Name"].ToString());
                vlist.ValueListItems.Add(objItem);
            }
            return vlist;
        }

        /// <summary>
        /// Builds the categories for one department: a None entry with value 0, then the rows of
        /// CBO.LoadCategory(DeptID) with ID as the value and Name as the text. AfterCellListCloseUp
        /// calls it with 0 when None is chosen as the department.
        /// </summary>
        public ValueList FillCategoryList(int DeptID)
        {
            ValueList vlist = new ValueList();
            DataSet ds = new DataSet();
            ds = CBO.LoadCategory(DeptID);
            ValueListItem objItem;
            objItem = new ValueListItem(0, AppResource.TXT_LIST_NONE);
            vlist.ValueListItems.Add(objItem);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                objItem = new ValueListItem(ds.Tables[0].Rows[i]["ID"], ds.Tables[0].Rows[i]["Name"].ToString());
                vlist.ValueListItems.Add(objItem);
            }
            return vlist;
        }

        /// <summary>
        /// Builds the quantity discount list: None with value 0, then each row's ID and
        /// Description.
        /// </summary>
        public ValueList FillQuantityDisocunt()
        {
            ValueList vlist = new ValueList();
            DataSet ds = new DataSet();
            ds = CBO.LoadQuantityDiscount();
            ValueListItem objItem;
            objItem = new ValueListItem(0, AppResource.TXT_LIST_NONE);
            vlist.ValueListItems.Add(objItem);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                objItem = new ValueListItem(ds.Tables[0].Rows[i]["ID"], ds.Tables[0].Rows[i]["Description"].ToString());
                vlist.ValueListItems.Add(objItem);
            }
            return vlist;
        }

        /// <summary>
        /// Builds the message list: None with value 0, then each row's ID and the text of its
        /// Message column.
        /// </summary>
        public ValueList FillMessage()
        {
            ValueList vlist = new ValueList();
            DataSet ds = new DataSet();
            ds = CBO.LoadMessage();
            ValueListItem objItem;
            objItem = new ValueListItem(0, AppResource.TXT_LIST_NONE);
            vlist.ValueListItems.Add(objItem);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                objItem = new ValueListItem(ds.Tables[0].Rows[i]["ID"], ds.Tables[0].Rows[i]["Message"].ToString());
                vlist.ValueListItems.Add(objItem);
            }
            return vlist;
        }

        /// <summary>
        /// Builds the tax list. Unlike the other database-backed lists it has no None entry, so
        /// only taxes returned by CBO.LoadItemTax can be chosen.
        /// </summary>
        public ValueList FillTaxList()
        {
            ValueList vlist = new ValueList();

            // LoadItemTax returns a DataTable directly, not a DataSet.
            DataTable dt = CBO.LoadItemTax(); 

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ValueListItem objItem = new ValueListItem(dt.Rows[i]["ID"], dt.Rows[i]["Description"].ToString());
                vlist.ValueListItems.Add(objItem);
            }

            return vlist;
        }


        /// <summary>
        /// Builds the supplier list: None with value 0, then each row's ID and SupplierName.
        /// </summary>
        public ValueList FillSupplierList()
        {
            ValueList vlist = new ValueList();
            DataSet ds = new DataSet();
            ds = CBO.LoadSupplier();
            ValueListItem objItem;
            objItem = new ValueListItem(0, AppResource.TXT_LIST_NONE);
            vlist.ValueListItems.Add(objItem);

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                objItem = new ValueListItem(ds.Tables[0].Rows[i]["ID"], ds.Tables[0].Rows[i]["SupplierName"].ToString());
                vlist.ValueListItems.Add(objItem);
            }

            return vlist;
        }

        /// <summary>
        /// Builds the barcode format list from the PreviewData.BarcodeType table, with no None
        /// entry. The value is ID and the text is Description.
        /// </summary>
        public ValueList FillBarcodeFormat()
        {
            ValueList vlist = new ValueList();
            DataSet ds = new DataSet();
            ValueListItem objItem;

            for (int i = 0; i < PreviewData.BarcodeType.Rows.Count; i++)
            {
                objItem = new ValueListItem(PreviewData.BarcodeType.Rows[i]["ID"], PreviewData.BarcodeType.Rows[i]["Description"].ToString());
                vlist.ValueListItems.Add(objItem);
            }

            return vlist;
        }

        #endregion

        /// <summary>
        /// Runs after a drop-down list in a cell closes. For a department cell it resets the row's
        /// category and limits its list to that department; for either sale date cell it checks the
        /// date order.
        /// </summary>
        private void grdLotMatrixItem_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            try
            {
                if (grdLotMatrixItem.ActiveCell.Column.Key == "DepartmentID")
                {
                    // The data value of the chosen entry in the department list is what is passed on
                    // as DeptID. The None entry that FillDepartmentList adds first has value 0.
                    int selectedID = Convert.ToInt32(((ValueList)e.Cell.Column.ValueList).ValueListItems[e.Cell.Column.ValueList.SelectedItemIndex].DataValue);
                    // Category is set to 0 before the new list is attached, so a category from the
                    // previous department cannot stay selected.
                    this.grdLotMatrixItem.Rows[this.grdLotMatrixItem.ActiveRow.Index].Cells["CategoryID"].Value = 0;
                    // The list is assigned to this row's cell, not to the column, so each row can
                    // have a different category list. For example, picking the department with ID
                    // 4 gives this row None plus the categories of department 4.
                    this.grdLotMatrixItem.Rows[this.grdLotMatrixItem.ActiveRow.Index].Cells["CategoryID"].ValueList
                        =
                        this.FillCategoryList(selectedID);
                }
                else if (grdLotMatrixItem.ActiveCell.Column.Key == "SaleStartDate" || grdLotMatrixItem.ActiveCell.Column.Key == "SaleEndDate")
                {
                    // The order is checked only when both dates have text; if either one is empty,
                    // nothing is checked.
                    if (!string.IsNullOrEmpty(grdLotMatrixItem.Rows[grdLotMatrixItem.ActiveRow.Index].Cells["SaleStartDate"].Text) &&
                        !string.IsNullOrEmpty(grdLotMatrixItem.Rows[grdLotMatrixItem.ActiveRow.Index].Cells["SaleEndDate"].Text))
                    {

                        // The cell display text is parsed with Convert.ToDateTime, which uses the
                        // current culture; text that does not parse throws and is reported by the
                        // catch below.
                        DateTime salestDate = Convert.ToDateTime(grdLotMatrixItem.Rows[grdLotMatrixItem.ActiveRow.Index].Cells["SaleStartDate"].Text);
                        DateTime saleendDate = Convert.ToDateTime(grdLotMatrixItem.Rows[grdLotMatrixItem.ActiveRow.Index].Cells["SaleEndDate"].Text);

                        // Equal dates pass. A start one day after the end brings up the message,
                        // but the entered value stays in the cell.
                        if (salestDate > saleendDate)
                        {
                            MessageBox.Show(AppResource.LOTMATRIX_DATE_VALIDATION, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here go to GlobalRMS.HandleError instead of being rethrown, unlike the
                // other grid handlers.
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Handles the grid's data error for numeric columns. It checks the active cell's text and,
        /// on failure, shows its own warning in place of the grid's error, keeps the cell in edit
        /// mode and restores the old value.
        /// </summary>
        private void grdLotMatrixItem_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            string currentColumn = grdLotMatrixItem.ActiveCell.Column.Key;

  
            switch (currentColumn)
            {
                case "Quantity":
                case "QuantityCommitted":
                case "Price":
                case "PriceA":
                case "PriceB":
                case "PriceC":
                case "Cost":
                case "SalePrice":
                case "PriceLowerBound":
                case "PriceUpperBound":
                case "ReorderPoint":
                case "RestockLevel":
                case "CommissionAmount":
                case "CommissionMaximum":
                case "CommissionPercentProfit":
                case "CommissionPercentSale":
                case "TareWeight":
                case "TareWeightPercent":
                    {
                        // Reads the active cell rather than anything in e, so it relies on the
                        // failing cell being the active one.
                        string stringValue = Convert.ToString(grdLotMatrixItem.ActiveCell.Text);
                        // char.IsNumber is checked on every character, so "125" passes, while
                        // "12.5" and "-3" fail on '.' and '-'. An empty string passes because All
                        // is true for no characters.
                        bool isNumeric = stringValue.All(char.IsNumber);
                        if (!isNumeric)
                        {

                            // The column's caption is added to the message so the user can tell
                            // which field was rejected.
                            MessageBox.Show(AppResource.LOTMATRIX_NUM_VALIDATON_MSG+" "+grdLotMatrixItem.ActiveCell.Column.Header.Caption, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // These three flags apply only when the text fails the check; text
                            // that passes leaves the grid's own error handling in place.
                            e.RaiseErrorEvent = false;
                            e.StayInEditMode = true;
                            e.RestoreOriginalValue = true;
                        }
                    }
                    break;
            }
        }
    }
}
