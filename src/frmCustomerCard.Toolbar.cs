/*
 * Handles the customer card's ribbon commands for shipping addresses and aliases, and the
 * editor-button events for the picture, cashier and sales rep fields. ToolbarClicked is the hub:
 * it looks at the tool key, acts on the shipping-address table in
 * _frmShippingAddress.dsShippingAddress and the grdShippingAdd grid bound to it, and sends save
 * and any unknown key to the base card. The two SetToolBarButton methods create the ribbon tools
 * whose keys must match the case labels in ToolbarClicked. Picture handling resolves a store
 * picture folder, loads a chosen file into picPicture, and writes the current picture as PNG when
 * the target file is missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMSPOP.Common;
using MELDADEX.Base.Common.UIService;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Common;
using MELDADEX.APP.BO;
using MELDADEX.APP.Common.Controls;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMS.BO;
using MELDADEX.RMSPOP.Forms.Interface;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.ServiceClient.Core;
using MELDADEX.RMSPOP.Forms.Controls;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Admin.Core;
using SelneRia.POS.Controls;
using MELDADEX.RMSPOP.Forms.MER;
using MELDADEX.POP;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCustomerCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {

        #region Shipping Address

    #region Private Method

        /// <summary>
        /// Builds a detached row with the shipping table's schema from the active grid row; NewRow
        /// does not add it to the table, so the caller decides whether to insert it. When RowID is
        /// 1 the address fields come from the card's own text boxes, while the ID and Setprimary
        /// flag still come from the active grid row. Any other RowID copies every address cell of
        /// the active row and sets ID to 0. Both branches stamp the current customer's ID.
        /// </summary>
        private DataRow NewRowProperties(int RowID)
     {
         // The row is created before the try so that it can be returned even when filling it
         // throws; in that case the caller gets a partly filled row.
         DataRow drm = _frmShippingAddress.dsShippingAddress.Tables[0].NewRow(); 
         try
         {
             // With no active grid row nothing is copied and an empty row with only default values
             // is returned.
             if (grdShippingAdd.ActiveRow != null)
             {
                 if (RowID == 1)
                 {
                     drm["ID"] = grdShippingAdd.ActiveRow.Cells["ID"].Value;
                     drm["Name"] = Convert.ToString(txtTitle.Value) +
                             Convert.ToString(txtFirstName.Value) + Convert.ToString(txtLastName.Value);
                     drm["Address"] = txtAddress1.Text;
                     drm["Address2"] = txtAddress2.Text;
                     drm["City"] = txtCity.Text;
                     drm["Company"] = txtCompany.Text;
                     drm["Country"] = cmbCountry.Text;
                     drm["EmailAddress"] = txtEmailAdd.Text;
                     drm["FaxNumber"] = txtFaxNumber.Text;
                     drm["PhoneNumber"] = txtTelephone.Text;
                     drm["State"] = cmbState.Text;
                     drm["Zip"] = txtZipCode.Text;
                     drm["Setprimary"] = grdShippingAdd.ActiveRow.Cells["Setprimary"].Value;
                     drm["CustomerID"] = BO.current.ID;
                    
                 }
                 else
                 {
                     // ID 0 marks the copy as a row that is not yet stored, unlike the RowID 1
                     // branch, which keeps the grid row's ID.
                     drm["ID"] = 0;
                     drm["Name"] = grdShippingAdd.ActiveRow.Cells["Name"].Value;
                     drm["Address"] = grdShippingAdd.ActiveRow.Cells["Address"].Value;
                     drm["Address2"] = grdShippingAdd.ActiveRow.Cells["Address2"].Value;
                     drm["City"] = grdShippingAdd.ActiveRow.Cells["City"].Value;
                     drm["Company"] = grdShippingAdd.ActiveRow.Cells["Company"].Value;
                     drm["Country"] = grdShippingAdd.ActiveRow.Cells["Country"].Value;
                     drm["EmailAddress"] = grdShippingAdd.ActiveRow.Cells["EmailAddress"].Value;
                     drm["FaxNumber"] = grdShippingAdd.ActiveRow.Cells["FaxNumber"].Value;
                     drm["PhoneNumber"] = grdShippingAdd.ActiveRow.Cells["PhoneNumber"].Value;
                     drm["State"] = grdShippingAdd.ActiveRow.Cells["State"].Value;
                     drm["Zip"] = grdShippingAdd.ActiveRow.Cells["Zip"].Value;
                     drm["Setprimary"] = grdShippingAdd.ActiveRow.Cells["Setprimary"].Value;
                     drm["CustomerID"] = BO.current.ID;
                    
                 }
             }
          
         }
         catch (Exception Ex)
         {
             // Errors are reported through the shared handler and not rethrown, so the method
             // still returns the row.
             GlobalRMS.HandleError(Ex.Message);
         }
         return drm;
     }
     #endregion

       #endregion 

        #region Customer Alias

     #region Private Method

        /// <summary>
        /// Removes the alias shown in the active row of the alias grid after the user confirms,
        /// then reloads the grid; with no active row it does nothing.
        /// </summary>
        private void DeleteAlias()
     {
         UltraGridRow drow = grdCustomerAliase.ActiveRow;
         if (drow != null)
         {
             if (GlobalRMS.Confirm(AppResource.VAL_CONFIRMDELETE, false))
             {
                 // The alias is identified by its AccountAlias text, not by a row index, so the
                 // business object removes it by value.
                 BO.current.RemoveAlias(Convert.ToString(drow.Cells["AccountAlias"].Value));
                 // The grid is reloaded from the business object so that it matches the alias list
                 // after removal.
                 FillAliases();
             }
         }
     }

     #endregion

         #region Overriden Methods
     /// <summary>
     /// Overridden ToolbarClicked wherein the action for the controls are specified
     /// </summary>
     /// <param name="e"></param>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            // RowID is reused as the index of the last table row by the FN_NEW and FN_REMOVE
            // cases.
            int RowID = 0;
            var switchExpr = e.Tool.Key;
            switch (switchExpr)
            {
                case "ACCOUNT":
                    {

                        // Without the customer account right, the user sees an access-denied
                        // message and no handler is called.
                        if (!AccessManager.Probe(ManagerRights.Customer.ACCOUNT))
                        {
                            MessageBox.Show(ResAppText.ErrorAccessDenied(AppResource.FRM_NAME_ACCOUNT), AppResource.APP_PRODCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // The null-conditional call means nothing happens when no handler is
                            // attached to onOpenAccountInfo.
                            onOpenAccountInfo?.Invoke(AccountId);
                        }

                        break;
                    }

                // FN_NEW1 and FN_REMOVE1 are the alias ribbon tools created in
                // SetToolBarButton_CustomerAlias.
                case "FN_NEW1":
                    {
                        InitAndShowAliasForm();
                        break;
                    }

                case "FN_REMOVE1":
                    {
                        DeleteAlias();
                        break;
                    }

                // Before any new address is made, GridRowIndex is set to the ID of the last table
                // row, or to 1 when the table is empty; for rows with IDs 3, 5 and 8 it becomes 8.
                case "FN_NEW":
                    {
                        if (_frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count != 0)
                        {
                            RowID = _frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count - 1;
                            _frmShippingAddress.GridRowIndex = Convert.ToInt32(_frmShippingAddress.dsShippingAddress.Tables[0].Rows[RowID]["ID"]);
                        }
                        else
                        {
                            _frmShippingAddress.GridRowIndex = 1;
                        }
                        // Only for a customer with no shipping addresses yet is the user offered
                        // the card's own address as the first one.
                        if (_frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count == 0)
                        {

                            if (MessageBox.Show(AppResource.CUST_SHIPPING_EXISTINGBILL_MSG, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                DataRow drd = _frmShippingAddress.dsShippingAddress.Tables[0].NewRow();
                                // The new row takes GridRowIndex as its ID, which is 1 here
                                // because this branch runs only when the table was empty.
                                drd["ID"] = _frmShippingAddress.GridRowIndex;
                                drd["Name"] = Convert.ToString(txtTitle.Value) + " " + Convert.ToString(txtFirstName.Value) +
                                 " " + Convert.ToString(txtLastName.Value);
                                // FullAddress joins address lines, city, state, zip and country
                                // with single spaces, so "1 Main St", "", "Springfield", "IL",
                                // "62701", "USA" becomes "1 Main St  Springfield IL 62701 USA"
                                // with a double space where Address2 is empty.
                                drd["FullAddress"] = Convert.ToString(txtAddress1.Value) + " " + Convert.ToString(txtAddress2.Value) +
                                 " " + Convert.ToString(txtCity.Value) + " " + Convert.ToString(cmbState.Text) +
                                 " " + Convert.ToString(txtZipCode.Value) + " " + Convert.ToString(cmbCountry.Text);
                                drd["Address"] = Convert.ToString(txtAddress1.Value);
                                drd["Address2"] = Convert.ToString(txtAddress2.Value);
                                drd["City"] = Convert.ToString(txtCity.Value);
                                drd["State"] = Convert.ToString(cmbState.Text);
                                drd["Zip"] = Convert.ToString(txtZipCode.Value);
                                drd["Country"] = Convert.ToString(cmbCountry.Text);
                                // CustomerID is left as 0 here rather than set to the current
                                // customer's ID.
                                drd["CustomerID"] = 0;
                                drd["PhoneNumber"] = Convert.ToString(txtTelephone.Text);
                                drd["FaxNumber"] = Convert.ToString(txtFaxNumber.Value);
                                // As the only address, this row is flagged as primary.
                                drd["SetPrimary"] = 1;
                                drd["StoreID"] = ApplicationSession.Configuration.StoreID;
                                drd["LastUpdated"] = System.DateTime.Now;
                                drd["Company"] = txtCompany.Text;
                                drd["EmailAddress"] = txtEmailAdd.Text;
                                _frmShippingAddress.dsShippingAddress.Tables[0].Rows.Add(drd);
                                // Rebinding the grid makes the added row visible at once.
                                grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];
                            }
                            else
                            {
                                CreateShippingAdd();
                            }
                        }
                        else
                        {
                            CreateShippingAdd();
                        }
                        break;
                    }

                case "FN_REMOVE":
                    {
                        // The DataRowView behind the active grid row identifies the exact table
                        // row to delete, even when the grid is sorted differently from the table.
                        DataRowView drvShip = grdShippingAdd.ActiveRow != null ? grdShippingAdd.ActiveRow.ListObject as DataRowView : null;
                        // Nothing happens when the table is empty or no grid row is active.
                        if (_frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count != 0 && drvShip != null)
                        {
                            if (_frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count != 0)
                            {
                                // GridRowIndex is set to the ID of the last row before removal,
                                // the same rule FN_NEW uses.
                                RowID = _frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count - 1;
                                _frmShippingAddress.GridRowIndex = Convert.ToInt32(_frmShippingAddress.dsShippingAddress.Tables[0].Rows[RowID]["ID"]);
                            }
                            // The deleted ID is kept in delete_dtCustID, a separate table that
                            // holds the IDs of shipping addresses removed from the card.
                            DataRow dr = delete_dtCustID.NewRow();
                            // The ID is copied into delete_dtCustID before RemoveAt, because once
                            // removed the row can no longer be read. The table row bound to the
                            // grid's active row is the one removed.
                            dr["ID"] = drvShip.Row["ID"];
                            delete_dtCustID.Rows.Add(dr);
                            _frmShippingAddress.dsShippingAddress.Tables[0].Rows.Remove(drvShip.Row);
                            // After rebinding, the first remaining row becomes active so later
                            // commands such as FN_PROP or FN_SETPRI have a row to work on.
                            grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];
                            if (grdShippingAdd.Rows.Count > 0)
                                grdShippingAdd.ActiveRow = grdShippingAdd.Rows[0];
                        }
                        break;
                    }

                case "FN_PROP":
                    {
                        // Editing needs both a non-empty address table and an active grid row.
                        if (_frmShippingAddress.dsShippingAddress.Tables[0].Rows.Count != 0 && grdShippingAdd.ActiveRow != null)
                        {
                            if (_frmShippingAddress == null)
                            {
                                _frmShippingAddress = new frmShippingAddress();
                            }
                            int ID = 0;
                            if (grdShippingAdd.ActiveRow != null)
                            {
                                // The active row's ID both selects the table row to edit and
                                // becomes the dialog's GridRowIndex.
                                ID = Convert.ToInt32(grdShippingAdd.ActiveRow.Cells["ID"].Value);
                                _frmShippingAddress.GridRowIndex = ID;
                            }
                            // The dialog is bound to the table row whose ID matches the active
                            // grid row.
                            DataRow[] rw = _frmShippingAddress.dsShippingAddress.Tables[0].Select("ID=" + ID);
                            _frmShippingAddress.DataRow = rw[0];
                            // The dialog is shown only when OpenRecord in edit mode succeeds for
                            // that ID.
                            if (_frmShippingAddress.OpenRecord(CardFormAction.Edit, ID))
                            {
                                if (_frmShippingAddress.ShowDialog() == DialogResult.OK)
                                {
                                    grdShippingAdd.DataSource = _frmShippingAddress.dsShippingAddress.Tables[0];
                                    // On OK the grid is rebound to the edited table and the
                                    // primary ship-to ID chosen in the dialog is copied to the
                                    // customer.
                                    BO.current.PrimaryShipToID = _frmShippingAddress.PrimaryShipToID;
                                }
                            }
                            // The customer tax text box is refreshed from CustomerTax whenever
                            // that value is not empty, whatever the dialog returned.
                            if (!String.IsNullOrEmpty(CustomerTax))
                                txtCustomerTax.Text = CustomerTax;

                        }
                        break;
                    }

                // Makes the active row the only primary address: it gets Setprimary 1 and its ID
                // becomes the customer's primary ship-to, and every other row gets 0.
                case "FN_SETPRI":
                    {
                        if (grdShippingAdd.ActiveRow != null)
                        {
                            grdShippingAdd.ActiveRow.Cells["Setprimary"].Value = 1;
                            BO.current.PrimaryShipToID = Convert.ToInt32(grdShippingAdd.ActiveRow.Cells["ID"].Value);
                        }
                        // When no row is active, no row counts as active in this loop, so every
                        // row gets Setprimary 0 and PrimaryShipToID is left unchanged.
                        foreach (UltraGridRow drws in grdShippingAdd.Rows)
                        {
                            if (!drws.IsActiveRow)
                                drws.Cells["Setprimary"].Value = 0;
                        }
                        break;
                    }

                case "CLOSE":
                    {
                        CloseCard();
                        break;
                    }
                // All three save keys go through ValidateCustomerInfo first; if validation fails,
                // the base class never sees the click and nothing is saved.
                case "SAVE1":
                case "SAVE2":
                case "SAVE3":
                    {

                        if (ValidateCustomerInfo())
                        {
                            base.ToolbarClicked(e);
                        }
                        break;
                    }
                // Any key not handled here, such as the base card's own tools, is passed on to the
                // base class.
                default:
                    {
                        base.ToolbarClicked(e);
                        break;
                    }

            }
        }

     #region Private Method

     /// <summary>
     /// Set Toolbar button for Customer alias
     /// </summary>
        private void SetToolBarButton_CustomerAlias()
     {
         // Activation Tab Group
         RibbonGroup groups = new RibbonGroup("CustomerAlias", AppResource.LBL_CUSTOMER_ALIASES);

         // Inserting at index 1 of the HOME tab places the group second; if both toolbar setup
         // methods run, the one called later sits at index 1, ahead of the other.
         _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, groups);

         // The tool keys FN_NEW1 and FN_REMOVE1 are the ones matched in ToolbarClicked, so
         // renaming one means renaming the case label too.
         ButtonTool CmdNew = new ButtonTool("FN_NEW1");
         CmdNew.SharedProps.Caption = AppResource.LBL_NEW;
         CmdNew.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Add_new_record_1_48;
         CmdNew.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Add_new_record_1_48;

         ButtonTool CmdRemove = new ButtonTool("FN_REMOVE1");
         CmdRemove.SharedProps.Caption = AppResource.TXT_ACTION_REMOVE;
         CmdRemove.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.delete__record_6_48;
         CmdRemove.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.delete__record_6_48;

         // Tools are added to the toolbar manager's Tools collection first, because the group
         // below refers to them only by key.
         _toolBar.Tools.AddRange(new ToolBase[] { CmdNew, CmdRemove});

         // Tabs
         groups.Tools.AddToolRange(new string[] { "FN_NEW1", "FN_REMOVE1" });

         groups.PreferredToolSize = RibbonToolSize.Large;
         // Setting IsFirstInGroup on the first tool instance draws a separator before it within
         // the ribbon group.
         _toolBar.Ribbon.Tabs["HOME"].Groups["CustomerAlias"].Tools["FN_NEW1"].InstanceProps.IsFirstInGroup = true;
        
     }

     /// <summary>
     /// Set Toolbar button for Shipping Address
     /// </summary>
        private void SetToolBarButton_ShippingAdd()
     {
         // Activation Tab Group
         RibbonGroup groups = new RibbonGroup("ShippingAdd", "Shipping Address");

         // This group is also inserted at index 1 of the HOME tab, so its place relative to the
         // alias group depends on which setup method runs last.
         _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, groups);

         // FN_NEW, FN_REMOVE, FN_PROP and FN_SETPRI must match the shipping-address case labels in
         // ToolbarClicked.
         ButtonTool CmdNew = new ButtonTool("FN_NEW");
         CmdNew.SharedProps.Caption = AppResource.LBL_NEW;
         CmdNew.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Add_new_record_1_24;
         CmdNew.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Add_new_record_1_48;

         ButtonTool CmdRemove = new ButtonTool("FN_REMOVE");
         CmdRemove.SharedProps.Caption = AppResource.TXT_ACTION_REMOVE;
         CmdRemove.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.delete__record_6_24;
         CmdRemove.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.delete__record_6_48;

         ButtonTool CmdPro = new ButtonTool("FN_PROP");
         CmdPro.SharedProps.Caption = AppResource.CMD_PROPERTY;
         CmdPro.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.Edit_record_6_24;
         CmdPro.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Edit_record_6_48;

         ButtonTool CmdPri = new ButtonTool("FN_SETPRI");
         CmdPri.SharedProps.Caption = AppResource.LBL_SETPRIMARY;
         CmdPri.SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.export_to_Excel_1_24;
         CmdPri.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Export_To_PDF_1_24;

         // The four tools are registered with the toolbar manager before the group adds them by
         // key.
         _toolBar.Tools.AddRange(new ToolBase[] {CmdNew, CmdRemove, CmdPro, CmdPri, });


         // Tabs
         groups.Tools.AddToolRange(new string[] { "FN_NEW", "FN_REMOVE", "FN_PROP", "FN_SETPRI" });

         _toolBar.Ribbon.Tabs["HOME"].Groups["ShippingAdd"].Tools["FN_NEW"].InstanceProps.IsFirstInGroup = true;
        
     }


     /// <summary>
     /// this function return the path of picture for current store
     /// </summary>
     /// <returns>Path of pictures</returns>
        private string GetPicturePath()
     {
         // Returns the workstation's configured picture folder, or a Pictures folder next to the
         // running executable when none is configured.
         string path = string.Empty;
         // The workstation configuration is read fresh on every call, not cached.
         rrappConfiguration rrConfigWorkstation = ConfigurationManagement.Read("", rrappConfigurationType.Workstation);
         if (!string.IsNullOrEmpty(rrConfigWorkstation.Path.Pictures))
             path = rrConfigWorkstation.Path.Pictures;
         else
         {
             // Location is the full path of the executable file, so combining gives something like
             // C:\App\App.exe\Pictures; removing "App.exe\" then leaves C:\App\Pictures.
             path = Path.Combine(Assembly.GetEntryAssembly().Location, "Pictures");
             var NameExe = Assembly.GetEntryAssembly().GetName().Name + ".exe\\";
             path = path.Replace(NameExe, "");
         }
         return path;
     }

     /// <summary>
     /// This method get the image from as picture path and save it to picture box.
     /// If picture path is not exists then It call SavePath method which save picture from picture box.
     /// </summary>
     /// <param name="picturePath">full path of the picture</param>
        private void SetPictureFromPath(string picturePath)
     {
         // img stays null unless the file exists, and picPicture.BackgroundImage is always set to
         // img at the end.
         System.Drawing.Image img = null;

         FileInfo file = new FileInfo(picturePath);

         // When the file exists it is loaded with Image.FromFile, which keeps the file open for as
         // long as the image is in use.
         if (file.Exists)
         {
             img = System.Drawing.Image.FromFile(picturePath);
         }
         else
         {
             // When the file does not exist, SavePicture writes the picture currently in the box
             // to that path.
             SavePicture(picturePath);
         }



         picPicture.BackgroundImage = img;
     }

     /// <summary>
     /// This method save the picture to existing directory at store from path in PictureBox.
     /// If directry not exists then It craet new.
     /// </summary>
     /// <param name="picPath">FullPath of picture</param>
        private void SavePicture(string picPath)
     {
         // Nothing is written when the picture box holds no image.
         if (picPicture.BackgroundImage != null)
         {
             string foldername = GetPicturePath();
             // The store picture folder is created if missing, then the image is written as PNG to
             // picPath in both branches; picPath is saved to as given, not joined with the folder.
             if (!Directory.Exists(foldername))
             {
                 DirectoryInfo di = Directory.CreateDirectory(foldername);
                 picPicture.BackgroundImage.Save(picPath, System.Drawing.Imaging.ImageFormat.Png);
             }
             else
             {
                 picPicture.BackgroundImage.Save(picPath, System.Drawing.Imaging.ImageFormat.Png);
             }
         }
     }
#endregion

     #region Events



     /// <summary>
     /// Event associated with button click on text box editor, where the actions for load, delete, attach pictures are defined
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void txtPicture_EditorButtonClick(object sender, EditorButtonEventArgs e)
     {
         // Exceptions from the file dialog, image loading or saving are reported through the
         // shared handler instead of escaping the event.
         try
         {
             var switchExpr = e.Button.Key;
             switch (switchExpr)
             {
                 case "pic":
                     {
                         // The dialog opens in the store picture folder and shows only BMP, JPG
                         // and GIF files.
                         OpenFileDialog dlgOpen = new OpenFileDialog();


                         dlgOpen.Title = AppResource.LBL_SELECT_PIC;
                         dlgOpen.Filter = "Pictures(*.BMP;*.JPG;*.GIF;)|*.BMP;*.JPG;*.GIF;";
                         dlgOpen.InitialDirectory = GetPicturePath();


                         if (dlgOpen.ShowDialog() == DialogResult.OK)
                         {
                             // Only the file name without its folder is stored on the customer and
                             // shown in the text box, while the full path is used to load the
                             // image.
                             BO.current.PictureName = dlgOpen.SafeFileName;
                             txtPicture.Text = dlgOpen.SafeFileName;
                             SetPictureFromPath(dlgOpen.FileName);

                         }

                         break;
                     }
                 case "delete":
                     {

                         // Delete clears the picture box and the text box only; the customer's
                         // PictureName is not changed here.
                         picPicture.BackgroundImage = null;
                         txtPicture.Text = "";
                         break;
                     }

             }
         }
         catch (Exception Ex)
         {
             GlobalRMS.HandleError(Ex.Message);
         }
     }
     #endregion

     #region Purchase History

     /// <summary>
     /// Binds the purchase history grid to the rows returned by BO.PurchaseHis for the given ID,
     /// and reports any error without rethrowing.
     /// </summary>
     private void FillPurchaseHis(int ID)
     {
         try
         {
             grdPurchaseHis.DataSource = BO.PurchaseHis(ID);
         }
         catch (Exception Ex)
         {
             GlobalRMS.HandleError(Ex.Message);
         }
     }

     /// <summary>
     /// Event Associate with E-mail Address text box, performs the action when keyboard focus leaves the text box, used for email address validation
     /// </summary> <param name="sender"></param>
     /// <param name="e"></param>
     private void txtEmailAdd_Leave(object sender, EventArgs e)
     {
         bool flag_validemail = true;
         try
         {

             // Validation is skipped while a save is in progress, and an empty value is never
             // checked.
             if (SaveActionPerformed == false)
             {
                 if (Convert.ToString(txtEmailAdd.Value) != "")
                 {
                     // When the address is invalid, focus is moved back to the e-mail box so the
                     // user stays on it.
                     flag_validemail = MELDADEX.RMSPOP.Common.CommonHelper.isValidEmail(txtEmailAdd.Text);
                     if (!flag_validemail)
                         ActiveControl = txtEmailAdd;
                 }
             }
         }
         catch (Exception Ex)
         {

             GlobalRMS.HandleError(Ex.Message);
         }
     }



     /// <summary>
     /// Method Associated with Cashier button click, Opens a Cashier search Window
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void txtPriCashier_EditorButtonClick(object sender, EditorButtonEventArgs e)
     {
         try
         {

             var switchExpr = e.Button.Key;
             switch (switchExpr)
             {
                 case "lookup":
                     {
                         // OpenCashier returns a colon-separated string, or an empty one when
                         // nothing is chosen.
                         var currentCashier = OpenCashier();
                         if (!String.IsNullOrEmpty(currentCashier))
                         {

                             // The first field is read as the cashier ID and the third as the
                             // name; for "12:x:Ann" the ID becomes 12 and both CashierName and the
                             // text box get "Ann".
                             var cashier = currentCashier.Split(':');
                             BO.current.CashierID = cashier.Length > 0 ? Convert.ToInt32(cashier[0]) : 0;
                             BO.current.CashierName = cashier.Length > 1 ? cashier[2] : String.Empty;
                             txtPriCashier.Text = cashier.Length >= 1 ? cashier[2] : String.Empty;
                         }
                         else
                         {
                             if (BO.current.CashierID == 0)
                                 txtPriCashier.Text = "<none>";
                         }

                         break;
                     }
                 case "delete":
                     {
                         txtPriCashier.Text = "<none>";
                         txtPriCashier.Tag = 0;
                         BO.current.CashierID = 0;
                         break;
                     }

             }

         }
         catch (Exception Ex)
         {

             GlobalRMS.HandleError(Ex.Message);
         }
     }


     /// <summary>
     /// Opens a SalesRep search window
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void txtPriSalesRep_EditorButtonClick(object sender, EditorButtonEventArgs e)
     {
         try
         {

             var switchExpr = e.Button.Key;
             switch (switchExpr)
             {
                 case "lookup":
                     {
                         recLookup rec = new recLookup();
                         // The sales rep lookup is run with the current date and time.
                         DateTime date = System.DateTime.Now;
                         // The customer's sales rep ID and name and the text box change only when
                         // the lookup returns true.
                         if (GlobalRMS.Lookup.SalesRep(rec, date))
                         {
                             BO.current.SalesRepID = rec.ID;
                             BO.current.SalesRepName = rec.Name;
                             txtPriSalesRep.Value = rec.Name;
                         }
                         break;
                     }
                 case "delete":
                     {
                         txtPriSalesRep.Text = "<none>";
                         txtPriSalesRep.Tag = 0;
                         BO.current.SalesRepID = 0;
                         break;
                     }

             }
         }
         catch (Exception Ex)
         {
             GlobalRMS.HandleError(Ex.Message);
         }
     }
     #endregion

     #endregion
        #endregion

    }
}
