/*
 * Handles the events of a payment configuration card form. It validates, and controls editing of,
 * the cash-back and signature limit columns in the tender-type grid. It moves that grid into a
 * nested tab control when a top tab is selected, and connects per-processor controls to two shared
 * helpers. The grid rules work as a pair: EnableCells sets each row's cell activation from its
 * AdditionalDetailType after every cell update, while grdCardTypes_BeforeCellUpdate rejects values
 * the row's type should not hold. Each address-verification checkbox routes to Address_Validation,
 * and each item text editor routes to Call_EditorButtonClick with the sibling editors whose item
 * must differ.
 */
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using ATSSecurePostUILib;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentFunctionalityProfile : frmBaseCard
    {
        #region Private Methods
        /// <summary>
        /// Runs before a grid cell commits its new value; setting e.Cancel keeps the old value.
        /// Every rule reads the row's AdditionalDetailType cell cast to EnumTenderType, so that
        /// cell must hold a value that unboxes to the enum.
        /// </summary>
        private void grdCardTypes_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "SupportCashBack":
                    // Only debit and EC cash card rows may turn cash back on. For any other type,
                    // a true value is rejected while false is accepted, so cash back can be
                    // switched off but not on.
                    if ((EnumTenderType)e.Cell.Row.Cells["AdditionalDetailType"].Value != EnumTenderType.DebitCard
                       && (EnumTenderType)e.Cell.Row.Cells["AdditionalDetailType"].Value != EnumTenderType.ECCashCard)
                    {
                        if (Convert.ToBoolean(e.NewValue))
                            e.Cancel = true;
                    }
                    break;
                // Rows that are not debit or EC cash refuse an empty limit and a negative limit.
                // Zero and positive values pass: for example, -5 is cancelled while 0 or 25 is
                // kept.
                case "CashBackLimit":
                    if ((EnumTenderType)e.Cell.Row.Cells["AdditionalDetailType"].Value != EnumTenderType.DebitCard
                       && (EnumTenderType)e.Cell.Row.Cells["AdditionalDetailType"].Value != EnumTenderType.ECCashCard)
                    {
                        if (e.NewValue == DBNull.Value)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            if (Convert.ToDecimal(e.NewValue) > 0)
                            {

                            }
                            else if (Convert.ToDecimal(e.NewValue) == 0)
                            {
                            }
                            else
                                e.Cancel = true;
                        }
                    }
                    else
                    {
                        // Debit and EC cash rows refuse only an empty limit; any number is
                        // accepted here, including a negative one.
                        if (e.NewValue == DBNull.Value)
                        {
                            e.Cancel = true;
                        }
                    }
                    break;
                case "SignatureLimit":
                    // Same shape as the cash-back limit, but keyed on credit card and OTHER: rows
                    // of any other type reject empty and negative signature limits.
                    if ((EnumTenderType)e.Cell.Row.Cells["AdditionalDetailType"].Value != EnumTenderType.CreditCard
                    && (EnumTenderType)e.Cell.Row.Cells["AdditionalDetailType"].Value != EnumTenderType.OTHER)
                    {
                        if (e.NewValue == DBNull.Value)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            if (Convert.ToDecimal(e.NewValue) > 0)
                            {
                            }
                            else if (Convert.ToDecimal(e.NewValue) == 0)
                            {
                            }
                            else
                                e.Cancel = true;
                        }
                    }
                    else
                    {
                        // Credit card and OTHER rows refuse only an empty signature limit.
                        if (e.NewValue == DBNull.Value)
                        {
                            e.Cancel = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Recomputes which limit cells each row may edit. All three cells are locked first, so a
        /// row whose type changed loses any edit access it had before. Debit and EC cash rows then
        /// unlock both cash-back cells, and credit card and OTHER rows unlock the signature limit.
        /// Rows of any other type stay read-only in all three.
        /// </summary>
        private void EnableCells()
        {
            foreach (UltraGridRow row in this.grdCardTypes.Rows)
            {

                row.Cells["CashBackLimit"].Activation = Activation.NoEdit;
                row.Cells["SupportCashBack"].Activation = Activation.NoEdit;
                row.Cells["SignatureLimit"].Activation = Activation.NoEdit;

                if ((EnumTenderType)row.Cells["AdditionalDetailType"].Value == EnumTenderType.DebitCard
                || (EnumTenderType)row.Cells["AdditionalDetailType"].Value == EnumTenderType.ECCashCard)
                {
                    row.Cells["CashBackLimit"].Activation = Activation.AllowEdit;
                    row.Cells["SupportCashBack"].Activation = Activation.AllowEdit;
                }
                else if ((EnumTenderType)row.Cells["AdditionalDetailType"].Value == EnumTenderType.CreditCard
                    || (EnumTenderType)row.Cells["AdditionalDetailType"].Value == EnumTenderType.OTHER)
                {
                    row.Cells["SignatureLimit"].Activation = Activation.AllowEdit;

                }
            }

        }

        /// <summary>
        /// Reapplies the activation rules to every row after each committed edit. A change to a
        /// row's AdditionalDetailType therefore locks or unlocks that row's limit cells straight
        /// away.
        /// </summary>
        private void grdCardTypes_AfterCellUpdate(object sender, CellEventArgs e)
        {
            EnableCells();
        }
        #endregion

        /// <summary>
        /// Opens the secure-post configuration dialog. The current configuration XML is appended
        /// directly after the fixed switches, so the dialog receives both in one argument string.
        /// </summary>
        private void btnFirstMileConfiguration_WorldPay_Click(object sender, EventArgs e)
        {
            ATSSecurePostUI ui = new ATSSecurePostUI();
            string args = "/CurrentScreen:1/HideCheckScanner:1/HideCreditApplication:1";
            args += BO.current.CONFIGURATIONXML;
            
            FirstMileSettings = ui.ShowConfigDialog(args);
            // When the dialog returns null, FirstMileSettings is reset to the existing
            // configuration XML rather than being left null.
            if (FirstMileSettings == null)
            {
                FirstMileSettings = BO.current.CONFIGURATIONXML;
            }
        }

        /// <summary>
        /// Moves the one grdCardTypes instance into a "tenderTypes" tab of the nested tab control
        /// held by the newly selected top tab. A WinForms control has a single parent, so adding
        /// the grid to the new tab page removes it from the previous one; this is how every
        /// processor tab shares one grid.
        /// </summary>
        private void utcMain_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            UltraTabControl control = e.Tab.TabPage.Controls.OfType<UltraTabControl>().FirstOrDefault();

            // A top tab without a nested tab control leaves the grid where it was.
            if (control != null)
            {
                // The tab is created on the first visit only; later visits find it again by key
                // and reuse it.
                if (!control.Tabs.Exists("tenderTypes"))
                {
                    UltraTab tab = control.Tabs.Add("tenderTypes");
                    tab.TabPage.Controls.Add(this.grdCardTypes);
                }
                else
                {
                    control.Tabs["tenderTypes"].TabPage.Controls.Add(this.grdCardTypes);
                }
                // The caption is reassigned on every visit, whether the tab was just created or
                // reused.
                control.Tabs["tenderTypes"].Text = "Tender Types";
            }
        }

        /// <summary>
        /// Shared by the address-verification checkbox handlers; sender and e are unused, because
        /// the checkbox and its paired combo are passed in explicitly. Unchecking moves the combo
        /// to its first entry before disabling it, so the disabled combo does not keep showing an
        /// earlier choice.
        /// </summary>
        private void Address_Validation(object sender, EventArgs e, UltraCheckEditor chkBox,UltraComboEditor cmbEditor)
        {
            if (chkBox.Checked)
                cmbEditor.Enabled = true;
            else
            {
                cmbEditor.SelectedIndex = 0;
                cmbEditor.Enabled = false;
            }
        }

        /// <summary>
        /// Each checkbox handler below only pairs its own checkbox with its own combo.
        /// </summary>
        private void chkAddressVerification_Heartland_CheckedChanged(object sender, EventArgs e)
        {
            Address_Validation(sender, e,chkAddressVerification_Heartland,cmbAVSRTAT_Heartland);
        }

        private void chkAddressVerification_Shift4_CheckedChanged(object sender, EventArgs e)
        {
            Address_Validation(sender, e, chkAddressVerification_Shift4, cmbAVSRTAT_Shift4);
        }

        private void chkAddressVerification_Vantiv_CheckedChanged(object sender, EventArgs e)
        {
            Address_Validation(sender, e, chkAddressVerification_Vantiv, cmbAVSRTAT_Vantiv);
        }

        private void chkAddressVerification_Varifone_CheckedChanged(object sender, EventArgs e)
        {
            Address_Validation(sender, e, chkAddressVerification_Verifone, cmbAVSRTAT_Verifone);
        }

        /// <summary>
        /// Shared handler for the lookup and delete buttons of the item text editors.
        /// CompareEditors lists the sibling editors whose chosen item must differ from this one.
        /// When a caller passes no array, params supplies an empty one and the duplicate check does
        /// nothing.
        /// </summary>
        private void Call_EditorButtonClick(object sender, EditorButtonEventArgs e, params UltraTextEditor[] CompareEditors)
        {
            UltraTextEditor txtEditor = sender as UltraTextEditor;
            // Returns without action when the event did not come from an UltraTextEditor.
            if (txtEditor == null) return;

            switch (e.Button.Key)
            {
                case "lookup":// lookup button               
                    recLookup lkp_recs = new recLookup();
                    DateTime date = DateTime.Now;
                    // The lookup fills lkp_recs and returns true when an item was picked. On
                    // false, the editor keeps its previous text and tag, but the duplicate check
                    // below still runs against them.
                    if (GlobalRMS.Lookup.RMSNIItems(lkp_recs, date))
                    {
                        txtEditor.Text = Convert.ToString(lkp_recs.Code);
                        txtEditor.Tag = lkp_recs.ID;
                    }
                    foreach (UltraTextEditor CompareEditor in CompareEditors)
                    {
                        // Siblings with empty text are skipped. Tags are compared as integers, so
                        // a sibling holding item ID 12 clashes with a new pick of ID 12;
                        // Convert.ToInt32 turns a null tag into 0.
                        if (!string.IsNullOrEmpty(CompareEditor.Text) && Convert.ToInt32(CompareEditor.Tag) == Convert.ToInt32(txtEditor.Tag))
                        {
                            MessageBox.Show(AppResource.MSG_SELECT_DIFF_ITEM, AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            // On a clash the new selection is cleared, and the loop stops after
                            // the first message.
                            txtEditor.Text = "";
                            txtEditor.Tag = null;
                            break;
                        }
                    }
                    break;

                case "delete":// delete button
                    // Delete clears the text and sets the tag to 0.
                    txtEditor.Text = "";
                    txtEditor.Tag = 0;

                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Each handler from here on passes the other item editors of its group, so that one item
        /// cannot fill two roles on the same tab.
        /// </summary>
        private void txtDiscountItem_Cayan_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txGiftCardItem_Cayan, txtCashBackItem_Cayan});
        }

        private void txGiftCardItem_Cayan_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtDiscountItem_Cayan , txtCashBackItem_Cayan});
        }

        private void txtCashBackItem_Cayan_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtDiscountItem_Cayan, txGiftCardItem_Cayan });
        }

        private void txtCashBack_Index_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGiftCardItem_Index, txtDiscountItem_Index });
        }

        private void txtGiftCardItem_Index_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCashBack_Index, txtDiscountItem_Index });
        }

        private void txtDiscountItem_Index_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCashBack_Index, txtGiftCardItem_Index});
        }

        private void txtGiftCardItem_WorldPay_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCashBackItem_WorldPay});
        }

        private void txtCashBackItem_WorldPay_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGiftCardItem_WorldPay});
        }

        /// <summary>
        /// No array is passed here, so only lookup and delete apply, with no duplicate check.
        /// </summary>
        private void txtGiftCard_Heartland_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e);
        }

        private void txtGratuityItem_Optomany_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCharityItem_Optomany });
        }

        private void txtCharityItem_Optomany_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGratuityItem_Optomany});
        }

        private void txtGiftCardItem_Shift4_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCashBackItem_Shift4 });
        }

        private void txtCashBackItem_Shift4_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGiftCardItem_Shift4 });
        }

        private void txtGratuityItem_SmartMerchants_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCharityItem_SmartMerchants });
        }

        private void txtCharityItem_SmartMerchants_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGratuityItem_SmartMerchants });
        }

        private void txtGiftCard_Vantiv_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGratuityItem_SmartMerchants });
        }

        private void txtCashBackItem_Vantiv_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Also passes nothing, so any item may be chosen here regardless of the other editors.
            Call_EditorButtonClick(sender, e);
        }

        private void txtCharityItem_Verifone_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGratuityItem_SmartMerchants});
        }

        private void txtCahsback_SmartMerchants_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCharityItem_SmartMerchants, txtGratuityItem_SmartMerchants});
        }

        private void txtGiftCardItem_Streling_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCashBack_Index });
        }

        private void txtCashBack_SoundPayment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e);
        }

        /// <summary>
        /// Empty handler: selecting a tab in this control changes nothing.
        /// </summary>
        private void ultraTabControl5_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

        }

        private void txtGiftCardItem_TDMS_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtGift_SoundPayment });
        }

        private void txtGift_SoundPayment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e, new UltraTextEditor[] { txtCashBack_SoundPayment });
        }

        private void ultraLabel3_Click(object sender, EventArgs e)
        {

        }

        private void ultraLabel6_Click(object sender, EventArgs e)
        {

        }

        private void txtGiftItemWPUK_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Passes no siblings, so there is no duplicate check for this editor.
            Call_EditorButtonClick(sender, e);
        }

        private void ultraTabControl11_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

        }

        private void txtSurchargesItem_Tyro_EditorButtonClick_1(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e);
        }

        private void txtGiftItem_SmartPayCA_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e);
        }

        private void Chk_AVSSmartPayCA_CheckedChanged(object sender, EventArgs e)
        {
            // Same pairing as the other address-verification handlers, using this tab's checkbox
            // and combo.
            Address_Validation(sender, e, Chk_AVSSmartPayCA, cmb_AVSSmartPayCA);
        }

        private void txtGiftItemPayG_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            Call_EditorButtonClick(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing explicitly and the container
            // exists; the base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
