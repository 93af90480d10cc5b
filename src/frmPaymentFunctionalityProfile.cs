/*
 * A Windows Forms card screen for a payment functionality profile, with per-processor tab pages of
 * settings such as gift card, cash back, charity, gratuity, address verification and PIN pad
 * options. The constructor builds the controls, loads the processor type list into
 * cmbProcessorType, and fills five address verification combos and the Vantiv entry type combo
 * with fixed choices. It then creates the PaymentFunctionalityProfile business object, sets
 * FormName, calls AssignLabel and selects the utcMain tab whose key matches the selected
 * processor. RecordID and ParentRecordID both read the one _RecordID field, and CBO hands out the
 * business object created in the constructor.
 */
namespace MELDADEX.RMSPOP.Forms
{
    #region Namespaces

    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using MELDADEX.APP.Common;
    using MELDADEX.APP.DB;
    using MELDADEX.APP.DB.LookUp;
    using MELDADEX.APP.Forms.Common;
    using MELDADEX.APP.Resources;
    using MELDADEX.RMS.AR.BO;
    using MELDADEX.RMSPOP.Common;
    using MELDADEX.RMSPOP.DB;
    using MELDADEX.RMSPOP.Forms.Base;
    using MELDADEX.SR.Rules;
    using System;
    #endregion

    /// <summary>
    /// contain all methods to handle PaymentFunctionalityProfile screen
    /// </summary>
    public partial class frmPaymentFunctionalityProfile : frmBaseCard
    {
        #region Attributes

        /// <summary>
        /// Created once in the constructor and returned by CBO, so callers of CBO work on the same
        /// instance this form holds rather than a copy made per call.
        /// </summary>
        private PaymentFunctionalityProfile BO;
        private string FirstMileSettings;
        /// <summary>
        /// Backing value for both RecordID and ParentRecordID; it keeps the int default of 0 until
        /// something assigns it, so a freshly constructed form reports 0 for both.
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// The cxml constants give each setting a fixed name; the string value, not the constant's
        /// identifier, is what any lookup sees, so spelling and case, as in the uppercase
        /// CONFIGURATIONXML beside Configuration, must be kept exactly when editing.
        /// </summary>
        private const string cxmlConfiguration = "Configuration";
        private const string cxmlOptions = "CONFIGURATIONXML";

        /// <summary>
        /// Item settings come in pairs with a companion key ending in Text, for example
        /// DiscountItem with DiscountItemText and GiftCardItem with GiftCardItemText, so adding a
        /// new item setting means adding both names.
        /// </summary>
        private const string cxmlDiscountItem = "DiscountItem";
        private const string cxmlGiftCardItem = "GiftCardItem";
        private const string cxmlDiscountItemText = "DiscountItemText";
        private const string cxmlGiftCardItemText = "GiftCardItemText";

        /// <summary>
        /// The identifier says ForceEntryType but the stored name is just EntryType; its choices
        /// are the three enumForceEntryType values that Fill_ForceEntryType loads into the Vantiv
        /// combo.
        /// </summary>
        private const string cxmlForceEntryType = "EntryType";
        private const string cxmlSaveToken = "SaveToken";
        /// <summary>
        /// The identifier is spelled AmountConform while the string value is AmountConfirmation;
        /// the value is what counts, so do not rename the string to match the identifier.
        /// </summary>
        private const string cxmlAmountConform = "AmountConfirmation";

        private const string cxmlGratuityItem = "GratuityItem";
        private const string cxmlGratuityItemText = "GratuityItemText";
        private const string cxmlCharityItem = "CharityItem";
        private const string cxmlCharityItemText = "CharityItemText";

        private const string cxmlSurchargesItem = "SurchargesItem";
        private const string cxmlSurchargesItemText = "SurchargesItemText";

        /// <summary>
        /// Unlike its Item-suffixed neighbours, the value here is FirstMileSettings, the same text
        /// as the FirstMileSettings field name, while the companion key is FirstMileSettingsText.
        /// </summary>
        private const string cxmlFirstMileItem = "FirstMileSettings";
        private const string cxmlFirstMileItemText = "FirstMileSettingsText";

