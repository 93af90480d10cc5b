/*
 * Gathers the item wizard's control values into the shared _borItemBatch, builds lookup codes and
 * descriptions from mask profiles, and saves the created items. ReadProperties copies each field,
 * then rebuilds the shared hsDetail table of placeholder values before each mask generator call,
 * so hsDetail holds only the keys of the builder called last. Once the preview is confirmed,
 * stores that are not HQ-controlled save straight to the store database. HQ-controlled stores save
 * to headquarters and the store, then write a worksheet inside one HQ transaction. Lookup handlers
 * keep each text box's Text, its Tag ID and the matching _deptCode, _catCode or _supCode field in
 * step, and profile handlers push mask strings into the mask controls.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.APP.BO;
using MELDADEX.APP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using SelneRia.POP.Logic.Admin;
using SelneRia.POP.Logic.Admin.Models;
using SelneRia.POP.Logic.Admin.Constants;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MELDADEX.RMSPOP.Forms
{
    // ReSharper disable once InconsistentNaming
    public partial class frmItemWizard : Form
    {
        // Callback when OK is clicked

        private void preview_Ok_Clicked(List<borRmsItem> selctedItems)
        {
            // An empty selection does nothing: no dialog is shown, nothing is saved and no message
            // appears.
            if (selctedItems.Count > 0)
            {
                // HQ-controlled stores go through the commit-mode dialog and the worksheet path;
                // any other store saves only to the corporate store database.
                if (GlobalRMS.DbRms.Session.Store.IsHQControlled)
                {
                    var frm = new frmCommitItems();
                    // Cancelling the commit-mode dialog abandons the commit, and nothing has been
                    // saved by this point.
                    if (frm.ShowDialog() == DialogResult.Cancel) return;
                    CommitStandardItems(frm.CommitMode, selctedItems);
                }
                else
                {
                    BO.Save(selctedItems, enumTargetDatabase.CorporateStore);
                    GlobalRMS.Response(AppResource.MSG_ITEM_SUCCESSFULLY_CREATED);
                }
            }
        }

        /// <summary>
        /// Saves the items to headquarters, then to the corporate store, then opens an HQ
        /// connection for the worksheet writes. The worksheet rows reference each item's HQID and
        /// are written only after both saves.
        /// </summary>
        private void CommitStandardItems(enumCommitMode commitMode, List<borRmsItem> items)
        {
            var ws = new Worksheet250();
            BO.Save(items, enumTargetDatabase.Headquarters);
            BO.Save(items, enumTargetDatabase.CorporateStore);
            using (var cn = new SqlConnection(GlobalRMS.DbRms.Session.HQConnectionString))
            {
                cn.Open();
                // Only the worksheet writes run inside this transaction; the two saves above are
                // not part of it.
                var tran = cn.BeginTransaction();
                // The ID returned by Create links every following InsertWorksheetItemUpdate row to
                // this worksheet.
                var itemUpdateID = ws.Create(tran, commitMode);
                foreach (var item in items)
                    ws.InsertWorksheetItemUpdate(tran, itemUpdateID, item.HQID);
                tran.Commit();
                cn.Close();
            }
            GlobalRMS.Response(AppResource.MSG_ITEM_SUCCESSFULLY_CREATED);
        }

        /// <summary>
        /// Follows the same flow as CommitStandardItems, but for a matrix: the matrix is saved to
        /// headquarters and then to the store, and the worksheet gets one row per class component's
        /// HQID.
        /// </summary>
        private void CommitMatrixItems(enumCommitMode commitMode, borMatrix borMatrix)
        {
            var ws = new Worksheet250();
            BO.SaveMatrix(borMatrix, enumTargetDatabase.Headquarters);
            BO.SaveMatrix(borMatrix, enumTargetDatabase.CorporateStore);
            using (var cn = new SqlConnection(GlobalRMS.DbRms.Session.HQConnectionString))
            {
                cn.Open();
                var tran = cn.BeginTransaction();
                var itemUpdateID = ws.Create(tran, commitMode);
                foreach (var dim in borMatrix.ClassComponents)
                    ws.InsertWorksheetItemUpdate(tran, itemUpdateID, dim.HQID);
                tran.Commit();
                cn.Close();
            }
            GlobalRMS.Response(AppResource.MSG_ITEM_SUCCESSFULLY_CREATED);
        }

        /// <summary>
        /// Refreshes _borItemBatch from the controls before returning it, so callers see current
        /// values; the batch field itself is returned, not a copy.
        /// </summary>
        public borItemBatch GetDetails()
        {
            ReadProperties();
            return _borItemBatch;
        }

        /// <summary>
        /// The order of steps matters. User fields are read first because every mask table below
        /// draws on MaskUserField. Sub-descriptions and bin location are generated next, because
        /// the lookup-code and description tables read keys "1"-"3" and "B" from those results.
        /// </summary>
        private void ReadProperties()
        {

            // The lookup handlers store the chosen record ID in Tag and reset it to 0 on delete,
            // so an unset department converts to 0.
            _borItemBatch.borItem.DepartmentID = Convert.ToInt32(txtDept.Tag);
            _borItemBatch.borItem.Department = txtDept.Text;

            _borItemBatch.borItem.CategoryID = Convert.ToInt32(txtCat.Tag);
            _borItemBatch.borItem.Category = txtCat.Text;

            _borItemBatch.borItem.TaxID = ComboHelper.SelectDataValue(cmbTax);
            // The barcode combo value is converted through Int16 before it is cast to the barcode
            // enum.
            _borItemBatch.borItem.BarcodeFormat = (MELDADEXBarcodeFormatType)Convert.ToInt16(ComboHelper.SelectDataValue(cmbBarcode));
            _borItemBatch.borItem.Weight = Convert.ToDouble(txtWeight.Value);
            _borItemBatch.borItem.ItemType = (ItemType)ComboHelper.SelectDataValue(cmbItemType);
            _borItemBatch.borItem.SupplierID = Convert.ToInt32(txtSupplier.Tag);
            _borItemBatch.borItem.DepartmentCode = _deptCode;
            _borItemBatch.borItem.CategoryCode = _catCode;
            _borItemBatch.borItem.SupplierCode = _supCode;

            _borItemBatch.borItem.Cost = Convert.ToDecimal(txtCost.Value);
            _borItemBatch.borItem.ReplacementCost = Convert.ToDecimal(txtReplaceMe.Value);
            _borItemBatch.borItem.Price = Convert.ToDecimal(txtPrice.Value);
            _borItemBatch.borItem.PriceA = Convert.ToDecimal(txtPriceA.Value);
            _borItemBatch.borItem.PriceB = Convert.ToDecimal(txtPriceB.Value);
            _borItemBatch.borItem.PriceC = Convert.ToDecimal(txtPriceC.Value);
            // A new item always starts with a quantity of 1.
            _borItemBatch.borItem.Quantity = 1;
            _borItemBatch.borItem.PictureName = txtPicture.Text;
            _borItemBatch.borItem.Notes = txtNotes.Text;
            _borItemBatch.borItem.ReorderPoint = Convert.ToDouble(txtReorderPoint.Value);
            _borItemBatch.borItem.RestockLevel = Convert.ToDouble(RestockLevel.Value);
            _borItemBatch.borItem.Inactive = chkInactive.Checked;
            _borItemBatch.borItem.ItemNotDiscountable = chkNoDiscount.Checked;

            // The supplier lookup sets sup and a delete clears it. The Contains check keeps a
            // repeated ReadProperties call from adding the same supplier object a second time.
            if (sup != null && !_borItemBatch.borItem.Suppliers.Contains(sup))
                _borItemBatch.borItem.Suppliers.Add(sup);

            // Fills MaskUserField.UserFields and UserCodes at indexes 0-4, which every hash table
            // built below reads.
            GetUserFields();

            // The sub-description masks can use only the U1-U5 user field values.
            GetDetails_SubDescription();
            _borItemBatch.borItem.SubDescription1 = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlSubDesc1.GetText, hsDetail);
            _borItemBatch.borItem.SubDescription2 = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlSubDesc2.GetText, hsDetail);
            _borItemBatch.borItem.SubDescription3 = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlSubDesc3.GetText, hsDetail);

            // Bin location is generated before the lookup code and description, so their "B" key
            // picks up the newly generated value.
            GetDetails_BinLocation();
            _borItemBatch.borItem.BinLocation = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlBinLocation.GetText, hsDetail);

            // For matrix wizard types, the parent matrix item's lookup code and description are
            // generated first. The child item's tables then add a "P" key holding the parent value
            // just produced.
            switch(_wizardType)
            {
                case enumWizardItemType.Matrix:
                case enumWizardItemType.SchoolPhotoMatrix:
                case enumWizardItemType.MatrixItemsCreation:
                    _borItemBatch.borMatrix.DimensionsCount = Convert.ToInt16(txtDimension.Value);

                    GetDetails_ItemLookupCode();
                    // The parent lookup code uses the same keys as a standard item's lookup code:
                    // codes, user codes, store and bin location.
                    _borItemBatch.borMatrix.Item.ItemLookupCode = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlMatLookupCode.GetText, hsDetail);

                    GetDetails_Description();
                    _borItemBatch.borMatrix.Item.Description = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlMatDescription.GetText, hsDetail);

                    GetDetails_ItemLookupCodeMatrix();
                    // At this point hsDetail also holds "P", the parent lookup code set two steps
                    // above.
                    _borItemBatch.borItem.ItemLookupCode = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlItemLookupCode.GetText,hsDetail);

                    GetDetails_DescriptionMatrix();
                    _borItemBatch.borItem.Description = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlDescription.GetText, hsDetail);

                    // The extended description reuses hsDetail as GetDetails_DescriptionMatrix
                    // left it, including the parent description under "P".
                    _borItemBatch.borItem.ExtendedDescription = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlExtDescription.GetText, hsDetail);

                    _borItemBatch.borMatrix.Title1 = ctlDimension1.DimensionName;
                    _borItemBatch.borMatrix.Title2 = ctlDimension2.DimensionName;
                    _borItemBatch.borMatrix.Title3 = ctlDimension3.DimensionName;

                    // A dimension is included whenever its control has a non-empty name, even if
                    // the control was disabled by the dimension count. That slot's existing entry
                    // is removed before the control's details are added.
                    if (ctlDimension1.DimensionName != "")
                    {
                        _borItemBatch.borMatrix.Dimensions.Remove(enumDimensionCount.DimensionOne);
                        _borItemBatch.borMatrix.Dimensions.Add(ctlDimension1.GetDetails());
                    }
                    if (ctlDimension2.DimensionName != "")
                    {
                        _borItemBatch.borMatrix.Dimensions.Remove(enumDimensionCount.DimensionTwo);
                        _borItemBatch.borMatrix.Dimensions.Add(ctlDimension2.GetDetails());
                    }
                    if (ctlDimension3.DimensionName != "")
                    {
                        _borItemBatch.borMatrix.Dimensions.Remove(enumDimensionCount.DimensionThree);
                        _borItemBatch.borMatrix.Dimensions.Add(ctlDimension3.GetDetails());
                    }
                    break;

                // Non-matrix types generate only the item's lookup code, description and extended
                // description. The extended description reuses the description table.
                default:
                        GetDetails_ItemLookupCode();
                        _borItemBatch.borItem.ItemLookupCode = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlItemLookupCode.GetText,hsDetail);
                        
                        GetDetails_Description();
                        _borItemBatch.borItem.Description = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlDescription.GetText, hsDetail);

                        _borItemBatch.borItem.ExtendedDescription = GlobalRMS.DbRms.MaskGenerator.AutoCreateText(ctlExtDescription.GetText, hsDetail);

                        break;

            }
        }
        /// <summary>
        /// Replaces hsDetail with a new table that holds only the user field values under U1-U5.
        /// </summary>
        private void GetDetails_SubDescription()
        {

            hsDetail = new Hashtable();
            // UserFields must have at least five entries; GetUserFields writes indexes 0-4.
            hsDetail.Add("U1", _borItemBatch.MaskUserField.UserFields[0]);
            hsDetail.Add("U2", _borItemBatch.MaskUserField.UserFields[1]);
            hsDetail.Add("U3", _borItemBatch.MaskUserField.UserFields[2]);
            hsDetail.Add("U4", _borItemBatch.MaskUserField.UserFields[3]);
            hsDetail.Add("U5", _borItemBatch.MaskUserField.UserFields[4]);

        }
        /// <summary>
        /// Builds the code-based table: D, C and V from the department, category and supplier
        /// codes, and U1-U5 from UserCodes. Each builder starts from a new Hashtable because Add
        /// throws on a duplicate key.
        /// </summary>
        private void GetDetails_BinLocation()
        {

            hsDetail = new Hashtable();
            hsDetail.Add("D", _borItemBatch.borItem.DepartmentCode);
            hsDetail.Add("C", _borItemBatch.borItem.CategoryCode);
            hsDetail.Add("V", _borItemBatch.borItem.SupplierCode);
            hsDetail.Add("U1", _borItemBatch.MaskUserField.UserCodes[0]);
            hsDetail.Add("U2", _borItemBatch.MaskUserField.UserCodes[1]);
            hsDetail.Add("U3", _borItemBatch.MaskUserField.UserCodes[2]);
            hsDetail.Add("U4", _borItemBatch.MaskUserField.UserCodes[3]);
            hsDetail.Add("U5", _borItemBatch.MaskUserField.UserCodes[4]);

        }
        /// <summary>
        /// Extends the code-based table with the store ID under "S" and the current bin location
        /// under "B". A lookup-code mask can therefore use codes but not names.
        /// </summary>
        private void GetDetails_ItemLookupCode()
        {

            GetDetails_BinLocation();
            hsDetail.Add("S", GlobalRMS.DbRms.Session.Store.ID);
            hsDetail.Add("B", _borItemBatch.borItem.BinLocation);
        }
        /// <summary>
        /// Adds the parent lookup code under "P", so this must run after the parent's
        /// ItemLookupCode has been generated.
        /// </summary>
        private void GetDetails_ItemLookupCodeMatrix()
        {

            GetDetails_ItemLookupCode();
            hsDetail.Add("P", _borItemBatch.borMatrix.Item.ItemLookupCode);
        }
        /// <summary>
        /// Adds the parent description under "P", so this must run after the parent's Description
        /// has been generated.
        /// </summary>
        private void GetDetails_DescriptionMatrix()
        {

            GetDetails_Description();
            hsDetail.Add("P", _borItemBatch.borMatrix.Item.Description);
        }
        /// <summary>
        /// Mixes codes (D, C, V), names (d, c, v), user field values U1-U5, sub-descriptions 1-3,
        /// weight W, bin location B and store S. The default Hashtable comparer is case-sensitive,
        /// so "D" and "d" are separate keys.
        /// </summary>
        private void GetDetails_Description()
        {

            hsDetail = new Hashtable();
            hsDetail.Add("D", _borItemBatch.borItem.DepartmentCode);
            hsDetail.Add("C", _borItemBatch.borItem.CategoryCode);
            hsDetail.Add("V", _borItemBatch.borItem.SupplierCode);
            hsDetail.Add("U1", _borItemBatch.MaskUserField.UserFields[0]);
            hsDetail.Add("U2", _borItemBatch.MaskUserField.UserFields[1]);
            hsDetail.Add("U3", _borItemBatch.MaskUserField.UserFields[2]);
            hsDetail.Add("U4", _borItemBatch.MaskUserField.UserFields[3]);
            hsDetail.Add("U5", _borItemBatch.MaskUserField.UserFields[4]);
            hsDetail.Add("d", _borItemBatch.borItem.Department);
            hsDetail.Add("c", _borItemBatch.borItem.Category);
            hsDetail.Add("v", _borItemBatch.borItem.SupplierName);
            hsDetail.Add("1", _borItemBatch.borItem.SubDescription1);
            hsDetail.Add("2", _borItemBatch.borItem.SubDescription2);
            hsDetail.Add("3", _borItemBatch.borItem.SubDescription3);
            hsDetail.Add("W", _borItemBatch.borItem.Weight);
            hsDetail.Add("B", _borItemBatch.borItem.BinLocation);
            hsDetail.Add("S", GlobalRMS.DbRms.Session.Store.ID);
        }

        /// <summary>
        /// Keeps the three options exclusive: checking one unchecks and disables the other two, and
        /// unchecking it re-enables them. For example, chkEditItem maps to chk1 = chkCreateNewItem
        /// and chk2 = chkPrintLabels. Any other name, such as chkPrintLabels, maps to
        /// chkCreateNewItem and chkEditItem.
        /// </summary>
        private void checkedChanged(UltraCheckEditor chk)
        {

            var chk1 = (chk.Name == "chkCreateNewItem" ? chkPrintLabels : chk.Name == "chkEditItem" ? chkCreateNewItem : chkCreateNewItem);
            var chk2 = (chk.Name == "chkCreateNewItem" ? chkEditItem : chk.Name == "chkEditItem" ? chkPrintLabels : chkEditItem);
            if (chk.Checked)
            {
                // The handler is detached first because unchecking a partner would otherwise
                // re-enter this method through its else branch and re-enable the options just
                // disabled.
                chk1.CheckedChanged -= checkedChanged;
                // The chained assignment sets Enabled to false and then Checked to false.
                chk1.Checked = chk1.Enabled = false;

                chk2.CheckedChanged -= checkedChanged;
                chk2.Checked = chk2.Enabled = false;

                chk1.CheckedChanged += checkedChanged;
                chk2.CheckedChanged += checkedChanged;
            }
            else
            {
                chk1.Enabled = chk2.Enabled = true;
            }
        }
        private void cmbWizardItemType_ValueChanged(object sender, EventArgs e)
        {
            ChangeType();
        }
        /// <summary>
        /// This handler is shared by the three check editors; a sender of any other type makes the
        /// cast throw.
        /// </summary>
        private void checkedChanged(object sender, EventArgs e)
        {
            checkedChanged((UltraCheckEditor)sender);
        }
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Only a confirmed exit sets the Cancel result and closes the form; declining leaves
            // the wizard open.
            if (GlobalRMS.Confirm("Do you wish to exit the wizard ?", false))
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }
        /// <summary>
        /// A chosen department fills the text, its ID in Tag and its code. The category is cleared
        /// at the same time because it belonged to the previous department.
        /// </summary>
        private void txtDept_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    var itm = new recLookup();

                    var day = DateTime.Now;
                    if (GlobalRMS.Lookup.Department(itm, day))
                    {
                        txtDept.Text = Convert.ToString(itm.Name);
                        txtDept.Tag = itm.ID;
                        _deptCode = itm.Code;

                        txtCat.Text = "";
                        txtCat.Tag = 0;
                        _catCode = "";
                    }
                    // Runs even if the lookup was cancelled, so the category buttons always follow
                    // the department's current Tag.
                    SetCategory();
                    break;

                // Deleting the department leaves any category text and ID in place, but
                // SetCategory then disables the category buttons.
                case "delete":
                    txtDept.Text = "";
                    txtDept.Tag = 0;
                    _deptCode = "";
                    SetCategory();
                    break;
            }
        }
        /// <summary>
        /// The category lookup and delete buttons are enabled only while the department Tag
        /// converts to a value above 0.
        /// </summary>
        private void SetCategory()
        {

            txtCat.ButtonsRight["lookup"].Enabled = Convert.ToInt32(txtDept.Tag) > 0;
            txtCat.ButtonsRight["delete"].Enabled = Convert.ToInt32(txtDept.Tag) > 0;
        }
        private void txtCat_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    var itm = new recLookup();

                    var day = DateTime.Now;
                    // The category lookup is limited to the department ID held in txtDept.Tag.
                    if (GlobalRMS.Lookup.Category(itm, day,Convert.ToInt32(txtDept.Tag)))
                    {
                        txtCat.Text = Convert.ToString(itm.Name);
                        txtCat.Tag = itm.ID;
                        _catCode = itm.Code;
                    }
                    break;

                case "delete":
                    txtCat.Text = "";
                    txtCat.Tag = 0;
                    _catCode = "";
                    break;
            }
        }
        /// <summary>
        /// Selecting a supplier builds a new Supplier from the lookup's ObjectType values. It is
        /// marked primary, with zero cost and quantities and ItemID 0, and ReadProperties later
        /// adds it to the item's supplier list.
        /// </summary>
        private void txtSupplier_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    var itm = new recLookup();

                    var day = DateTime.Now;

                    if (GlobalRMS.Lookup.Supplier(itm, day))
                    {

                        sup = new Supplier()
                        {
                            ID = 0,
                            SupplierID = Convert.ToInt32(itm.ObjectType["ID"]),
                            SupplierName = Convert.ToString(itm.ObjectType["SupplierName"]),
                            Cost = 0,
                            MasterPackQuantity = 0,
                            MinimumOrder = 0,
                            ReorderNumber = "",
                            ItemID = 0,
                            Primary = true

                        };

                        txtSupplier.Text = Convert.ToString(itm.Name);
                        txtSupplier.Tag = itm.ID;
                        _supCode = itm.Code;

                    }
                    break;

                case "delete":
                    txtSupplier.Text = "";
                    txtSupplier.Tag = 0;
                    _supCode = "";
                    // Clearing sup stops later reads from adding it, but a supplier already added
                    // by an earlier ReadProperties call stays in the list.
                    sup = null;
                    break;
            }
        }
        private void txtPicture_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Title = AppResource.LBL_SELECT_PIC;
                    openFileDialog1.Filter = "Pictures(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
                    openFileDialog1.InitialDirectory = GetPicturePath();

                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Only the file name is kept in the text box; the full path is used just
                        // to show the preview.
                        txtPicture.Text = openFileDialog1.SafeFileName;
                        SetPictureFromPath(openFileDialog1.FileName);
                    }
                    break;

                case "delete":
                    picItem.BackgroundImage = null;
                    txtPicture.Text = "";
                    break;
            }
        }
        /// <summary>
        /// A path that does not exist clears the preview instead of throwing.
        /// </summary>
        private void SetPictureFromPath(string picturePath)
        {
            Image img = null;

            System.IO.FileInfo f = new System.IO.FileInfo(picturePath);

            if (f.Exists)
                img = Image.FromFile(picturePath);

            picItem.BackgroundImage = img;
        }
        /// <summary>
        /// Returns the Pictures value from the store or headquarters manager registry path, chosen
        /// by IsHQControlled. It is used as the open dialog's starting folder.
        /// </summary>
        private string GetPicturePath()
        {

            string strRegistryKey = "";

            if (!GlobalRMS.DbRms.Session.Store.IsHQControlled)
                strRegistryKey = RegistryData.GetData(@"SOFTWARE\Microsoft\Retail Management System\Store Operations\Manager\Path", "Pictures");
            else
                strRegistryKey = RegistryData.GetData(@"SOFTWARE\Microsoft\Retail Management System\Headquarters\Manager\Path", "Pictures");

            return strRegistryKey;

        }

        private void ultraLabel34_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enables dimension controls 1 to n for a count of n. Any value other than 1, 2 or 3
        /// leaves their enabled state unchanged.
        /// </summary>
        private void txtDimension_ValueChanged(object sender, EventArgs e)
        {
            switch (Convert.ToInt16(txtDimension.Value))
            {
                case 1:
                    ctlDimension2.Enabled = false;
                    ctlDimension3.Enabled = false;
                    ctlDimension1.Enabled = true;
                    break;

                case 2:
                    ctlDimension1.Enabled = true;
                    ctlDimension2.Enabled = true;
                    ctlDimension3.Enabled = false;
                    break;

                case 3:
                    ctlDimension1.Enabled = true;
                    ctlDimension2.Enabled = true;
                    ctlDimension3.Enabled = true;
                    break;
            }
        }
        private void frmItemWizard_Load(object sender, EventArgs e)
        {
            // Binds the user-field grid when the form loads; its row formatting then runs through
            // InitializeRow.
            FillUserFields();
        }
        public void InitForm()
        {

            // Fills the wizard type, item type, tax and barcode combos from their data sources.
            FillWizardType();
            ComboHelper.FillCombo(cmbItemType, PreviewData.ItemTypes, "Description");
            ComboHelper.FillCombo(cmbTax, PreviewData.ItemTax(), "Description");
            ComboHelper.FillCombo(cmbBarcode, PreviewData.BarcodeType, "Description");
        }

        private void FillUserFields()
        {

            grdUserField.DataSource = _UserField.DataSource;
            LayoutGrid();
        }
        /// <summary>
        /// Shows only the FieldName, UserField and ListValue columns. FieldType is hidden, but
        /// FormatRow still reads it.
        /// </summary>
        private void LayoutGrid()
        {

            foreach (UltraGridColumn col in grdUserField.DisplayLayout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "FieldName":
                    case "UserField":
                    case "ListValue":
                        col.Hidden = false;
                        break;

                    default:
                        col.Hidden = true;
                        break;
                }
            }
            FormatGrid();
        }
        /// <summary>
        /// Picks the ListValue editor from FieldType. For a List field, the cell first holds the
        /// semicolon-separated choices; the value list is built from them and the cell value is
        /// replaced with the first choice. For example, "S;M;L" becomes a list S, M, L with value
        /// S.
        /// </summary>
        private void FormatRow(UltraGridRow row)
        {

            switch ((enumFieldType)Convert.ToInt16(row.Cells["FieldType"].Value))
            {
                case enumFieldType.Text:
                    row.Cells["ListValue"].Style = ColumnStyle.FormattedText;
                    break;

                case enumFieldType.Number:
                    row.Cells["ListValue"].Style = ColumnStyle.Double;
                    break;

                case enumFieldType.YesNo:
                    row.Cells["ListValue"].Style = ColumnStyle.CheckBox;
                    break;

                case enumFieldType.List:
                    row.Cells["ListValue"].Style = ColumnStyle.DropDownList;
                    // Once a value list exists, the cell no longer holds the choice string, so
                    // later InitializeRow calls must not rebuild the list from it.
                    if (row.Cells["ListValue"].ValueList != null) break;
                    row.Cells["ListValue"].ValueList = GetValueTypeList(Convert.ToString(row.Cells["ListValue"].Value));
                    row.Cells["ListValue"].Value = row.Cells["ListValue"].ValueList.GetValue(0);
                    break;
            }
        }
        /// <summary>
        /// Makes UserField and FieldName read-only with a grey background, so only ListValue is
        /// edited, and stores a cleared ListValue as an empty string.
        /// </summary>
        private void FormatGrid()
        {
            // Some rules for the columns
            grdUserField.DisplayLayout.Bands[0].Columns["UserField"].CellActivation = Activation.NoEdit;
            grdUserField.DisplayLayout.Bands[0].Columns["UserField"].CellAppearance.BackColor = Color.LightGray;

            grdUserField.DisplayLayout.Bands[0].Columns["FieldName"].CellActivation = Activation.NoEdit;
            grdUserField.DisplayLayout.Bands[0].Columns["FieldName"].CellAppearance.BackColor = Color.LightGray;

            grdUserField.DisplayLayout.Bands[0].Columns["ListValue"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        }
        /// <summary>
        /// Splits on ';' and adds every piece, including empty ones, in order: "A;;B" gives three
        /// items, and an empty string gives one empty item.
        /// </summary>
        private ValueList GetValueTypeList(string value)
        {

            var vl = new ValueList();
            Array array = value.Split(';');

            for (int index = 0; index <= array.Length - 1; ++index)
            {
                vl.ValueListItems.Add(Convert.ToString(array.GetValue(index)));
            }

            return vl;
        }
        public borItemBatch borItemBatch
        {
            set { _borItemBatch = value; }
            get { return _borItemBatch; }
        }
        private void grdUserField_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            FormatRow(e.Row);
        }
        /// <summary>
        /// Expects the grid's DataSource to be a borUserField array. For each slot n from 1 to 5,
        /// the row whose Number is n fills index n-1 of both UserFields and UserCodes with its
        /// ListValue, and a missing row leaves "". SingleOrDefault throws if two rows share a
        /// number.
        /// </summary>
        private void GetUserFields()
        {

            var ufReference = (borUserField[])grdUserField.DataSource;

            for (var iUF = 0; iUF <= 4; iUF++)
            {
                var newUF = ufReference.SingleOrDefault(u => u.Number == iUF + 1);
                if (newUF != null)
                {
                    _borItemBatch.MaskUserField.UserFields[iUF] = Convert.ToString(newUF.ListValue);
                    _borItemBatch.MaskUserField.UserCodes[iUF] = Convert.ToString(newUF.ListValue);
                }
                else
                {
                    _borItemBatch.MaskUserField.UserFields[iUF] = "";
                    _borItemBatch.MaskUserField.UserCodes[iUF] = "";
                }
            }
        }
        /// <summary>
        /// "lookup" opens the profile list, which reports the chosen profile through the
        /// ProfileSelected event; "delete" applies an empty profile through ProfileSelected(0).
        /// </summary>
        private void txtProfile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookup":
                    var frm = new frmMaskProfileList(_wizardType);
                    frm.ProfileSelected += ProfileSelected;

                    if (frm.Initialize(GlobalRMS.TableSchema["MaskProfile"], true))
                    {
                        if (frm.Open())

                            // You must show the screen first, as it will invoke a call back that closes the screen
                            frm.ShowDialog();
                    }
                    break;

                case "delete":
                    ProfileSelected(0);
                    break;
            }

        }
        /// <summary>
        /// Loads the default profile for the given wizard type and applies it to the controls.
        /// </summary>
        public void LoadDefaultProfile(enumWizardItemType type)
        {
            var itm = new borMaskProfile();

            itm.LoadDefault(type);
            AssignProfile(itm);

        }
        /// <summary>
        /// Copies every mask string, the dimension count, the three dimensions, the barcode format
        /// and the tax into the controls. A failure is passed to HandleError, and any controls set
        /// before it keep their new values.
        /// </summary>
        private void AssignProfile(borMaskProfile borMaskProfile)
        {
            try
            {
                // The profile box shows "Code-Description" only when Code is not null; otherwise
                // it is blank.
                txtProfile.Text = borMaskProfile.Code != null ? borMaskProfile.Code + "-" + borMaskProfile.Description : "";

                ctlItemLookupCode.SetText = borMaskProfile.ItemLookupCodeMask;
                ctlDescription.SetText = borMaskProfile.DescriptionMask;
                ctlBinLocation.SetText = borMaskProfile.BinLocationMask;
                ctlSubDesc1.SetText = borMaskProfile.SubDescription1Mask;
                ctlSubDesc2.SetText = borMaskProfile.SubDescription2Mask;
                ctlSubDesc3.SetText = borMaskProfile.SubDescription3Mask;
                ctlExtDescription.SetText = borMaskProfile.ExtendedDescriptionMask;

                ctlMatLookupCode.SetText = borMaskProfile.MatrixLookupCodeMask;
                ctlMatDescription.SetText = borMaskProfile.MatrixDescriptionMask;
                txtDimension.Value = borMaskProfile.DimensionCount;

                // Each dimension gets a fresh borDimension with its slot number set before it is
                // handed to its control.
                var borDimension = new borDimension();
                borDimension.Load(borMaskProfile.Dimension1);
                borDimension.DimensionCount = enumDimensionCount.DimensionOne;
                ctlDimension1.SetDetails(borDimension);

                borDimension = new borDimension();
                borDimension.Load(borMaskProfile.Dimension2);
                borDimension.DimensionCount = enumDimensionCount.DimensionTwo;
                ctlDimension2.SetDetails(borDimension);

                borDimension = new borDimension();
                borDimension.Load(borMaskProfile.Dimension3);
                borDimension.DimensionCount = enumDimensionCount.DimensionThree;
                ctlDimension3.SetDetails(borDimension);

                cmbBarcode.Value = Convert.ToInt16(borMaskProfile.ItemBarcodeFormat);
                cmbTax.Value = Convert.ToInt32(borMaskProfile.ItemTaxID);

            }
            catch (Exception exception)
            {
                GlobalRMS.HandleError(exception.Message);
            }
        }
        /// <summary>
        /// Stores the ID in txtProfile.Tag. An ID of 0 skips loading, so a new, unloaded
        /// borMaskProfile is applied instead.
        /// </summary>
        public void ProfileSelected(int ProfileID)
        {
            try
            {
                txtProfile.Tag = ProfileID;

                var itm = new borMaskProfile();
                if (ProfileID != 0)

                    itm.Load(ProfileID);

                AssignProfile(itm);

            }
            catch (Exception exception)
            {
                GlobalRMS.HandleError(exception.Message);
            }
        }

        private void ctlMatLookupCode_Load(object sender, EventArgs e)
        {

        }

        private void txtCost_AfterExitEditMode(object sender, EventArgs e)
        {
            // Leaving the cost field triggers CalculateField with "C".
            CalculateField("C");
        }
    }
}
