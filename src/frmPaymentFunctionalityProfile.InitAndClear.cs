/*
 * Fills the payment-functionality profile card: it sets the localized captions, prepares the form
 * and toolbar, loads a record through BO, and copies the loaded profile into the controls.
 * InitRecord loads or initializes the record, calls base.InitRecord, then InitRecordControl.
 * InitRecordControl stores BO.current in _borPaymentFunctionalityProfile, which SetDetails and
 * LoadConfig both read. LoadConfig reads the profile's configuration XML and fills the controls in
 * each block whose processor type matches the profile. When that XML is null, it resets every
 * processor's controls through ClearAll. The Clear_* methods set text to empty, Tag to 0, check
 * boxes to unchecked and combos to no selection.
 */
#region "Package Details"

using Infragistics.Win.UltraWinCombo;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.EFT;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using System;
using System.Linq;
using System.Xml;

#endregion "Package Details"

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmPaymentFunctionalityProfile : frmBaseCard
    {
        /// <summary>
        /// Assigns every caption from AppResource. Several processor panels reuse the same resource
        /// strings for their address-verification, customer, gift-card and cash-back captions, so
        /// changing one resource entry changes all of those panels.
        /// </summary>
        private void AssignLabel()
        {
            // Only these two top-level labels get a trailing colon appended; the
            // processor-specific captions are used exactly as stored in the resources.
            lblEFTProfile.Text = AppResource.PAYMENTFUNCTIONALITY + ":";
            lblProcessorType.Text = AppResource.LBL_PROCESSOR_TYPE + ":";
            lblDiscountItem_Cayan.Text = AppResource.LBL_DISCOUNT_ITEM_NON_INVENOTRY;
            lblGiftCardItem_Cayan.Text = AppResource.LBL_GIFT_CARD_NON_INVENTORY;
            lblCashBackItem_Cayan.Text = AppResource.LBL_CASH_BACK_NON_INVENOTRY_NON_TAXABLE;

            gbAddressVerification_Heartland.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAddressVerification_Heartland.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAVSRTAT_Heartland.Text = AppResource.LBL_AVSRTAT;
            gbCustomer_Heartland.Text = AppResource.LBL_CUSTOMER;
            lblSCTT_Heartland.Text = AppResource.LBL_SCTT;
            lblGiftCard_Heartland.Text = AppResource.LBL_GIFT_CARD_NON_INVENTORY;

            lblGratuityItem_Optomany.Text = AppResource.LBL_GRATUITY_ITEM_NON_INVENTORY_NON_TAXABLE;
            lblCharityItem_Optomany.Text = AppResource.LBL_CHARITY_ITEM_NON_INVENTORY_NON_TAXABLE;

            gbAddressVerification_Shift4.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAddressVerification_Shift4.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAVSRTAT_Shift4.Text = AppResource.LBL_AVSRTAT;
            gbCustomer_Shift4.Text = AppResource.LBL_CUSTOMER;
            lblSCTT_Shift4.Text = AppResource.LBL_SCTT;

            gbShift4ItemSetting_Shift4.Text = AppResource.LBL_SHIFT4_ITEM_SETTING;
            lblGiftCardItem_Shift4.Text = AppResource.LBL_GIFT_CARD_NON_INVENTORY;
            gbShift4PartialAuthorizationItemSettings_Shift4.Text = AppResource.LBL_SHIFT4_PARTIAL_AUTHORIZATION_ITEM_SETTINGS;
            lblCashBackItem_Shift4.Text = AppResource.LBL_CASH_BACK_NON_INVENOTRY_NON_TAXABLE;

            gbCustomer_SmartMerchants.Text = AppResource.LBL_CUSTOMER;
            lblSCTT_SmartMerchants.Text = AppResource.LBL_SCTT;
            lblCashBack_SmartMerchants.Text = AppResource.LBL_CASH_BACK_NON_INVENOTRY_NON_TAXABLE;
            lblGratuityItem_SmartMerchants.Text = AppResource.LBL_GRATUITY_ITEM_NON_INVENTORY_NON_TAXABLE;
            lblCharityItem_SmartMerchants.Text = AppResource.LBL_CHARITY_ITEM_NON_INVENTORY_NON_TAXABLE;

            gbAddressVerification_Vantiv.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAddressVerification_Vantiv.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAVSRTAT_Vantiv.Text = AppResource.LBL_AVSRTAT;
            gbCustomer_Vantiv.Text = AppResource.LBL_CUSTOMER;
            lblSCTT_Vantiv.Text = AppResource.LBL_SCTT;
            lblGiftCard_Vantiv.Text = AppResource.LBL_GIFT_CARD_NON_INVENTORY;
            lblCashBackItem_Vantiv.Text = AppResource.LBL_CASH_BACK_NON_INVENOTRY_NON_TAXABLE;

            gbAddressVerification_Varifone.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAddressVerification_Varifone.Text = AppResource.LBL_ADDRESS_VARIFICATION;
            lblAVSRTAT_Varifone.Text = AppResource.LBL_AVSRTAT;
            gbCustomer_Varifone.Text = AppResource.LBL_CUSTOMER;
            lblSCTT_Varifone.Text = AppResource.LBL_SCTT;
            lblCharityItem_Varifone.Text = AppResource.LBL_GRATUITYTIP_ITEM_NON_INVENTORY_NON_TAXABLE1;

            lblGiftCardItem_WorldPay.Text = AppResource.LBL_GIFT_CARD_NON_INVENTORY;
            btnFirstMileConfiguration_WorldPay.Text = AppResource.BTN_FIRST_MILE_CONFIGURATION;
            lblCashBackItem_WorldPay.Text = AppResource.LBL_CASH_BACK_NON_INVENOTRY_NON_TAXABLE;

            lblDiscountIndex.Text = AppResource.LBL_DISCOUNTITEM_NONINV_NONTAX;
        }

        /// <summary>
        /// Runs the base setup first. A read-only card is kept out of the taskbar. The result is
        /// always true, whatever the base call returned.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            // Hides the shared toolbar's refresh tool, looked up by its key, so this card offers
            // no refresh command.
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        /// <summary>
        /// Always starts on the first tab. Add with ID 0 builds a blank record and card types. Add
        /// with a nonzero ID loads that existing record, which InitRecordControl later turns into a
        /// new copy. Any other action loads the record and switches to the processor's tab.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            utcMain.SelectedTab = utcMain.Tabs[0];
            bool loaded;
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    // InitRec prepares an empty record, and LoadcardType is given the same zero ID
                    // to fill the card-type list for that new record.
                    loaded = BO.InitRec();
                    BO.LoadcardType(ID);
                    this.Text = AppResource.PAYMENTFUNCTIONALITY;
                }

                else
                {
                    loaded = BO.Load(ID);
                    this.Text = AppResource.PAYMENTFUNCTIONALITY;
                }
            }
            else
            {
                loaded = BO.Load(ID);

                // The combo is read here before SetDetails assigns it from the newly loaded
                // profile, so the tab is chosen from whatever value the combo holds at this
                // moment. The tab key is the combo value converted to a string.
                if (cmbProcessorType.SelectedIndex > -1)
                    utcMain.SelectedTab = utcMain.Tabs[Convert.ToString(cmbProcessorType.Value)];
                this.Text = AppResource.PAYMENTFUNCTIONALITY;
            }

            // A failed load or init returns false before base.InitRecord and InitRecordControl
            // run, so the controls keep their previous contents.
            if (!loaded)
                return false;

            base.InitRecord(action, ID);

            // Puts the cursor in the profile-name box before the fields are filled.
            ActiveControl = txtEFTProfile;

            InitRecordControl();

            return true;
        }

        /// <summary>
        /// Record navigation is handed to the shared Navigator, passing this form so it can reload
        /// the card.
        /// </summary>
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Copies the current business object into the shared field that SetDetails and LoadConfig
        /// read, then fills the controls from it.
        /// </summary>
        protected override void InitRecordControl()
        {
            _borPaymentFunctionalityProfile = BO.current;

            if (Action == CardFormAction.Add)
            {
                // In Add mode a nonzero ID means an existing profile was loaded as a template.
                // Zeroing the ID and blanking the profile name makes it a new, unnamed record that
                // still carries the template's settings.
                if (_borPaymentFunctionalityProfile.ID != 0)
                {
                    _borPaymentFunctionalityProfile.ID = 0;
                    _borPaymentFunctionalityProfile.ProfileID = "";
                    cmbProcessorType.Value = 0;
                }
            }
            SetDetails(_borPaymentFunctionalityProfile);
        }

        /// <summary>
        /// Fills the header fields, card-type grid, tender grid and processor options. The
        /// parameter fills only the name and processor combo. The grid and LoadConfig read the
        /// _borPaymentFunctionalityProfile field, which is the same object when called from
        /// InitRecordControl.
        /// </summary>
        private void SetDetails(borPaymentFunctionalityProfile borPaymentFunctionalityProfile)
        {
            txtEFTProfile.Text = borPaymentFunctionalityProfile.ProfileID;
            cmbProcessorType.Value = borPaymentFunctionalityProfile.ProcessorType;

            // When the processor type gives the combo no value, the first entry is selected so the
            // combo is never left empty.
            if (cmbProcessorType.Value == null)
                cmbProcessorType.SelectedIndex = 0;

            // Binds the grid directly to the profile's card-type collection, so edits in the grid
            // act on that collection.
            grdCardTypes.DataSource = _borPaymentFunctionalityProfile.CardTypes;

            // Call tender type details
            Call_TenderType_Grid();
            // Runs last so the options are read after the processor type has been set on the
            // combo.
            LoadConfig();
        }

        /// <summary>
        /// Each processor-specific item box keeps a display name in Text and an item identifier in
        /// Tag. Clearing sets Tag to the integer 0, while LoadConfig stores the string read from
        /// XML, so code reading Tag must accept both forms.
        /// </summary>
        private void Clear_Cayan()
        {
            txtDiscountItem_Cayan.Text = txGiftCardItem_Cayan.Text = txtCashBackItem_Cayan.Text =  string.Empty;

            txtDiscountItem_Cayan.Tag = txGiftCardItem_Cayan.Tag = txtCashBackItem_Cayan.Tag = 0;
        }

        private void Clear_Heartland()
        {
            chkAddressVerification_Heartland.Checked = false;

            // SelectedIndex -1 leaves the address-verification level combo with no selection.
            cmbAVSRTAT_Heartland.SelectedIndex = -1;

            chkSCTT_Heartland.Checked = false;

            txtGiftCard_Heartland.Text = "";
            txtGiftCard_Heartland.Tag = 0;
        }
        /// <summary>
        /// Resets the SmartPayCA address-verification check, its level combo, the token check and
        /// the gift item.
        /// </summary>
        private void Clear_SmartPayCA()
        {
            Chk_AVSSmartPayCA.Checked = false;

            cmb_AVSSmartPayCA.SelectedIndex = -1;
            Chk_TokenSmartPayCA.Checked = false;
            txtGiftItem_SmartPayCA.Text = "";
            txtGiftItem_SmartPayCA.Tag = 0;
        }
        private void Clear_Optomany()
        {
            txtCharityItem_Optomany.Text = txtGratuityItem_Optomany.Text = string.Empty;

            txtCharityItem_Optomany.Tag = txtGratuityItem_Optomany.Tag = 0;
        }

        /// <summary>
        /// Unlike the other processors, the Shift4 level combo is cleared through its Text and Tag
        /// rather than through SelectedIndex.
        /// </summary>
        private void Clear_Shift4()
        {
            chkAddressVerification_Shift4.Checked = false;

            cmbAVSRTAT_Shift4.Text = "";
            cmbAVSRTAT_Shift4.Tag = 0;

            chkSCTT_Shift4.Checked = false;

            txtGiftCardItem_Shift4.Text = "";
            txtGiftCardItem_Shift4.Tag = 0;

            txtCashBackItem_Shift4.Text = "";
            txtCashBackItem_Shift4.Tag = 0;
        }

        private void Clear_SmartMerchants()
        {
            chkSCTT_SmartMerchants.Checked = false;
            chkAllowTip_SmartMerchants.Checked = false;

            txtGratuityItem_SmartMerchants.Text = "";
            txtGratuityItem_SmartMerchants.Tag = 0;

            txtCharityItem_SmartMerchants.Text = "";
            txtCharityItem_SmartMerchants.Tag = 0;
        }

        /// <summary>
        /// Also resets the Vantiv forced-entry combo and amount-confirmation check. The Vantiv
        /// gift-card receipt check is reset in ClearAll instead.
        /// </summary>
        private void Clear_Vantiv()
        {
            chkAddressVerification_Vantiv.Checked = false;

            cmbAVSRTAT_Vantiv.SelectedIndex = -1;

            chkSCTT_Vantiv.Checked = false;
            chkEnableCustToken_Vantiv.Checked = false;

            txtGiftCard_Vantiv.Text = "";
            txtGiftCard_Vantiv.Tag = 0;


            txtCashBackItem_Vantiv.Text = "";
            txtCashBackItem_Vantiv.Tag = 0;

            cmbForceEntryType_Vantiv.SelectedIndex = -1;

            chkAmtConformation_Vantiv.Checked = false;
        }
        /// <summary>
        /// Resets the VeriFone controls (spelled _Verifone), which are not the _Varifone labels
        /// captioned in AssignLabel.
        /// </summary>
        private void Clear_Varifone()
        {
            chkAddressVerification_Verifone.Checked = false;

            cmbAVSRTAT_Verifone.SelectedIndex = -1;

            chkSCTT_Verifone.Checked = false;

            txtCharityItem_Verifone.Text = "";
            txtCharityItem_Verifone.Tag = 0;
        }

        private void Clear_WorldPay()
        {
            txtGiftCardItem_WorldPay.Text = "";
            txtGiftCardItem_WorldPay.Tag = 0;

            txtCashBackItem_WorldPay.Text = "";
            txtCashBackItem_WorldPay.Tag = 0;
        }
        /// <summary>
        /// Resets the single cash-back item box on the index panel.
        /// </summary>
        private void Clear_Index()
        {
            txtCashBack_Index.Text = "";
            txtCashBack_Index.Tag = 0;
        }
        /// <summary>
        /// Runs every per-processor clear method. It then resets the controls that have no clear
        /// method of their own: Vantiv receipts, VeriFone auto-login and card-not-present, Elavon,
        /// WorldPay UK, CardConnect, SoundPayment, Sterling, TDMS, Tyro, PaymentLogistics and the
        /// SmartMerchants cash-back box. In this file it is reached only when the configuration XML
        /// is null.
        /// </summary>
        private void ClearAll()
        {
            Clear_Heartland();
            Clear_Optomany();
            Clear_Shift4();
            Clear_SmartMerchants();
            Clear_Vantiv();
            Clear_Cayan();
            Clear_Varifone();
            Clear_WorldPay();
            Clear_Index();
            Clear_SmartPayCA();

            chkPrintDeclineRec.Checked = ChkGCCardReciepts_Vantiv.Checked = chkAutoLogin.Checked = chkEnableCNPOpt.Checked = false;
            chkToken_Elavon.Checked = chkCNP_WPUK.Checked = false;
            uceAmountConfirmationPromt.Checked = uceBypassPINForDebit.Checked = uceDebitSupport.Checked = false;
            uceDisableEMVSign.Checked = uceDisableZipCodePrompt.Checked = uceSupportSign.Checked = false;

            txtCahsback_SmartMerchants.Text = txtCashBack_SoundPayment.Text = txtGift_SoundPayment.Text = string.Empty;
            txtCahsback_SmartMerchants.Tag = txtCashBack_SoundPayment.Tag = txtGift_SoundPayment.Tag = 0;
            txtGiftCardItem_Streling.Text = txtGiftCardItem_TDMS.Text = txtSurchargesItem_Tyro.Text = txtGiftItemPayG.Text = string.Empty;
            txtGiftCardItem_Streling.Tag = txtGiftCardItem_TDMS.Tag = txtSurchargesItem_Tyro.Tag = txtGiftItemPayG.Tag = 0;
        }
        /// <summary>
        /// There are three cases. Null XML clears all processor controls. An empty string changes
        /// nothing. Non-empty XML is parsed. No clearing happens before parsing, so controls of
        /// processors other than the profile's keep whatever they held. Every path that returns
        /// gives true; parse or conversion errors are not caught here.
        /// </summary>
        public bool LoadConfig()
        {
            var CONFIGURATIONXML = _borPaymentFunctionalityProfile.CONFIGURATIONXML;
            if (CONFIGURATIONXML == null)
            {
                ClearAll();
                return true;
            }

            if (!string.IsNullOrEmpty(CONFIGURATIONXML))
            {
                // Wraps the string in the XML helper, takes the root element, then selects the
                // single options node by the cxmlOptions path. Without that node nothing below is
                // loaded.
                XML _cxXML = new XML(CONFIGURATIONXML);

                XmlNode _cxRootNode = _cxXML.DocumentElement;

                XmlNode _cXmlOptions = _cxRootNode.SelectSingleNode(cxmlOptions);

                if (_cXmlOptions != null)
                {
                    // Values come in pairs of keys: the plain key fills Tag with the item
                    // identifier and the ...Text key fills Text with the name shown to the user.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Cayan)
                    {
                        txtDiscountItem_Cayan.Tag = _cxXML.XMLString(_cXmlOptions, cxmlDiscountItem);
                        txtDiscountItem_Cayan.Text = _cxXML.XMLString(_cXmlOptions, cxmlDiscountItemText);
                        txGiftCardItem_Cayan.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txGiftCardItem_Cayan.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);
                        txtCashBackItem_Cayan.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItem);
                        txtCashBackItem_Cayan.Text = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItemText);
                        // Optional flags are read only when their key appears in the options'
                        // inner XML. This is a plain substring test on the raw text. The stored
                        // value goes through Int16 to bool: "1" gives 1, then true; "0" gives
                        // false. A non-numeric value throws.
                        if (_cXmlOptions.InnerXml.Contains(cxmlPrintDeclineReceiptText))
                            chkPrintDeclineRec.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlPrintDeclineReceiptText)));
                    }

                    // The Heartland address verification, its level and the customer-not-present
                    // flag come from profile properties, not the XML. Only the gift-card item is
                    // read from the options node.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Heartland)
                    {
                        chkAddressVerification_Heartland.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.AddressVerification);

                        cmbAVSRTAT_Heartland.Value = _borPaymentFunctionalityProfile.AddressVerificationLevel;

                        chkSCTT_Heartland.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);

                        txtGiftCard_Heartland.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftCard_Heartland.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);
                    }

                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Optomany)
                    {
                        txtGratuityItem_Optomany.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGratuityItem);
                        txtGratuityItem_Optomany.Text = _cxXML.XMLString(_cXmlOptions, cxmlGratuityItemText);
                        txtCharityItem_Optomany.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCharityItem);
                        txtCharityItem_Optomany.Text = _cxXML.XMLString(_cXmlOptions, cxmlCharityItemText);
                    }

                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Shift4)
                    {
                        chkAddressVerification_Shift4.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.AddressVerification);

                        cmbAVSRTAT_Shift4.Value = _borPaymentFunctionalityProfile.AddressVerificationLevel;

                        chkSCTT_Shift4.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);

                        txtGiftCardItem_Shift4.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftCardItem_Shift4.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);

                        txtCashBackItem_Shift4.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItem);
                        txtCashBackItem_Shift4.Text = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItemText);
                    }

                    // The SmartMerchants cash-back pair fills txtCahsback_SmartMerchants, which is
                    // cleared in ClearAll rather than in Clear_SmartMerchants.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.SmartMerchants)
                    {
                        chkSCTT_SmartMerchants.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);

                        if (_cXmlOptions.InnerXml.Contains(cxmlAllowTip))
                            chkAllowTip_SmartMerchants.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlAllowTip)));

                        txtGratuityItem_SmartMerchants.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGratuityItem);
                        txtGratuityItem_SmartMerchants.Text = _cxXML.XMLString(_cXmlOptions, cxmlGratuityItemText);

                        txtCharityItem_SmartMerchants.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCharityItem);
                        txtCharityItem_SmartMerchants.Text = _cxXML.XMLString(_cXmlOptions, cxmlCharityItemText);

                        txtCahsback_SmartMerchants.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItem);
                        txtCahsback_SmartMerchants.Text = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItemText);


                    }

                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Vantiv)
                    {
                        chkAddressVerification_Vantiv.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.AddressVerification);

                        cmbAVSRTAT_Vantiv.Value = _borPaymentFunctionalityProfile.AddressVerificationLevel;

                        chkSCTT_Vantiv.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);
                        txtGiftCard_Vantiv.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftCard_Vantiv.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);

                        txtCashBackItem_Vantiv.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItem);
                        txtCashBackItem_Vantiv.Text = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItemText);

                        // The stored number is cast straight to enumForceEntryType; for example,
                        // "2" selects the member whose value is 2.
                        if (_cXmlOptions.InnerXml.Contains(cxmlForceEntryType))
                            cmbForceEntryType_Vantiv.Value = (enumForceEntryType)Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlForceEntryType));

                        if (_cXmlOptions.InnerXml.Contains(cxmlSaveToken))
                            chkEnableCustToken_Vantiv.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlSaveToken)));

                        if (_cXmlOptions.InnerXml.Contains(cxmlAmountConform))
                            chkAmtConformation_Vantiv.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlAmountConform)));

                        if (_cXmlOptions.InnerXml.Contains(cxmlGCprinting))
                            ChkGCCardReciepts_Vantiv.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlGCprinting)));

                    }

                    // The VeriFone charity box is filled from the gratuity keys, not the charity
                    // keys.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.VeriFone)
                    {
                        chkAddressVerification_Verifone.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.AddressVerification);

                        cmbAVSRTAT_Verifone.Value = _borPaymentFunctionalityProfile.AddressVerificationLevel;

                        chkSCTT_Verifone.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);

                        txtCharityItem_Verifone.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGratuityItem);
                        txtCharityItem_Verifone.Text = _cxXML.XMLString(_cXmlOptions, cxmlGratuityItemText);
                        // These two flags use Convert.ToBoolean on the string itself, so they
                        // expect "True" or "False" rather than the "1"/"0" read through Int16
                        // elsewhere; "1" would throw. A missing or empty value gives false.
                        chkAutoLogin.Checked = _cxXML.XMLString(_cXmlOptions, cxmlAutologCheck) != "" ? Convert.ToBoolean(_cxXML.XMLString(_cXmlOptions, cxmlAutologCheck)) : false;
                        chkEnableCNPOpt.Checked = _cxXML.XMLString(_cXmlOptions, cxmlEnableCNPOpt) != "" ? Convert.ToBoolean(_cxXML.XMLString(_cXmlOptions, cxmlEnableCNPOpt)) : false;
                    }

                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.WorldPay)
                    {
                        txtGiftCardItem_WorldPay.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftCardItem_WorldPay.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);

                        txtCashBackItem_WorldPay.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItem);
                        txtCashBackItem_WorldPay.Text = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItemText);
                    }
                    // SoundPayment reads the same shared cash-back and gift-card keys as the other
                    // processors, into its own boxes.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.SoundPayment)
                    {
                        txtCashBack_SoundPayment.Tag = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItem);
                        txtCashBack_SoundPayment.Text = _cxXML.XMLString(_cXmlOptions, cxmlCashBackItemText);
                        txtGift_SoundPayment.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGift_SoundPayment.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);

                    }

                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Sterling)
                    {
                        txtGiftCardItem_Streling.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftCardItem_Streling.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);
                    }
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Tdms)
                    {
                        txtGiftCardItem_TDMS.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftCardItem_TDMS.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);
                    }
                    // The Elavon token check is driven by the profile's CustomerNotPresent
                    // property, not by the XML.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Elavon)
                    {                        
                        chkToken_Elavon.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);
                    }
                    // Each of the six CardConnect flags is optional and follows the same presence
                    // test and Int16-to-bool rule; a missing key leaves its check box unchanged.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.CardConnect)
                    {
                        if (_cXmlOptions.InnerXml.Contains(cxmlEnableAmountConfirmationPrompt))
                            uceAmountConfirmationPromt.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlEnableAmountConfirmationPrompt)));
                        if (_cXmlOptions.InnerXml.Contains(cxmlByPassPINForDebit))
                            uceBypassPINForDebit.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlByPassPINForDebit)));
                        if (_cXmlOptions.InnerXml.Contains(cxmlSupportDebitTransaction))
                            uceDebitSupport.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlSupportDebitTransaction)));
                        if (_cXmlOptions.InnerXml.Contains(cxmlDisableSignatureForEMV))
                            uceDisableEMVSign.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlDisableSignatureForEMV)));
                        if (_cXmlOptions.InnerXml.Contains(cxmlDisableZipCOdePrompt))
                            uceDisableZipCodePrompt.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlDisableZipCOdePrompt)));
                        if (_cXmlOptions.InnerXml.Contains(cxmlSupportSignature))
                            uceSupportSign.Checked = Convert.ToBoolean(Convert.ToInt16(_cxXML.XMLString(_cXmlOptions, cxmlSupportSignature)));
                    }
                    // The WorldPay UK card-not-present check also mirrors the CustomerNotPresent
                    // property.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.WorldPayUK)
                    {
                        chkCNP_WPUK.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);
                    }
                    // Tyro uses its own surcharge item keys instead of the gift-card or cash-back
                    // keys.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.Tyro)
                    {
                        txtSurchargesItem_Tyro.Tag = _cxXML.XMLString(_cXmlOptions, cxmlSurchargesItem);
                        txtSurchargesItem_Tyro.Text = _cxXML.XMLString(_cXmlOptions, cxmlSurchargesItemText);
                    }
                    // SmartPayCA takes address verification, its level and the token flag from
                    // profile properties, and only the gift item from the XML.
                    if (_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.SmartPayCA)
                    {
                        Chk_AVSSmartPayCA.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.AddressVerification);
                        cmb_AVSSmartPayCA.Value = _borPaymentFunctionalityProfile.AddressVerificationLevel;
                        Chk_TokenSmartPayCA.Checked = Convert.ToBoolean(_borPaymentFunctionalityProfile.CustomerNotPresent);
                        txtGiftItem_SmartPayCA.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftItem_SmartPayCA.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);
                    }
                    // PaymentLogistics fills txtGiftItemPayG from the shared gift-card keys.
                    if(_borPaymentFunctionalityProfile.ProcessorType == EftProcessorType.PaymentLogistics)
                    {
                        txtGiftItemPayG.Tag = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItem);
                        txtGiftItemPayG.Text = _cxXML.XMLString(_cXmlOptions, cxmlGiftCardItemText);
                    }
                }
            }
            return true;
        }
    }
}