        private const string cxmlCashBackItem = "CashBackItem";
        private const string cxmlCashBackItemText = "CashBackItemText";

        private const string cxmlAllowTip = "AllowTip";

        /// <summary>
        /// The identifier reads GCprinting but the value is GCReceiptsPrinting, so searches for the
        /// stored name need the full value text.
        /// </summary>
        private const string cxmlGCprinting = "GCReceiptsPrinting";

        /// <summary>
        /// This constant ends in Text yet its value is AutologinDelay with no suffix, while
        /// PrintDeclineReceiptText below keeps the suffix in its value; the two naming patterns are
        /// not interchangeable.
        /// </summary>
        private const string cxmlAutologinDelayText = "AutologinDelay";
        private const string cxmlAutologCheck = "AutologinCheck";
        private const string cxmlEnableCNPOpt = "EnableCNPOpt";
        private const string cxmlPrintDeclineReceiptText = "PrintDeclineReceiptText";
        /// <summary>
        /// The PIN pad group of names runs from here to DisableSignatureForEMV; note that
        /// DisableZipCOdePrompt carries a capital O inside both the identifier and the value and
        /// has to be typed exactly that way.
        /// </summary>
        private const string cxmlEnableAmountConfirmationPrompt = "EnableAmountConfirmationPrompt";
        private const string cxmlSupportSignature = "SupportSignature";
        private const string cxmlSupportDebitTransaction = "SupportDebitTransaction";
        private const string cxmlByPassPINForDebit = "ByPassPINForDebit";
        private const string cxmlDisableZipCOdePrompt = "DisableZipCOdePrompt";
        private const string cxmlDisableSignatureForEMV = "DisableSignatureForEMV";

        #endregion Attributes

        #region Controls

