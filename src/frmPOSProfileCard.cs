/*
 * Edits one POS profile record in a card form. Code and description are written straight onto the
 * record, while every other setting is packed into a borPOSProfile object, turned into a string by
 * ObjectEncoder, encrypted with Cryptographer and kept in the record's Profile field. InitRecord
 * fills the region list, loads or starts a record in BO, then calls SetPOSProfile to decrypt
 * Profile (or use defaults) into the controls. SaveRecord checks the web address first, then
 * ReadProperties rebuilds and re-encrypts the settings before BO validates and saves. The
 * weight-and-measure checkbox enables the region and decimal controls, and the region choice shows
 * or hides the scale-details group.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Forms.Common;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Plugs into frmBaseCard by overriding the rights key, record ID, navigation, form setup,
    /// record loading and saving.
    /// </summary>
    public class frmPOSProfileCard : frmBaseCard
    {
        /// <summary>
        /// Used only as the argument when building settings for a record whose Profile is null.
        /// </summary>
        borPOSProfile profile;
        /// <summary>
        /// Holds the record being edited in BO.current, which InitRecord loads and SaveRecord
        /// writes back.
        /// </summary>
        public POSProfile BO;

        private UltraLabel lblDescription;
        private UltraLabel lblIdleLogoffTimeout;
        private UltraLabel lblMaximumReturnRows;
        private UltraLabel lblDefaultWebBrowserPage;
        private UltraTextEditor txtDescription;
        private UltraNumericEditor txtIdleLogoffTimeout;
        private UltraNumericEditor txtMaximumReturnRows;
        private UltraTextEditor txtDefaultWebBrowserPage;
        private UltraCheckEditor chkEnabledItemDetailRow;
        private UltraCheckEditor chkARInfoOnSeparateTab;
        private UltraCheckEditor chkIntegratedPayment;
        private UltraLabel lblCode;
        private UltraTextEditor txtCode;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraPOSSetting;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private UltraPanel ultraPanel2;
        private UltraCheckEditor chkEnableWAM;
        private UltraLabel lblRegion;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbRegion;
        private UltraNumericEditor txtNoOfDecimalPt;
        private UltraLabel lblDecimalPt;
        private UltraCheckEditor chkShowItemPicInLookup;
        private UltraTextEditor txtWAMManufactureName;
        private UltraLabel lblSerialNumber;
        private UltraLabel lblManufactureName;
        private UltraLabel lblManufactureYear;
        private UltraTextEditor txtWAMSerialNumber;
        private UltraGroupBox grpWAM_UK;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private UltraTextEditor txtWAM_ManufactureYear;
        private UltraCheckEditor chkIsSequentialPaymentEnabled;
        private UltraLabel lblNoteEnableSequentialPayment;

        public POSProfile CBO
        {
            get
            {
                return this.BO;
            }
        }

        /// <summary>
        /// Key that the base card uses to look up the manager right for this form.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.Hardware.POS_PROFILE; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the later lines read the designer-created
        /// controls and buttons.
        /// </summary>
        public frmPOSProfileCard()
        {
            InitializeComponent();
            this.BO = new POSProfile();
            this.profile = new borPOSProfile();
            AssignLabel();
            // ButtonsRight[0] is the "SELECT" button added in InitializeComponent.
            txtDefaultWebBrowserPage.ButtonsRight[0].Appearance.Image = ImgAppCore.Web;
            this.txtDefaultWebBrowserPage.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txtDefaultWebBrowserPage_EditorButtonClick);
            cmbRegion.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(CmbRegion_InitializeLayout);
            cmbRegion.ValueChanged += new System.EventHandler(CmbRegion_ValueChanged);
            chkEnableWAM.CheckedChanged += new System.EventHandler(ChkEnableWAM_CheckedChanged);
        }

        /// <summary>
        /// Both controls start disabled in the designer. SetPOSProfile sets Checked on load, so
        /// this handler brings them in line whenever the loaded value changes the box.
        /// </summary>
        private void ChkEnableWAM_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkEnableWAM.Checked)
            {
                cmbRegion.Enabled = true;
                txtNoOfDecimalPt.Enabled = true;
            }
            else
            {
                cmbRegion.Enabled = false;
                txtNoOfDecimalPt.Enabled = false;
            }
        }

        /// <summary>
        /// Columns "ID" and "Region" come from the table built in FillRegion, so the drop-down
        /// shows only the region name.
        /// </summary>
        private void CmbRegion_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["Region"].Width = 160;
            e.Layout.Bands[0].ColHeadersVisible = false;
            e.Layout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            e.Layout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
        }

        public static bool IsValidURL(string url)
        {
            if (string.IsNullOrEmpty(url))
                return true;
            string pattern = @"^(((ht|f)tp(s?))\://)?(www.|[a-zA-Z].)[a-zA-Z0-9\-\.]+\.([a-zA-Z]+)(\:[0-9]+)*(/($|[a-zA-Z0-9\.\,\;\?\'\\\+&amp;%\$#\=~_\-]+))*$";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            if (reg.IsMatch(url))
                return true;
            return false;
        }

        /// <summary>
        /// "CHECK" is the state button on the left and "SELECT" the button on the right, as keyed
        /// in InitializeComponent. Any exception in either branch is reported as the same URL
        /// message.
        /// </summary>
        private void txtDefaultWebBrowserPage_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                switch (e.Button.Key)
                {
                    case "CHECK":
                        var stateButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)txtDefaultWebBrowserPage.ButtonsLeft[0];
                        // Unchecking locks the field and clears it, while checking unlocks it and
                        // restores the value held in BO.current.DefaultWebPage.
                        txtDefaultWebBrowserPage.ReadOnly = !stateButton.Checked;
                        if (stateButton.Checked)
                            txtDefaultWebBrowserPage.Text = BO.current.DefaultWebPage;
                        else
                            txtDefaultWebBrowserPage.Text = String.Empty;
                        break;
                    case "SELECT":
                        // The address is opened only if it passes IsValidURL. An empty field
                        // passes that check, so Shell.OpenWeb is then called with an empty string.
                        string web = txtDefaultWebBrowserPage.Text;
                        if (IsValidURL(txtDefaultWebBrowserPage.Text))
                        {
                            Shell.OpenWeb(web);
                        }
                        else
                        {
                            GlobalRMS.HandleError(AppResource.MSG_CHECKURL);
                        }
                        break;
                }
            }
            catch(Exception)
            {
                GlobalRMS.HandleError(AppResource.MSG_CHECKURL);
            }
        }

        /// <summary>
        /// The base card reads the current record's ID through this property.
        /// </summary>
        public override int RecordID
        {
            get
            {
                return this.BO.current.ID;
            }
        }

        /// <summary>
        /// Navigation is handed to the shared Navigator along with this form.
        /// </summary>
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with resource strings and adds a trailing
        /// colon to each one except the sequential-payment note.
        /// </summary>
        private void AssignLabel()
        {
            this.ultraPOSSetting.Tabs[0].Text = AppResource.FRM_CONF_TAB_GN;
            ultraPOSSetting.Tabs[1].Text = AppResource.LBL_WEIGHTANDMEASURE;
            //***Assigning Label Name***//
            this.lblCode.Text = AppResource.REC_USER_CODE + ":";
            this.lblDescription.Text = AppResource.POLE_COLUMN_DESCRIPTION + ":";
            this.lblIdleLogoffTimeout.Text = AppResource.LBL_IDLE_LOGOFFTIMEOUT + ":";
            this.lblMaximumReturnRows.Text = AppResource.LBL_MAXIMUM_RETUENROWS + ":";
            this.chkEnabledItemDetailRow.Text = AppResource.LBL_ENABLED_ITEM_DETAILROW + ":";
            this.chkARInfoOnSeparateTab.Text = AppResource.LBL_ARINFO_ON_SEPERATETAB + ":";
            this.chkIntegratedPayment.Text = AppResource.LBL_INTEGRATED_PAYMENT + ":";
            this.lblDefaultWebBrowserPage.Text = AppResource.LBL_INTEGRATED_WEBBROWSER + ":";
            chkShowItemPicInLookup.Text = AppResource.LBL_SHOW_ITEM_PICTURE_IN_F2_LOOKUP + ":";
            chkIsSequentialPaymentEnabled.Text = AppResource.LBL_ENABLE_SEQUENTIAL_PAYMENT + ":";
            lblNoteEnableSequentialPayment.Text = AppResource.LBL_NOTE_ENABLE_SEQUENTIAL_PAYMENT;
            //***Assigning Label Name***//

            //***Assigning WAM and UK Label Name***//
            chkEnableWAM.Text = AppResource.LBL_ENABLED + ":";
            lblRegion.Text = AppResource.FRM_SNAP_GRID5 + ":";
            lblDecimalPt.Text = AppResource.LBL_NOOFDECIMALPOINTS + ":";
            lblManufactureName.Text = AppResource.LBL_MANUFACTURE_NAME + ":";
            lblSerialNumber.Text = AppResource.LBL_SERIAL_NUMBER + ":";
            lblManufactureYear.Text = AppResource.LBL_MANUFACTURE_YEAR + ":";
            //***Assigning WAM and UK Label Name***//
        }

        /// <summary>
        /// The form shows in the taskbar only when it can be edited. The REFRESH tool is hidden.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;            
            return true;
        }

        /// <summary>
        /// Builds a new four-row table on each call, with IDs 1 to 4. The chosen ID is saved as
        /// RegionID, and CmbRegion_ValueChanged treats IDs 2 and 4 specially.
        /// </summary>
        private void FillRegion()
        {
            DataTable dtRegion = new DataTable();
            dtRegion.Columns.Add("ID", typeof(short));
            dtRegion.Columns.Add("Region", typeof(string));
            DataRow dr = dtRegion.NewRow();
            dr["ID"] = 1;
            dr["Region"] = "USA";
            dtRegion.Rows.Add(dr);
            dr = dtRegion.NewRow();
            dr["ID"] = 2;
            dr["Region"] = "UK";
            dtRegion.Rows.Add(dr);
            dr = dtRegion.NewRow();
            dr["ID"] = 3;
            dr["Region"] = "Australia";
            dtRegion.Rows.Add(dr);
            dr = dtRegion.NewRow();
            dr["ID"] = 4;
            dr["Region"] = "EU";
            dtRegion.Rows.Add(dr);
            cmbRegion.DataSource = dtRegion;
            cmbRegion.DisplayMember = "Region";
            cmbRegion.ValueMember = "ID";
        }

        /// <summary>
        /// There are three cases. Add with ID 0 starts a blank record. Add with another ID loads
        /// that record as a template, and SetPOSProfile later clears its ID, code and description.
        /// Any other action loads the record for editing.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.Add)
                this.ActiveControl = this.txtCode;
            FillRegion();
            ultraPOSSetting.Tabs[0].Selected = true;
            bool isInit;
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    isInit = this.BO.InitRec();
                    this.Text = AppResource.LBL_PORFILE_SETTING + " : " + AppResource.TXT_NEW;
                }
                else
                {
                    isInit = this.BO.Load(ID);
                    this.Text = AppResource.LBL_PORFILE_SETTING + " : " + AppResource.TXT_NEW; ;
                }
            }
            else
            {
                isInit = this.BO.Load(ID);
                // The title shows the code alone when the description is blank. For example, code
                // "P1" with description "Main" gives "…: P1 - Main", but with an empty description
                // it gives "…: P1".
                if (string.IsNullOrEmpty(BO.current.Description.Trim()))
                    this.Text = AppResource.LBL_PORFILE_SETTING + " : " + BO.current.Code;
                else
                    this.Text = AppResource.LBL_PORFILE_SETTING + " : " + BO.current.Code + " - " + BO.current.Description;
            }
            // The base initialization and filling of the controls happen only when the record was
            // started or loaded. Otherwise false is returned and the controls are left as they
            // were.
            if (isInit)
            {
                base.InitRecord(action, ID);
                this.ActiveControl = this.txtCode;
                SetPOSProfile(BO.current);
            }
            return isInit;
        }

        /// <summary>
        /// The only call passes BO.current. In Add mode, code and description are always cleared.
        /// The ID is reset to 0 only when a record was loaded as a template, so that saving creates
        /// a new record.
        /// </summary>
        private void SetPOSProfile(borPOSProfile borPOSProfile)
        {
            if (this.Action == CardFormAction.Add)
            {
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0;
                    borPOSProfile.Code = "";
                    borPOSProfile.Description = "";
                }
                else
                {
                    borPOSProfile.Code = "";
                    borPOSProfile.Description = "";
                }
            }
            this.txtCode.Text = borPOSProfile.Code.Trim();
            this.txtDescription.Text = borPOSProfile.Description.Trim();

            borPOSProfile posProfile = null;

            if (borPOSProfile.Profile != null)
            {
                // This reverses the final step of ReadProperties: the Profile string is decrypted,
                // then parsed back into a borPOSProfile.
                posProfile = ((borPOSProfile)ObjectEncoder.Parse(MELDADEX.APP.Core.Cryptographer.Decrypt(borPOSProfile.Profile), typeof(borPOSProfile)));
            }
            else
            {
                // A record with no stored settings takes its values from an object built from the
                // profile field.
                posProfile = new borPOSProfile(profile);
            }

            this.txtIdleLogoffTimeout.Value = posProfile.IdleLogoffTimeout;
            this.txtMaximumReturnRows.Value = posProfile.MaxReturnRows;
            this.chkEnabledItemDetailRow.Checked = posProfile.IsDetailRowEnabled;
            this.chkARInfoOnSeparateTab.Checked = posProfile.IsARInfoSeprateTab;
            this.chkIntegratedPayment.Checked = posProfile.IsPaymentEnabled;
            this.chkShowItemPicInLookup.Checked = posProfile.ShowItemImages;
            this.chkIsSequentialPaymentEnabled.Checked = posProfile.IsSequentialPaymentEnabled;
            // ButtonsLeft[0] is the "CHECK" state button. Its state records whether the web
            // browser is enabled, and the address text is filled in either way.
            var stateButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)txtDefaultWebBrowserPage.ButtonsLeft[0];
            if (posProfile.IsWebBrowserEnabled)
                stateButton.CheckState = CheckState.Checked;
            else
                stateButton.CheckState = CheckState.Unchecked;
            this.txtDefaultWebBrowserPage.Text = posProfile.DefaultWebPage;

            // WAM Settings
            chkEnableWAM.Checked = posProfile.WAMEnable;
            // When the value changes, setting it raises CmbRegion_ValueChanged, which shows or
            // hides grpWAM_UK for the loaded region.
            cmbRegion.Value = posProfile.RegionID;
            txtNoOfDecimalPt.Value = posProfile.NoOfDecimalPoint;
            txtWAMManufactureName.Text = posProfile.WAM_ScaleManufactureName;
            txtWAMSerialNumber.Text = posProfile.WAM_ScaleSerialNumber;
            txtWAM_ManufactureYear.Text = posProfile.WAM_ScaleManufactureYear;
        }

        /// <summary>
        /// The scale-details group is visible only for region ID 2 or 4. A null value converts to
        /// 0, so the group is hidden.
        /// </summary>
        private void CmbRegion_ValueChanged(object sender, System.EventArgs e)
        {
            grpWAM_UK.Visible = Convert.ToInt32(cmbRegion.Value) == 2 || Convert.ToInt32(cmbRegion.Value) == 4
                ? true
                : false;
        }

        /// <summary>
        /// Builds a new borPOSProfile from the controls only, so any member not set here keeps the
        /// constructor's value. WAMEnable is also copied onto BO.current directly. Empty numeric
        /// editors convert to 0.
        /// </summary>
        private void ReadProperties()
        {
            BO.current.Code = this.txtCode.Text.Trim();
            BO.current.Description = this.txtDescription.Text.Trim();

            var posProfile = new borPOSProfile();

            posProfile.IdleLogoffTimeout = Convert.ToInt32(this.txtIdleLogoffTimeout.Value);
            posProfile.MaxReturnRows = Convert.ToInt32(this.txtMaximumReturnRows.Value);
            posProfile.IsDetailRowEnabled = this.chkEnabledItemDetailRow.Checked;
            posProfile.IsARInfoSeprateTab = this.chkARInfoOnSeparateTab.Checked;
            posProfile.IsPaymentEnabled = this.chkIntegratedPayment.Checked;
            posProfile.ShowItemImages = this.chkShowItemPicInLookup.Checked;
            posProfile.IsSequentialPaymentEnabled = this.chkIsSequentialPaymentEnabled.Checked;
            var stateButton = (Infragistics.Win.UltraWinEditors.StateEditorButton)txtDefaultWebBrowserPage.ButtonsLeft[0];
            posProfile.IsWebBrowserEnabled = stateButton.Checked;
            posProfile.DefaultWebPage = txtDefaultWebBrowserPage.Text;

            // WAM Settings
            posProfile.WAMEnable = BO.current.WAMEnable = chkEnableWAM.Checked;
            posProfile.RegionID = Convert.ToInt32(cmbRegion.Value);
            posProfile.NoOfDecimalPoint = Convert.ToInt32(txtNoOfDecimalPt.Value);
            posProfile.WAM_ScaleManufactureName = txtWAMManufactureName.Text;
            posProfile.WAM_ScaleSerialNumber = txtWAMSerialNumber.Text;
            posProfile.WAM_ScaleManufactureYear = txtWAM_ManufactureYear.Text;

            // Save POS Profile Configuration
            BO.current.Profile = MELDADEX.APP.Core.Cryptographer.Encrypt(ObjectEncoder.ToString(posProfile)); 
        }

        /// <summary>
        /// Returns true only after BO.Save runs. An invalid web address shows the URL message and
        /// returns false. A CancellException is swallowed, and a ValidationException shows its
        /// message. Both of those also return false, and any other exception propagates to the
        /// caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool ret = false;
            try
            {
                // The URL is checked before ReadProperties, so an invalid address leaves
                // BO.current untouched.
                if (IsValidURL(txtDefaultWebBrowserPage.Text.Trim()))
                {
                    ReadProperties();
                    if (BO.current.Validation())
                    {
                        if (!this.BO.current.Validation())
                        {
                            this.Activate();
                        }
                        else
                        {
                            this.BO.Save(this.BO.current);
                            return true;
                        }
                    }
                }
                else
                    GlobalRMS.HandleError(AppResource.MSG_CHECKURL);
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ve)
            {
                GlobalRMS.HandleValidation(ve.Message);
            }
            return ret;
        }
        /// <summary>
        /// Frees the designer's component container, which owns errorProvider1, before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only shows a warning and does not keep focus in the field. SaveRecord checks the address
        /// again.
        /// </summary>
        private void txtDefaultWebBrowserPage_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!IsValidURL(txtDefaultWebBrowserPage.Text))
                {
                    GlobalRMS.HandleError(AppResource.MSG_CHECKURL);
                }
            }
            catch (Exception)
            {
                GlobalRMS.HandleError(AppResource.MSG_CHECKURL);
            }
        }

        /// <summary>
        /// Builds the two tabs and their controls. Some values here are relied on by the code
        /// above: the "CHECK" and "SELECT" button keys match the click handler, the region combo
        /// and decimal editor start disabled, the decimal editor allows 0 to 9, and the idle
        /// timeout is capped at 87000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton1 = new Infragistics.Win.UltraWinEditors.StateEditorButton("CHECK");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("SELECT");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPOSProfileCard));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblNoteEnableSequentialPayment = new Infragistics.Win.Misc.UltraLabel();
            this.chkIsSequentialPaymentEnabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.lblIdleLogoffTimeout = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaximumReturnRows = new Infragistics.Win.Misc.UltraLabel();
            this.chkShowItemPicInLookup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkIntegratedPayment = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblDefaultWebBrowserPage = new Infragistics.Win.Misc.UltraLabel();
            this.chkARInfoOnSeparateTab = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkEnabledItemDetailRow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtIdleLogoffTimeout = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtDefaultWebBrowserPage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMaximumReturnRows = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.grpWAM_UK = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtWAM_ManufactureYear = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtWAMSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtWAMManufactureName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblManufactureYear = new Infragistics.Win.Misc.UltraLabel();
            this.lblSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblManufactureName = new Infragistics.Win.Misc.UltraLabel();
            this.txtNoOfDecimalPt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblDecimalPt = new Infragistics.Win.Misc.UltraLabel();
            this.cmbRegion = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.chkEnableWAM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblRegion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPOSSetting = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSequentialPaymentEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowItemPicInLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIntegratedPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkARInfoOnSeparateTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabledItemDetailRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdleLogoffTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultWebBrowserPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumReturnRows)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpWAM_UK)).BeginInit();
            this.grpWAM_UK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWAM_ManufactureYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWAMSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWAMManufactureName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfDecimalPt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableWAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraPOSSetting)).BeginInit();
            this.ultraPOSSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(474, 311);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblNoteEnableSequentialPayment);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkIsSequentialPaymentEnabled);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtCode);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblDescription);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCode);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblIdleLogoffTimeout);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblMaximumReturnRows);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkShowItemPicInLookup);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkIntegratedPayment);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblDefaultWebBrowserPage);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkARInfoOnSeparateTab);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDescription);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkEnabledItemDetailRow);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtIdleLogoffTimeout);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtDefaultWebBrowserPage);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtMaximumReturnRows);
            this.ultraPanel1.Location = new System.Drawing.Point(-2, 1);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(473, 308);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lblNoteEnableSequentialPayment
            // 
            appearance3.ForeColor = System.Drawing.Color.Red;
            this.lblNoteEnableSequentialPayment.Appearance = appearance3;
            this.lblNoteEnableSequentialPayment.Location = new System.Drawing.Point(224, 264);
            this.lblNoteEnableSequentialPayment.Name = "lblNoteEnableSequentialPayment";
            this.lblNoteEnableSequentialPayment.Size = new System.Drawing.Size(242, 34);
            this.lblNoteEnableSequentialPayment.TabIndex = 31;
            this.lblNoteEnableSequentialPayment.Text = "Note: ";
            this.lblNoteEnableSequentialPayment.UseAppStyling = false;
            // 
            // chkIsSequentialPaymentEnabled
            // 
            this.chkIsSequentialPaymentEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsSequentialPaymentEnabled.Location = new System.Drawing.Point(7, 258);
            this.chkIsSequentialPaymentEnabled.Name = "chkIsSequentialPaymentEnabled";
            this.chkIsSequentialPaymentEnabled.Size = new System.Drawing.Size(209, 21);
            this.chkIsSequentialPaymentEnabled.TabIndex = 30;
            this.chkIsSequentialPaymentEnabled.Text = "Enable sequential payment";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(203, 5);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(132, 21);
            this.txtCode.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(7, 33);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(190, 21);
            this.lblDescription.TabIndex = 9;
            this.lblDescription.Text = "Description";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(7, 5);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(190, 21);
            this.lblCode.TabIndex = 29;
            this.lblCode.Text = "Code";
            // 
            // lblIdleLogoffTimeout
            // 
            this.lblIdleLogoffTimeout.Location = new System.Drawing.Point(7, 61);
            this.lblIdleLogoffTimeout.Name = "lblIdleLogoffTimeout";
            this.lblIdleLogoffTimeout.Size = new System.Drawing.Size(190, 21);
            this.lblIdleLogoffTimeout.TabIndex = 10;
            this.lblIdleLogoffTimeout.Text = "Idle logoff timeout(Sec)";
            // 
            // lblMaximumReturnRows
            // 
            this.lblMaximumReturnRows.Location = new System.Drawing.Point(7, 89);
            this.lblMaximumReturnRows.Name = "lblMaximumReturnRows";
            this.lblMaximumReturnRows.Size = new System.Drawing.Size(190, 21);
            this.lblMaximumReturnRows.TabIndex = 11;
            this.lblMaximumReturnRows.Text = "Maximum return rows";
            // 
            // chkShowItemPicInLookup
            // 
            this.chkShowItemPicInLookup.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShowItemPicInLookup.Location = new System.Drawing.Point(7, 231);
            this.chkShowItemPicInLookup.Name = "chkShowItemPicInLookup";
            this.chkShowItemPicInLookup.Size = new System.Drawing.Size(209, 21);
            this.chkShowItemPicInLookup.TabIndex = 7;
            this.chkShowItemPicInLookup.Text = "Show item picture in F2 lookup";
            // 
            // chkIntegratedPayment
            // 
            this.chkIntegratedPayment.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIntegratedPayment.Location = new System.Drawing.Point(7, 201);
            this.chkIntegratedPayment.Name = "chkIntegratedPayment";
            this.chkIntegratedPayment.Size = new System.Drawing.Size(209, 21);
            this.chkIntegratedPayment.TabIndex = 7;
            this.chkIntegratedPayment.Text = "Enable integrated payment";
            // 
            // lblDefaultWebBrowserPage
            // 
            this.lblDefaultWebBrowserPage.Location = new System.Drawing.Point(7, 117);
            this.lblDefaultWebBrowserPage.Name = "lblDefaultWebBrowserPage";
            this.lblDefaultWebBrowserPage.Size = new System.Drawing.Size(190, 21);
            this.lblDefaultWebBrowserPage.TabIndex = 16;
            this.lblDefaultWebBrowserPage.Text = "Enable integrated web browser";
            // 
            // chkARInfoOnSeparateTab
            // 
            this.chkARInfoOnSeparateTab.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkARInfoOnSeparateTab.Location = new System.Drawing.Point(7, 173);
            this.chkARInfoOnSeparateTab.Name = "chkARInfoOnSeparateTab";
            this.chkARInfoOnSeparateTab.Size = new System.Drawing.Size(209, 21);
            this.chkARInfoOnSeparateTab.TabIndex = 6;
            this.chkARInfoOnSeparateTab.Text = "Separate tab for AR info";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(203, 33);
            this.txtDescription.MaxLength = 30;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(263, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // chkEnabledItemDetailRow
            // 
            this.chkEnabledItemDetailRow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnabledItemDetailRow.Location = new System.Drawing.Point(7, 145);
            this.chkEnabledItemDetailRow.Name = "chkEnabledItemDetailRow";
            this.chkEnabledItemDetailRow.Size = new System.Drawing.Size(209, 21);
            this.chkEnabledItemDetailRow.TabIndex = 5;
            this.chkEnabledItemDetailRow.Text = "Enable line item detail row";
            // 
            // txtIdleLogoffTimeout
            // 
            this.txtIdleLogoffTimeout.Location = new System.Drawing.Point(203, 61);
            this.txtIdleLogoffTimeout.MaxValue = 87000;
            this.txtIdleLogoffTimeout.Name = "txtIdleLogoffTimeout";
            this.txtIdleLogoffTimeout.PromptChar = ' ';
            this.txtIdleLogoffTimeout.Size = new System.Drawing.Size(132, 21);
            this.txtIdleLogoffTimeout.TabIndex = 2;
            // 
            // txtDefaultWebBrowserPage
            // 
            stateEditorButton1.Key = "CHECK";
            this.txtDefaultWebBrowserPage.ButtonsLeft.Add(stateEditorButton1);
            editorButton1.Key = "SELECT";
            this.txtDefaultWebBrowserPage.ButtonsRight.Add(editorButton1);
            this.txtDefaultWebBrowserPage.Location = new System.Drawing.Point(203, 117);
            this.txtDefaultWebBrowserPage.MaxLength = 1000;
            this.txtDefaultWebBrowserPage.Name = "txtDefaultWebBrowserPage";
            this.txtDefaultWebBrowserPage.Size = new System.Drawing.Size(263, 21);
            this.txtDefaultWebBrowserPage.TabIndex = 4;
            this.txtDefaultWebBrowserPage.Leave += new System.EventHandler(this.txtDefaultWebBrowserPage_Leave);
            // 
            // txtMaximumReturnRows
            // 
            this.txtMaximumReturnRows.Location = new System.Drawing.Point(203, 89);
            this.txtMaximumReturnRows.Name = "txtMaximumReturnRows";
            this.txtMaximumReturnRows.PromptChar = ' ';
            this.txtMaximumReturnRows.Size = new System.Drawing.Size(132, 21);
            this.txtMaximumReturnRows.TabIndex = 3;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(474, 311);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.grpWAM_UK);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtNoOfDecimalPt);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblDecimalPt);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmbRegion);
            this.ultraPanel2.ClientArea.Controls.Add(this.chkEnableWAM);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblRegion);
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(472, 309);
            this.ultraPanel2.TabIndex = 0;
            // 
            // grpWAM_UK
            // 
            this.grpWAM_UK.Controls.Add(this.txtWAM_ManufactureYear);
            this.grpWAM_UK.Controls.Add(this.txtWAMSerialNumber);
            this.grpWAM_UK.Controls.Add(this.txtWAMManufactureName);
            this.grpWAM_UK.Controls.Add(this.lblManufactureYear);
            this.grpWAM_UK.Controls.Add(this.lblSerialNumber);
            this.grpWAM_UK.Controls.Add(this.lblManufactureName);
            this.grpWAM_UK.Location = new System.Drawing.Point(4, 90);
            this.grpWAM_UK.Name = "grpWAM_UK";
            this.grpWAM_UK.Size = new System.Drawing.Size(459, 107);
            this.grpWAM_UK.TabIndex = 37;
            // 
            // txtWAM_ManufactureYear
            // 
            this.txtWAM_ManufactureYear.Location = new System.Drawing.Point(153, 73);
            this.txtWAM_ManufactureYear.MaxLength = 30;
            this.txtWAM_ManufactureYear.Name = "txtWAM_ManufactureYear";
            this.txtWAM_ManufactureYear.Size = new System.Drawing.Size(191, 21);
            this.txtWAM_ManufactureYear.TabIndex = 32;
            // 
            // txtWAMSerialNumber
            // 
            this.txtWAMSerialNumber.Location = new System.Drawing.Point(153, 40);
            this.txtWAMSerialNumber.MaxLength = 30;
            this.txtWAMSerialNumber.Name = "txtWAMSerialNumber";
            this.txtWAMSerialNumber.Size = new System.Drawing.Size(191, 21);
            this.txtWAMSerialNumber.TabIndex = 31;
            // 
            // txtWAMManufactureName
            // 
            this.txtWAMManufactureName.Location = new System.Drawing.Point(154, 7);
            this.txtWAMManufactureName.MaxLength = 20;
            this.txtWAMManufactureName.Name = "txtWAMManufactureName";
            this.txtWAMManufactureName.Size = new System.Drawing.Size(191, 21);
            this.txtWAMManufactureName.TabIndex = 30;
            // 
            // lblManufactureYear
            // 
            this.lblManufactureYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblManufactureYear.Location = new System.Drawing.Point(8, 76);
            this.lblManufactureYear.Name = "lblManufactureYear";
            this.lblManufactureYear.Size = new System.Drawing.Size(140, 14);
            this.lblManufactureYear.TabIndex = 34;
            this.lblManufactureYear.Text = "Manufacture Year";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSerialNumber.Location = new System.Drawing.Point(8, 43);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(140, 14);
            this.lblSerialNumber.TabIndex = 33;
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // lblManufactureName
            // 
            this.lblManufactureName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblManufactureName.Location = new System.Drawing.Point(8, 11);
            this.lblManufactureName.Name = "lblManufactureName";
            this.lblManufactureName.Size = new System.Drawing.Size(140, 21);
            this.lblManufactureName.TabIndex = 35;
            this.lblManufactureName.Text = "Manufacture Name";
            // 
            // txtNoOfDecimalPt
            // 
            this.txtNoOfDecimalPt.Enabled = false;
            this.txtNoOfDecimalPt.Location = new System.Drawing.Point(157, 65);
            this.txtNoOfDecimalPt.MaxValue = 9;
            this.txtNoOfDecimalPt.MinValue = 0;
            this.txtNoOfDecimalPt.Name = "txtNoOfDecimalPt";
            this.txtNoOfDecimalPt.PromptChar = ' ';
            this.txtNoOfDecimalPt.Size = new System.Drawing.Size(191, 21);
            this.txtNoOfDecimalPt.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.txtNoOfDecimalPt.TabIndex = 2;
            // 
            // lblDecimalPt
            // 
            this.lblDecimalPt.Location = new System.Drawing.Point(11, 65);
            this.lblDecimalPt.Name = "lblDecimalPt";
            this.lblDecimalPt.Size = new System.Drawing.Size(135, 14);
            this.lblDecimalPt.TabIndex = 4;
            this.lblDecimalPt.Text = "No. of decimal points";
            // 
            // cmbRegion
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbRegion.DisplayLayout.Appearance = appearance4;
            this.cmbRegion.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbRegion.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbRegion.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbRegion.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.cmbRegion.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbRegion.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.cmbRegion.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbRegion.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbRegion.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbRegion.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.cmbRegion.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbRegion.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.cmbRegion.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbRegion.DisplayLayout.Override.CellAppearance = appearance11;
            this.cmbRegion.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbRegion.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbRegion.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.cmbRegion.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.cmbRegion.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbRegion.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.cmbRegion.DisplayLayout.Override.RowAppearance = appearance14;
            this.cmbRegion.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbRegion.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.cmbRegion.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbRegion.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbRegion.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbRegion.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbRegion.Enabled = false;
            this.cmbRegion.Location = new System.Drawing.Point(157, 31);
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(191, 22);
            this.cmbRegion.TabIndex = 1;
            // 
            // chkEnableWAM
            // 
            appearance16.TextVAlignAsString = "Middle";
            this.chkEnableWAM.Appearance = appearance16;
            this.chkEnableWAM.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.chkEnableWAM.Location = new System.Drawing.Point(11, 5);
            this.chkEnableWAM.Name = "chkEnableWAM";
            this.chkEnableWAM.Size = new System.Drawing.Size(157, 14);
            this.chkEnableWAM.TabIndex = 0;
            this.chkEnableWAM.Text = "Enabled";
            // 
            // lblRegion
            // 
            this.lblRegion.Location = new System.Drawing.Point(11, 31);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(135, 14);
            this.lblRegion.TabIndex = 0;
            this.lblRegion.Text = "Region";
            // 
            // ultraPOSSetting
            // 
            this.ultraPOSSetting.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraPOSSetting.Controls.Add(this.ultraTabPageControl1);
            this.ultraPOSSetting.Controls.Add(this.ultraTabPageControl2);
            this.ultraPOSSetting.Location = new System.Drawing.Point(14, 151);
            this.ultraPOSSetting.Name = "ultraPOSSetting";
            this.ultraPOSSetting.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraPOSSetting.Size = new System.Drawing.Size(478, 337);
            this.ultraPOSSetting.TabIndex = 0;
            ultraTab1.Key = "GEN";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "WAM";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Weight and Measure";
            this.ultraPOSSetting.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(474, 311);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmPOSProfileCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 502);
            this.Controls.Add(this.ultraPOSSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPOSProfileCard";
            this.Text = "";
            this.Controls.SetChildIndex(this.ultraPOSSetting, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSequentialPaymentEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowItemPicInLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIntegratedPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkARInfoOnSeparateTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabledItemDetailRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdleLogoffTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultWebBrowserPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumReturnRows)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpWAM_UK)).EndInit();
            this.grpWAM_UK.ResumeLayout(false);
            this.grpWAM_UK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWAM_ManufactureYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWAMSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWAMManufactureName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfDecimalPt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableWAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraPOSSetting)).EndInit();
            this.ultraPOSSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
