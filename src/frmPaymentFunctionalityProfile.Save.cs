/*
 * Copies the payment profile form's controls into its business object and saves it, and keeps the
 * tender grid and tabs in step with the chosen processor type. SaveRecord calls GetDetails, which
 * runs ReadProperties. ReadProperties copies the profile ID, processor type and card-type grid
 * rows first, then the processor-specific check boxes and combos, and finally calls
 * ReadXmlConfiguration to serialize the per-processor item boxes into the object's configuration
 * XML. The object is validated and only then passed to the BO's Save. Changing the processor combo
 * switches the tab, reapplies the column layout through ReDesignGrid and hides grid rows whose
 * tender type that processor does not take. All of these methods read and write the same
 * _borPaymentFunctionalityProfile field, so it holds whatever the form last read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using MELDADEX.APP.Core;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Forms.Base;
using MELDADEX.APP.ServiceClient;
using MELDADEX.GIFT.Cards;
using MELDADEX.RMSPOP.Forms.Base;
using System.Xml;
using System.ComponentModel.Design;
using System.Linq;
using MELDADEX.CommonDB;
using System.Diagnostics.CodeAnalysis;
using MELDADEX.CardConnect;
using System.Security;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;



namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentFunctionalityProfile : frmBaseCard
    {
        /// <summary>
        /// Builds a configuration document with one options node whose children depend on the
        /// processor type already set on the business object, then stores the result as
        /// CONFIGURATIONXML. It reads ProcessorType from the object, not from the combo, so
        /// ReadProperties must set ProcessorType before calling it.
        /// </summary>
        public void ReadXmlConfiguration()
        {
            XML x = new XML();
            XmlNode rootNode = x.CreateDocumentElement(cxmlConfiguration);

            // Every setting written below is a direct child of this single options node under the
            // root element.
            XmlNode node1 = x.AddChildNode(rootNode, cxmlOptions);

            // The processor checks are separate ifs that compare one value against different enum
            // members, so at most one block runs. A processor type with no block here gets an
            // options node with no children.
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Cayan)
            {
                //options of Card Tender
                x.AddChildNode(node1, x.Element(cxmlDiscountItem, Convert.ToString(txtDiscountItem_Cayan.Tag)));
                x.AddChildNode(node1, x.Element(cxmlDiscountItemText, Convert.ToString(txtDiscountItem_Cayan.Text)));
                // Each item box adds two elements, its Tag and its shown Text. Convert.ToString of
                // a null Tag gives an empty string, so an unset item is stored as an empty element
                // rather than failing.
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txGiftCardItem_Cayan.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txGiftCardItem_Cayan.Text)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItem, Convert.ToString(txtCashBackItem_Cayan.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItemText, Convert.ToString(txtCashBackItem_Cayan.Text)));
                // Check boxes are stored as Convert.ToInt16 of the bool turned into text, so
                // checked becomes "1" and unchecked "0".
                x.AddChildNode(node1, x.Element(cxmlPrintDeclineReceiptText, Convert.ToString(Convert.ToInt16(chkPrintDeclineRec.Checked))));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Heartland)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftCard_Heartland.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftCard_Heartland.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Optomany)
            {
                x.AddChildNode(node1, x.Element(cxmlGratuityItem, Convert.ToString(txtGratuityItem_Optomany.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGratuityItemText, Convert.ToString(txtGratuityItem_Optomany.Text)));
                x.AddChildNode(node1, x.Element(cxmlCharityItem, Convert.ToString(txtCharityItem_Optomany.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCharityItemText, Convert.ToString(txtCharityItem_Optomany.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Shift4)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftCardItem_Shift4.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftCardItem_Shift4.Text)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItem, Convert.ToString(txtCashBackItem_Shift4.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItemText, Convert.ToString(txtCashBackItem_Shift4.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.SmartMerchants)
            {
                x.AddChildNode(node1, x.Element(cxmlAllowTip, Convert.ToString(Convert.ToInt16(chkAllowTip_SmartMerchants.Checked))));
                x.AddChildNode(node1, x.Element(cxmlGratuityItem, Convert.ToString(txtGratuityItem_SmartMerchants.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGratuityItemText, Convert.ToString(txtGratuityItem_SmartMerchants.Text)));
                x.AddChildNode(node1, x.Element(cxmlCharityItem, Convert.ToString(txtCharityItem_SmartMerchants.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCharityItemText, Convert.ToString(txtCharityItem_SmartMerchants.Text)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItem, Convert.ToString(txtCahsback_SmartMerchants.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItemText, Convert.ToString(txtCahsback_SmartMerchants.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Vantiv)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftCard_Vantiv.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftCard_Vantiv.Text)));
                // Convert.ToInt16 of the combo Value stores the selected entry's numeric value as
                // text; for example an entry with value 2 is written as "2". A null Value converts
                // to 0 and is written as "0".
                x.AddChildNode(node1, x.Element(cxmlForceEntryType, Convert.ToString(Convert.ToInt16(cmbForceEntryType_Vantiv.Value))));
                x.AddChildNode(node1, x.Element(cxmlSaveToken, Convert.ToString(Convert.ToInt16(chkEnableCustToken_Vantiv.Checked))));
                x.AddChildNode(node1, x.Element(cxmlCashBackItem, Convert.ToString(txtCashBackItem_Vantiv.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItemText, Convert.ToString(txtCashBackItem_Vantiv.Text)));
                x.AddChildNode(node1, x.Element(cxmlAmountConform, Convert.ToString(Convert.ToInt16(chkAmtConformation_Vantiv.Checked))));
                x.AddChildNode(node1, x.Element(cxmlGCprinting, Convert.ToString(Convert.ToInt16(ChkGCCardReciepts_Vantiv.Checked))));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.VeriFone)
            {
                x.AddChildNode(node1, x.Element(cxmlGratuityItem, Convert.ToString(txtCharityItem_Verifone.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGratuityItemText, Convert.ToString(txtCharityItem_Verifone.Text)));
                // Unlike the other check boxes, these two use Convert.ToString of the bool
                // directly, so they are stored as "True" or "False" rather than "1" or "0".
                x.AddChildNode(node1, x.Element(cxmlAutologCheck, Convert.ToString(chkAutoLogin.Checked)));
                x.AddChildNode(node1, x.Element(cxmlEnableCNPOpt, Convert.ToString(chkEnableCNPOpt.Checked)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.WorldPay)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftCardItem_WorldPay.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftCardItem_WorldPay.Text)));
                // FirstMileSettings is written as a single text element through Convert.ToString,
                // so its string form is exactly what gets stored.
                x.AddChildNode(node1, x.Element(cxmlFirstMileItemText, Convert.ToString(FirstMileSettings)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItem, Convert.ToString(txtCashBackItem_WorldPay.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItemText, Convert.ToString(txtCashBackItem_WorldPay.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.SoundPayment)
            {
                x.AddChildNode(node1, x.Element(cxmlCashBackItem, Convert.ToString(txtCashBack_SoundPayment.Tag)));
                x.AddChildNode(node1, x.Element(cxmlCashBackItemText, Convert.ToString(txtCashBack_SoundPayment.Text)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGift_SoundPayment.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGift_SoundPayment.Text)));

            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Sterling)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftCardItem_Streling.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftCardItem_Streling.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Tdms)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftCardItem_TDMS.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftCardItem_TDMS.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.WorldPayUK)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftItemWPUK.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftItemWPUK.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Tyro)
            {
                x.AddChildNode(node1, x.Element(cxmlSurchargesItem, Convert.ToString(txtSurchargesItem_Tyro.Tag)));
                x.AddChildNode(node1, x.Element(cxmlSurchargesItemText, Convert.ToString(txtSurchargesItem_Tyro.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.SmartPayCA)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftItem_SmartPayCA.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftItem_SmartPayCA.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.PaymentLogistics)
            {
                x.AddChildNode(node1, x.Element(cxmlGiftCardItem, Convert.ToString(txtGiftItemPayG.Tag)));
                x.AddChildNode(node1, x.Element(cxmlGiftCardItemText, Convert.ToString(txtGiftItemPayG.Text)));
            }
            if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.CardConnect)
            {
                // Six flags, each stored as "1" or "0" with the same Int16 conversion used
                // elsewhere, written here with fully qualified System.Convert.
                x.AddChildNode(node1, x.Element(cxmlSupportSignature, System.Convert.ToString(System.Convert.ToInt16(uceSupportSign.Checked))));
                x.AddChildNode(node1, x.Element(cxmlSupportDebitTransaction, System.Convert.ToString(System.Convert.ToInt16(uceDebitSupport.Checked))));
                x.AddChildNode(node1, x.Element(cxmlEnableAmountConfirmationPrompt, System.Convert.ToString(System.Convert.ToInt16(uceAmountConfirmationPromt.Checked))));
                x.AddChildNode(node1, x.Element(cxmlDisableSignatureForEMV, System.Convert.ToString(System.Convert.ToInt16(uceDisableEMVSign.Checked))));
                x.AddChildNode(node1, x.Element(cxmlDisableZipCOdePrompt, System.Convert.ToString(System.Convert.ToInt16(uceDisableZipCodePrompt.Checked))));
                x.AddChildNode(node1, x.Element(cxmlByPassPINForDebit, System.Convert.ToString(System.Convert.ToInt16(uceBypassPINForDebit.Checked))));
            }

            // The XML helper's XMLConfigOptions output is assigned to the business object,
            // replacing whatever configuration it held before.
            _borPaymentFunctionalityProfile.CONFIGURATIONXML = x.XMLConfigOptions;
        }

        #region Base...

        /// <summary>
        /// Returns true only when validation passes and Save returns without throwing. A
        /// CancellException yields false with no message, a ValidationException shows its message
        /// through GlobalRMS.HandleError and yields false, and any other exception leaves the
        /// method.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool result = false;
            try
            {
            // GetDetails returns the form's own business object after refreshing it from the
            // controls, so the object validated and saved is the same instance the form keeps.
            borPaymentFunctionalityProfile borObject = GetDetails();
            // The handler is attached before Validate runs so that any validation result raised
            // during it is shown by this form.
            borObject.ValidationResult = new CommonEvents.ValidatonResultHandler(borPaymentFunctionalityProfile_ValidationResult);
            if (borObject.Validate())
            {
                this.BO.Save(borObject);
                // The ID is read after Save so _RecordID holds whatever ID the object carries once
                // saving is done.
                _RecordID = borObject.ID;
                result = true;
            }
            }
            catch (MELDADEX.RMSPOP.Common.CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return result;
        }

        private void borPaymentFunctionalityProfile_ValidationResult(RREventArgs e)
        {
            // The message is shown first. A CustomStatus of 0 then moves focus back to the profile
            // ID box so the user can correct it.
            GlobalRMS.HandleValidation(e.CustomMessage);
            if (e.CustomStatus == 0)
                txtEFTProfile.Focus();
        }

        #endregion

        #region Setting and Getting the Business Object...

        /// <summary>
        /// This method will return the business object which will 
        /// be filled with controls value
        /// </summary>
        /// <returns></returns>
        private borPaymentFunctionalityProfile GetDetails()
        {
            // Returns the field itself rather than a copy, so the caller and the form share one
            // object.
            ReadProperties();
            return this._borPaymentFunctionalityProfile;
        }

        /// <summary>
        /// This method will read the control values and set to 
        /// business object
        /// </summary>
        private void ReadProperties()
        {
            // General
            _borPaymentFunctionalityProfile.ProfileID = txtEFTProfile.Text.Trim();
            // The combo's Value is cast straight to the processor enum. Every later branch in this
            // method, and ReadXmlConfiguration, depends on this assignment.
            _borPaymentFunctionalityProfile.ProcessorType = (EftProcessorType)cmbProcessorType.Value;

            #region Read card type grid data and set it to business object
            // UpdateData commits any cell still being edited to the data source. Without it, the
            // last change typed into the grid could be missing from the list read below.
            this.grdCardTypes.UpdateData();
            // The CurrencyManager for the grid's DataSource and DataMember gives the underlying
            // bound list. That list holds every row, including rows hidden by Fill_GridView_Rows,
            // so hidden tender types are saved as well.
            System.Windows.Forms.CurrencyManager cu =
                        (CurrencyManager)this.BindingContext[this.grdCardTypes.DataSource,
                         this.grdCardTypes.DataMember];

            List<CardType> cardList = new List<CardType>();

            foreach (CardType tmp in cu.List)
            {
                // Each row is copied field by field into a new CardType, so the saved list does
                // not share instances with the grid's bound list. Only the eight properties set
                // here are carried over, so a new CardType property must be added here to be
                // saved.
                CardType temp = new CardType();
                temp.Description = tmp.Description;
                temp.Select = tmp.Select;
                temp.TenderID = tmp.TenderID;
                temp.AdditionalDetailType = tmp.AdditionalDetailType;
                temp.Inactive = tmp.Inactive;
                temp.SupportCashBack = tmp.SupportCashBack;
                temp.CashBackLimit = tmp.CashBackLimit;
                temp.SignatureLimit = tmp.SignatureLimit;
                cardList.Add(temp);
            }
            _borPaymentFunctionalityProfile.CardTypes = cardList;

            #endregion

            // Processor type specific values 
            // we can reduce the size of code by assigning value directly 
            // to property irrespective of processor type. But it is recommend to
            // set properties acccording to the processor type selection to avoind accidental mistake.
            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Heartland)
            {
                // Convert.ToInt32 of the check state gives 1 or 0, which is then cast to
                // enumEnabled.
                _borPaymentFunctionalityProfile.AddressVerification = (enumEnabled)Convert.ToInt32(chkAddressVerification_Heartland.Checked);
                // An empty combo text maps to None. Otherwise the selected Value is cast to the
                // level enum, so the combo's values must match that enum's members.
                _borPaymentFunctionalityProfile.AddressVerificationLevel = string.IsNullOrEmpty(cmbAVSRTAT_Heartland.Text) ? enumAddrVerificationLevel.None : (enumAddrVerificationLevel)cmbAVSRTAT_Heartland.Value;
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(chkSCTT_Heartland.Checked);
            }

            // Same three fields as the block above, taken from this processor's own set of
            // controls.
            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Shift4)
            {
                _borPaymentFunctionalityProfile.AddressVerification = (enumEnabled)Convert.ToInt32(chkAddressVerification_Shift4.Checked);
                _borPaymentFunctionalityProfile.AddressVerificationLevel = string.IsNullOrEmpty(cmbAVSRTAT_Shift4.Text) ? enumAddrVerificationLevel.None : (enumAddrVerificationLevel)cmbAVSRTAT_Shift4.Value;
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(chkSCTT_Shift4.Checked);
            }

            // This branch compares the combo's shown text to a literal rather than its Value, so
            // it runs only while the list entry's caption matches exactly. It sets only
            // CustomerNotPresent.
            if (cmbProcessorType.Text == "SMARTransact®")
            {
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(chkSCTT_SmartMerchants.Checked);
            }

            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.TranServices)
            {
            }

            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Vantiv)
            {
                _borPaymentFunctionalityProfile.AddressVerification = (enumEnabled)Convert.ToInt32(chkAddressVerification_Vantiv.Checked);
                _borPaymentFunctionalityProfile.AddressVerificationLevel = string.IsNullOrEmpty(cmbAVSRTAT_Vantiv.Text) ? enumAddrVerificationLevel.None : (enumAddrVerificationLevel)cmbAVSRTAT_Vantiv.Value;
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(chkSCTT_Vantiv.Checked);
                // An empty combo text defaults ForceEntryType to Both. ReadXmlConfiguration
                // separately stores Convert.ToInt16 of the same combo's Value.
                _borPaymentFunctionalityProfile.ForceEntryType = string.IsNullOrEmpty(cmbForceEntryType_Vantiv.Text) ? enumForceEntryType.Both : (enumForceEntryType)cmbForceEntryType_Vantiv.Value;
            }

            // Also chosen by the combo's shown text, so it depends on the caption staying exactly
            // as written.
            if (cmbProcessorType.Text == "Verifone")
            {
                _borPaymentFunctionalityProfile.AddressVerification = (enumEnabled)Convert.ToInt32(chkAddressVerification_Verifone.Checked);
                _borPaymentFunctionalityProfile.AddressVerificationLevel = string.IsNullOrEmpty(cmbAVSRTAT_Verifone.Text) ? enumAddrVerificationLevel.None : (enumAddrVerificationLevel)cmbAVSRTAT_Verifone.Value;
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(chkSCTT_Verifone.Checked);
            }

            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.Elavon)
            {
                // For this processor, CustomerNotPresent comes from its token check box; the
                // address verification fields are left as they were.
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(chkToken_Elavon.Checked);
            }

            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.WorldPayUK)
            {
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(chkCNP_WPUK.Checked);
            }

            if ((EftProcessorType)cmbProcessorType.Value == EftProcessorType.SmartPayCA)
            {
                // Same pattern of verification flag, level with a None default, and
                // customer-not-present flag, read from this processor's controls.
                _borPaymentFunctionalityProfile.AddressVerification = (enumEnabled)Convert.ToInt32(Chk_AVSSmartPayCA.Checked);
                _borPaymentFunctionalityProfile.AddressVerificationLevel =
                    string.IsNullOrEmpty(cmb_AVSSmartPayCA.Text) ? enumAddrVerificationLevel.None : (enumAddrVerificationLevel)cmb_AVSSmartPayCA.Value;
                _borPaymentFunctionalityProfile.CustomerNotPresent = Convert.ToInt32(Chk_TokenSmartPayCA.Checked);
            }
            // Must stay last, because it reads ProcessorType from the business object set at the
            // start of this method.
            ReadXmlConfiguration();
        }

        #endregion

        #region Events...

        private void frmPaymentFunctionalityProfile_Load(object sender, EventArgs e)
        {
            // Selects the combo entry matching the loaded object's processor type. When no entry
            // matches and Value stays null, the first entry is selected so the combo has a value.
            cmbProcessorType.Value = _borPaymentFunctionalityProfile.ProcessorType;
            if (cmbProcessorType.Value == null)
                this.cmbProcessorType.SelectedIndex = 0;
        }

        /// <summary>
        /// Hides every row unless its AdditionalDetailType is in the given list and its Inactive
        /// value is 0. For example, with CreditCard and DebitCard passed, an active DebitCard row
        /// is shown, a FoodStamp row is hidden, and a CreditCard row with Inactive 1 is hidden too.
        /// Passing no types hides all rows. Only visibility changes; the bound data is untouched.
        /// </summary>
        private void Fill_GridView_Rows(params EnumTenderType[] Param_TenderType)
        {

            foreach (UltraGridRow row in grdCardTypes.Rows)
            {
                // ListObject returns the entire bound object
                var rowAsCardType = row.ListObject as CardType;

                // Hide any rows that the customer has not preferred values.
                row.Hidden = !Param_TenderType.Any(tenderType => (tenderType == rowAsCardType.AdditionalDetailType && rowAsCardType.Inactive == 0));
            }
        }

        /// <summary>
        /// Reapplies the column layout for the current processor first, then picks which tender
        /// types its rows show. A processor type with no case below leaves each row's Hidden state
        /// as the previous call set it.
        /// </summary>
        private void Call_TenderType_Grid()
        {
            //set Excludcolumn & cell activation(optional)
            ReDesignGrid();
            switch ((EftProcessorType)cmbProcessorType.Value)
            {
                case EftProcessorType.Banctek:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.Cayan:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.Heartland:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER, EnumTenderType.FoodStamp, EnumTenderType.ECCashCard);
                    break;
                case EftProcessorType.Optomany:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.PceftPos:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.Shift4:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.ECCashCard, EnumTenderType.FoodStamp, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.SmartMerchants:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.SoundPayment:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.ECCashCard, EnumTenderType.FoodStamp, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.TranServices:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.Vantiv:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.VeriFone:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.WorldPay:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER, EnumTenderType.FoodStamp, EnumTenderType.ECCashCard);
                    break;
                case EftProcessorType.Index:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER, EnumTenderType.FoodStamp, EnumTenderType.ECCashCard);
                    break;
                case EftProcessorType.Tyro:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.Tdms:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.Elavon:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.Adyen:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.Sterling:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.FoodStamp, EnumTenderType.ECCashCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.AssemblyPayments:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.Mexico:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;
                case EftProcessorType.WorldPayUK:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.PaymentLogistics:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.OTHER);
                    break;
                case EftProcessorType.CardConnect:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard);
                    break;

                case EftProcessorType.SmartPayCA:
                    Fill_GridView_Rows(EnumTenderType.CreditCard, EnumTenderType.DebitCard, EnumTenderType.FoodStamp, EnumTenderType.ECCashCard, EnumTenderType.OTHER);
                    break;

            }
        }

        private void cmbProcessorType_ValueChanged(object sender, EventArgs e)
        {
            // The SelectedIndex check skips the update when nothing is selected.
            if (cmbProcessorType.SelectedIndex > -1)
            {
                // Selects the tab whose key is the processor value's string form, which for an
                // enum is the member name. Each processor's tab key must therefore equal its enum
                // member name.
                this.utcMain.SelectedTab = this.utcMain.Tabs[Convert.ToString((cmbProcessorType.Value))];
                this.Call_TenderType_Grid();
            }
        }

        private void grdCardTypes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // With ExternalSortSingle, a header click shows a sort indicator on one column at a
            // time without the grid sorting the rows itself. Columns are resized to fit, editing
            // is allowed, and then the processor-specific column and cell settings are applied.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.AllowUpdate = DefaultableBoolean.True;
            ReDesignGrid();
            EnableCells();
        }

        /// <summary>
        /// Walks the first band's columns by key. Description is read-only, Select is an editable
        /// check box, and the cash-back and signature-limit columns show only for the one processor
        /// type each is tied to.
        /// </summary>
        private void ReDesignGrid()
        {
            //set Excludcolumn & cell activation(optional)
            foreach (UltraGridColumn col in this.grdCardTypes.DisplayLayout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "Description":
                        col.CellActivation = Activation.Disabled;
                        break;
                    case "Select": 
                        col.Style = ColumnStyle.CheckBox;
                        col.CellClickAction = CellClickAction.Edit;
                        break;
                    case "SupportCashBack":
                        // Both cash-back columns are shown only for the same single processor type
                        // and hidden for every other. Their values are still copied in
                        // ReadProperties whether shown or not.
                        if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Vantiv)
                        {
                            col.Hidden = false;
                            col.Style = ColumnStyle.CheckBox;
                            col.CellClickAction = CellClickAction.Edit;
                        }
                        else
                            col.Hidden = true;
                        break;
                    case "CashBackLimit":
                        if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Vantiv)
                        {
                            col.Hidden = false;
                            // Limits use the currency style and become editable on click, like the
                            // Select check box.
                            col.Style = ColumnStyle.Currency;
                            col.CellClickAction = CellClickAction.Edit;
                        }
                        else
                            col.Hidden = true;
                        break;
                    case "SignatureLimit":
                        // The signature limit column follows the same show-or-hide rule, but is
                        // tied to a different processor type than the cash-back columns.
                        if (((EftProcessorType)cmbProcessorType.Value) == EftProcessorType.Shift4)
                        {
                            col.Hidden = false;
                            col.Style = ColumnStyle.Currency;
                            col.CellClickAction = CellClickAction.Edit;
                        }
                        else
                            col.Hidden = true;
                        break;
                    default:
                        // Any column with a key not listed above is hidden and kept out of the
                        // column chooser. A new CardType property therefore stays invisible in the
                        // grid until a case is added here.
                        col.Hidden = true;
                        col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;

                }
            }
        }
        #endregion

    }
}