        /// <summary>
        /// Designer container for non-visual components; it starts out null and is only filled if
        /// the designer code creates components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Text box and processor combo near the top of the form; cmbProcessorType's value also
        /// selects which main tab is shown.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEFTProfile;
        private Infragistics.Win.Misc.UltraLabel lblProcessorType;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblEFTProfile;
        /// <summary>
        /// Its designer items are cleared in the constructor and replaced by the ValueList from
        /// EftProcessorCommon, so the values it can hold come from that list, not from the
        /// designer.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbProcessorType;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkVoidTransaction;
        private Infragistics.Win.Misc.UltraLabel lblVoidTransaction;
        /// <summary>
        /// Top-level tab control with one page per processor; the constructor looks its tabs up by
        /// key using the processor combo's value as text, so tab keys and processor values have to
        /// match.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        /// <summary>
        /// From here on, each processor page holds its own nested tab control with a shared
        /// controls page; controls carry the processor name as a suffix, for example _Shift4,
        /// _Heartland or _Vantiv.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcShift4;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcBanctek;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcCayan;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcHeartland;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcOptomany;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl17;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcPCEFTPOS;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage7;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcSmartMerchants;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl23;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcTransactionService;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage10;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcVantiv;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl26;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcVarifone;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage12;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl28;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcWorldPay;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage13;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl30;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txGiftCardItem_Cayan;
        private Infragistics.Win.Misc.UltraLabel lblGiftCardItem_Cayan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiscountItem_Cayan;
        private Infragistics.Win.Misc.UltraLabel lblDiscountItem_Cayan;
        private Infragistics.Win.Misc.UltraLabel lblAVSRTAT_Heartland;
        private Infragistics.Win.Misc.UltraLabel lblAddressVerification_Heartland;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftCard_Heartland;
        private Infragistics.Win.Misc.UltraLabel lblGiftCard_Heartland;
        private Infragistics.Win.Misc.UltraLabel lblSCTT_Heartland;
        /// <summary>
        /// One of five address verification combos filled by Fill_Status in the constructor; it
        /// starts on index 0, the None level.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAVSRTAT_Heartland;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAddressVerification_Heartland;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSCTT_Heartland;
        private Infragistics.Win.Misc.UltraGroupBox gbAddressVerification_Heartland;
        private Infragistics.Win.Misc.UltraGroupBox gbCustomer_Heartland;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCharityItem_Optomany;
        private Infragistics.Win.Misc.UltraLabel lblCharityItem_Optomany;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGratuityItem_Optomany;
        private Infragistics.Win.Misc.UltraLabel lblGratuityItem_Optomany;
        private Infragistics.Win.Misc.UltraGroupBox gbAddressVerification_Shift4;
        /// <summary>
        /// Shift4 address verification combo, loaded with the same four levels as the Heartland one
        /// and starting on None.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAVSRTAT_Shift4;
        private Infragistics.Win.Misc.UltraLabel lblAddressVerification_Shift4;
        private Infragistics.Win.Misc.UltraLabel lblAVSRTAT_Shift4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAddressVerification_Shift4;
        private Infragistics.Win.Misc.UltraGroupBox gbCustomer_Shift4;
        private Infragistics.Win.Misc.UltraLabel lblSCTT_Shift4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSCTT_Shift4;
        private Infragistics.Win.Misc.UltraGroupBox gbShift4PartialAuthorizationItemSettings_Shift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashBackItem_Shift4;
        private Infragistics.Win.Misc.UltraLabel lblCashBackItem_Shift4;
        private Infragistics.Win.Misc.UltraGroupBox gbShift4ItemSetting_Shift4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftCardItem_Shift4;
        private Infragistics.Win.Misc.UltraLabel lblGiftCardItem_Shift4;
        private Infragistics.Win.Misc.UltraGroupBox gbCustomer_SmartMerchants;
        private Infragistics.Win.Misc.UltraLabel lblSCTT_SmartMerchants;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSCTT_SmartMerchants;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCharityItem_SmartMerchants;
        private Infragistics.Win.Misc.UltraLabel lblCharityItem_SmartMerchants;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGratuityItem_SmartMerchants;
        private Infragistics.Win.Misc.UltraLabel lblGratuityItem_SmartMerchants;
        private Infragistics.Win.Misc.UltraGroupBox gbAddressVerification_Vantiv;
        /// <summary>
        /// Vantiv address verification combo, filled by Fill_Status like the other four, so it also
        /// defaults to None.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAVSRTAT_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblAddressVerification_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblAVSRTAT_Vantiv;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAddressVerification_Vantiv;
        private Infragistics.Win.Misc.UltraGroupBox gbCustomer_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblSCTT_Vantiv;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSCTT_Vantiv;
        private Infragistics.Win.Misc.UltraGroupBox gbAddressVerification_Varifone;
        /// <summary>
        /// The combo and check editor use the spelling Verifone while the group box and labels
        /// around them use Varifone; both spellings refer to the same processor page, so a rename
        /// has to cover both.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAVSRTAT_Verifone;
        private Infragistics.Win.Misc.UltraLabel lblAddressVerification_Varifone;
        private Infragistics.Win.Misc.UltraLabel lblAVSRTAT_Varifone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAddressVerification_Verifone;
        private Infragistics.Win.Misc.UltraGroupBox gbCustomer_Varifone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCharityItem_Verifone;
        private Infragistics.Win.Misc.UltraLabel lblSCTT_Varifone;
        private Infragistics.Win.Misc.UltraLabel lblCharityItem_Varifone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSCTT_Verifone;
        private Infragistics.Win.Misc.UltraPanel upGiftCardItem;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftCardItem_WorldPay;
        private Infragistics.Win.Misc.UltraButton btnFirstMileConfiguration_WorldPay;
        private Infragistics.Win.Misc.UltraLabel lblGiftCardItem_WorldPay;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashBackItem_Cayan;
        private Infragistics.Win.Misc.UltraLabel lblCashBackItem_Cayan;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
        /// <summary>
        /// Cash back and item fields for the Index processor page, alongside the card types grid.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashBack_Index;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdCardTypes;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage15;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl19;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftCardItem_Index;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiscountItem_Index;
        private Infragistics.Win.Misc.UltraLabel lblDiscountIndex;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl20;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl5_Sterling;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage17;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl18;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage18;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl6;
        /// <summary>
        /// Streling is the spelling used in these control names and has to be used as is when
        /// referencing them.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftCardItem_Streling;
        private Infragistics.Win.Misc.UltraLabel lblGiftCardItem_Streling;
        /// <summary>
        /// Cahsback is the spelling in this text box name, while its label uses CashBack.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCahsback_SmartMerchants;
        private Infragistics.Win.Misc.UltraLabel lblCashBack_SmartMerchants;
        private Infragistics.Win.Misc.UltraGroupBox gbForceEntryType_Vantiv;
        /// <summary>
        /// Filled by Fill_ForceEntryType in the constructor with Both, Manual and Swipe, starting
        /// on Both at index 0.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbForceEntryType_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblForceEntryType_Vantiv;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl22;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashBack_SoundPayment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl24;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftCard_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblGiftCard_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblVantivCustToken;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableCustToken_Vantiv;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl10_TDMS;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage23;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl25_TDMS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftCardItem_TDMS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5_TDMS;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage20;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage21;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage22;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGift_SoundPayment;
        private Infragistics.Win.Misc.UltraLabel lblGift_SoundPayment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashBackItem_WorldPay;
        private Infragistics.Win.Misc.UltraLabel lblCashBackItem_WorldPay;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashBackItem_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblCashBackItem_Vantiv;
        private Infragistics.Win.Misc.UltraGroupBox gbDeviceSetting_Vantiv;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAmtConformation_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblAmtConformation_Vantiv;
        private Infragistics.Win.Misc.UltraLabel lblTip_SmartMerchants;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAllowTip_SmartMerchants;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl25;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl27;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl29;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage24;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl11;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage25;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl_Elavon;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage26;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl31_ELAVON;
        private Infragistics.Win.Misc.UltraGroupBox ultgbElavon;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkToken_Elavon;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ChkGCCardReciepts_Vantiv;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl31;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utbCardConnect;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPageCardConnect;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl Utb_Mexico;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage_Mexico;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl32;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutoLogin;
        private Infragistics.Win.Misc.UltraLabel lblAPIKey_Index;
        /// <summary>
        /// A numeric editor rather than a text box, so the auto login delay on this page is entered
        /// as a number.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAutoLoginDelay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEnableCNPOpt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPrintDeclineRec;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_WprlPayUK;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl12_WPUK;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage27;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPageControl_WPUK;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCNP_WPUK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftItemWPUK;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl34;
        /// <summary>
        /// PIN pad group box holding the uce check editors for zip code prompt, PIN bypass for
        /// debit, EMV signature, amount confirmation prompt, debit support and signature support.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox utgPinPad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDisableZipCodePrompt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceBypassPINForDebit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDisableEMVSign;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAmountConfirmationPromt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDebitSupport;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSupportSign;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl33;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSurchargesItem_Tyro;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl35;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utb_SmartPayCA;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage utbSharedControls_SmartPayCA;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl36;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        /// <summary>
        /// SmartPayCA address verification combo, the fifth one Fill_Status fills, so it also
        /// starts on None.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmb_AVSSmartPayCA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Chk_AVSSmartPayCA;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftItem_SmartPayCA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Chk_TokenSmartPayCA;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl37;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl Utb_PayG;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage28;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl38;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiftItemPayG;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;

        #endregion Controls

        #region Constructors

        public frmPaymentFunctionalityProfile()
        {
            // Must run first because it creates every control that the following lines touch;
            // calling Fill_Status or reading cmbProcessorType before it would hit null fields.
            InitializeComponent();

            // Clearing the designer items before assigning the ValueList ensures the combo offers
            // only the processor types returned by EftProcessorCommon.GetProcessorTypeValueList.
            this.cmbProcessorType.Items.Clear();
            this.cmbProcessorType.ValueList = EftProcessorCommon.GetProcessorTypeValueList();

            // The five address verification combos get identical choices, each ending up on index
            // 0 (None), so a new form shows no verification level until the user or loaded data
            // changes it.
            Fill_Status(this.cmbAVSRTAT_Heartland);
            Fill_Status(this.cmbAVSRTAT_Shift4);

            Fill_Status(this.cmbAVSRTAT_Vantiv);
            Fill_ForceEntryType(this.cmbForceEntryType_Vantiv);
            Fill_Status(this.cmbAVSRTAT_Verifone);
            Fill_Status(this.cmb_AVSSmartPayCA);
            // The business object is created after the combos are filled; CBO returns this
            // instance from here on.
            BO = new PaymentFunctionalityProfile();
            // Built from the assembly's simple name plus the form's Name property with a dot
            // between them; for an assembly named A and a Name of frmPaymentFunctionalityProfile
            // the result is A.frmPaymentFunctionalityProfile.
            FormName = GetType().Assembly.GetName().Name + "." + Name;
            AssignLabel();

            // SelectedIndex is -1 when no processor is selected, and then the tab lookup is
            // skipped; otherwise the selected value is turned into text and used as the tab key,
            // so a value whose text has no matching tab key in utcMain cannot select a tab.
            if (cmbProcessorType.SelectedIndex > -1)
                this.utcMain.SelectedTab = utcMain.Tabs[Convert.ToString(cmbProcessorType.Value)];
        }

        #endregion Constructors

        #region Properties

        private borPaymentFunctionalityProfile _borPaymentFunctionalityProfile = new borPaymentFunctionalityProfile();
        /// <summary>
        /// Returns the same _RecordID as RecordID, so within this form the parent record ID and the
        /// record ID never differ.
        /// </summary>
        public override int ParentRecordID
        {
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// Reads _RecordID, which is 0 until assigned.
        /// </summary>
        public override int RecordID
        {
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// Read-only access to BO; there is no setter, so callers can change the object's contents
        /// but not replace the instance this form holds.
        /// </summary>
        public PaymentFunctionalityProfile CBO
        {
            get
            {
                return BO;
            }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// fills the address verification level choices
        /// </summary>
        private void Fill_Status(UltraComboEditor cmb)
        {
            // Clearing first makes the method safe to call again on the same combo without
            // duplicating entries; after it runs the combo holds exactly four items.
            cmb.Items.Clear();
            // Each item stores the enumAddrVerificationLevel value as data and a resource string
            // as display text, so the combo's Value is the enum value while the user sees the
            // localized label.
            cmb.Items.Add(new ValueListItem(enumAddrVerificationLevel.None, AppResource.LBL_NONE));
            cmb.Items.Add(new ValueListItem(enumAddrVerificationLevel.AccountHolderName, AppResource.LBL_ACCOUNT_HOLDERNAME));
            cmb.Items.Add(new ValueListItem(enumAddrVerificationLevel.BillingAddress, AppResource.LBL_BILLING_ADDRESS));
            cmb.Items.Add(new ValueListItem(enumAddrVerificationLevel.BillingPostalCode, AppResource.LBL_BILLING_POSTAL_CODE));
            // Index 0 is the None entry added first, so the default is no address verification;
            // reordering the Add calls would change that default.
            cmb.SelectedIndex = 0;
        }

        /// <summary>
        /// fills the card entry type choices
        /// </summary>
        private void Fill_ForceEntryType(UltraComboEditor cmb)
        {
            // Same clear-then-fill pattern as Fill_Status, leaving exactly three items however
            // often it is called.
            cmb.Items.Clear();
            // Data values are enumForceEntryType members and display texts come from AppResource,
            // so the combo's Value is the enum value rather than the label.
            cmb.Items.Add(new ValueListItem(enumForceEntryType.Both, AppResource.LBL_BOTH));
            cmb.Items.Add(new ValueListItem(enumForceEntryType.Manual, AppResource.LBL_MANUAL));
            cmb.Items.Add(new ValueListItem(enumForceEntryType.Swipe, AppResource.LBL_Swipe));
            // Index 0 is Both, the first item added, so a new form defaults to allowing both
            // manual and swipe entry.
            cmb.SelectedIndex = 0;
        }

        #endregion Private Methods
    }
}
