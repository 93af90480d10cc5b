/*
 * Runs a Windows Forms card for viewing, adding and editing one sales representative record, built
 * on frmBaseCard. The base card calls InitForm and then InitRecord. InitRecord loads or starts the
 * record in BO, loads extended properties into extendedObject and fills the controls through
 * SetSalesRep. On save, SaveRecordBase calls SaveRecord, which validates the email, copies the
 * controls back through ReadProperties and persists the record and its inactive flag. It then
 * writes the extended properties and, on SQL databases, copies the saved sync identifiers back and
 * raises a saved event. The Inactive flag lives on extendedObject, so it must be loaded before
 * SetSalesRep reads it and read from the checkbox before anything saves it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Helper;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using borSalesRepresentative = MELDADEX.RMS.BO.BO.borSalesRepresentative;
using SalesRepresentative = MELDADEX.RMS.BO.BO.SalesRepresentative;
using MELDADEX.Entities.ExtendedProperties;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmSalesRepresentativeCard : frmBaseCard
    {

        /// <summary>
        /// Holds the record being edited in its current member; created once in the constructor and
        /// reused by every load and save.
        /// </summary>
        public SalesRepresentative BO;
        /// <summary>
        /// Entries with this property name are dropped from the list before extended properties are
        /// saved.
        /// </summary>
        private const string ExtendedProperties_propertyName = "ExtendedProperties";
        /// <summary>
        /// Name of the extended property that carries the inactive flag, used both when loading and
        /// when saving.
        /// </summary>
        private const string Inactive_propertyName = "Inactive";
        /// <summary>
        /// Taken from the service provider in the constructor; used here only to raise the saved
        /// event after SQL saves.
        /// </summary>
        ApplicationSession _appSession;
        public frmSalesRepresentativeCard()
        {
            InitializeComponent();
            BO = new SalesRepresentative();
            // Runs after InitializeComponent so the localized texts replace the designer's default
            // label texts.
            AssignLabel();
            //Mail image for the email button
            txtEmail.ButtonsRight[0].Appearance.Image = ImgAppCore.Mail;
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));

            // Every extended-property method in this form casts this object to SalesRepModelExt,
            // so it must stay of that type.
            this.extendedObject = new SalesRepModelExt();

        }
        private UltraLabel lblLabel;
        private UltraGroupBox grbSaleRep;
        private UltraTextEditor txtEmail;
        private UltraTextEditor txtTelephone;
        private UltraTextEditor txtID;
        private UltraTextEditor txtName;
        private UltraLabel lblEmail;
        private UltraLabel lblTelephone;
        private UltraLabel lblID;
        private UltraGroupBox grbComm;
        private UltraLabel lblProfit;
        private UltraLabel lblSale;
        private UltraLabel lblFixAmt;
        private UltraNumericEditor txtProfit;
        private UltraNumericEditor txtSale;
        private UltraNumericEditor txtFixAmt;
        private UltraLabel lblName;

        /// <summary>
        /// Sales represntative
        /// </summary>
        public SalesRepresentative CBO
        {
            get { return this.BO; }
        }

        /// <summary>
        /// Current record ID
        /// </summary>
        public override Int32 RecordID
        {
            // Zero for a blank new record, and for a copied record after SetSalesRep resets it.
            get { return BO.current.ID; }
        }

        /// <summary>
        /// Navigate
        /// </summary>
        protected override void Navigate(Int32 action)
        {
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Manager right key
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return MELDADEX.APP.Common.ManagerRights.Setup.PeopleAndSecurity.SALES_REPS; }
        }

        #region Windows Form Designer generated code
        private IContainer components = null;
        //Required by the Windows Form Designer


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private UltraCheckEditor chkInactive;
        
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {

            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesRepresentativeCard));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delEmail");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            this.lblLabel = new Infragistics.Win.Misc.UltraLabel();
            this.grbSaleRep = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTelephone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblEmail = new Infragistics.Win.Misc.UltraLabel();
            this.lblTelephone = new Infragistics.Win.Misc.UltraLabel();
            this.lblID = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.grbComm = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtProfit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSale = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtFixAmt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblProfit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSale = new Infragistics.Win.Misc.UltraLabel();
            this.lblFixAmt = new Infragistics.Win.Misc.UltraLabel();
            this.chkInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSaleRep)).BeginInit();
            this.grbSaleRep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbComm)).BeginInit();
            this.grbComm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFixAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            appearance18.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance18;
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance19.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance19;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblLabel
            // 
            this.lblLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.Location = new System.Drawing.Point(17, 153);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLabel.Size = new System.Drawing.Size(365, 63);
            this.lblLabel.TabIndex = 9;
            this.lblLabel.Text = resources.GetString("lblLabel.Text");
            // 
            // grbSaleRep
            // 
            this.grbSaleRep.Controls.Add(this.chkInactive);
            this.grbSaleRep.Controls.Add(this.txtEmail);
            this.grbSaleRep.Controls.Add(this.txtTelephone);
            this.grbSaleRep.Controls.Add(this.txtID);
            this.grbSaleRep.Controls.Add(this.txtName);
            this.grbSaleRep.Controls.Add(this.lblEmail);
            this.grbSaleRep.Controls.Add(this.lblTelephone);
            this.grbSaleRep.Controls.Add(this.lblID);
            this.grbSaleRep.Controls.Add(this.lblName);
            this.grbSaleRep.Location = new System.Drawing.Point(17, 222);
            this.grbSaleRep.Name = "grbSaleRep";
            this.grbSaleRep.Size = new System.Drawing.Size(363, 163);
            this.grbSaleRep.TabIndex = 0;
            // 
            // txtEmail
            // 
            editorButton1.Key = "delEmail";
            this.txtEmail.ButtonsRight.Add(editorButton1);
            this.txtEmail.Location = new System.Drawing.Point(136, 106);
            this.txtEmail.MaxLength = 255;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(210, 21);
            this.txtEmail.TabIndex = 7;
            this.txtEmail.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtEmail_EditorButtonClick);
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(136, 78);
            this.txtTelephone.MaxLength = 30;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(210, 21);
            this.txtTelephone.TabIndex = 5;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(136, 50);
            this.txtID.MaxLength = 10;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(210, 21);
            this.txtID.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(136, 22);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(210, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblEmail
            // 
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.lblEmail.Appearance = appearance1;
            this.lblEmail.Location = new System.Drawing.Point(7, 106);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(123, 23);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "Email";
            // 
            // lblTelephone
            // 
            this.lblTelephone.Location = new System.Drawing.Point(7, 80);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(100, 23);
            this.lblTelephone.TabIndex = 4;
            this.lblTelephone.Text = "Telephone";
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(7, 50);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(100, 23);
            this.lblID.TabIndex = 2;
            this.lblID.Text = "ID";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(7, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 23);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // grbComm
            // 
            this.grbComm.Controls.Add(this.txtProfit);
            this.grbComm.Controls.Add(this.txtSale);
            this.grbComm.Controls.Add(this.txtFixAmt);
            this.grbComm.Controls.Add(this.lblProfit);
            this.grbComm.Controls.Add(this.lblSale);
            this.grbComm.Controls.Add(this.lblFixAmt);
            this.grbComm.Location = new System.Drawing.Point(16, 396);
            this.grbComm.Name = "grbComm";
            this.grbComm.Size = new System.Drawing.Size(364, 116);
            this.grbComm.TabIndex = 1;
            // 
            // txtProfit
            // 
            this.txtProfit.FormatString = "";
            this.txtProfit.Location = new System.Drawing.Point(137, 76);
            this.txtProfit.Name = "txtProfit";
            this.txtProfit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtProfit.PromptChar = ' ';
            this.txtProfit.Size = new System.Drawing.Size(100, 21);
            this.txtProfit.TabIndex = 13;
            // 
            // txtSale
            // 
            this.txtSale.FormatString = "";
            this.txtSale.Location = new System.Drawing.Point(137, 48);
            this.txtSale.Name = "txtSale";
            this.txtSale.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtSale.PromptChar = ' ';
            this.txtSale.Size = new System.Drawing.Size(100, 21);
            this.txtSale.TabIndex = 11;
            // 
            // txtFixAmt
            // 
            this.txtFixAmt.FormatString = "C";
            this.txtFixAmt.Location = new System.Drawing.Point(137, 20);
            this.txtFixAmt.Name = "txtFixAmt";
            this.txtFixAmt.PromptChar = ' ';
            this.txtFixAmt.Size = new System.Drawing.Size(100, 21);
            this.txtFixAmt.TabIndex = 9;
            // 
            // lblProfit
            // 
            appearance41.TextVAlignAsString = "Top";
            this.lblProfit.Appearance = appearance41;
            this.lblProfit.Location = new System.Drawing.Point(6, 76);
            this.lblProfit.Name = "lblProfit";
            this.lblProfit.Size = new System.Drawing.Size(116, 23);
            this.lblProfit.TabIndex = 12;
            this.lblProfit.Text = "Profit";
            // 
            // lblSale
            // 
            this.lblSale.Location = new System.Drawing.Point(6, 48);
            this.lblSale.Name = "lblSale";
            this.lblSale.Size = new System.Drawing.Size(116, 23);
            this.lblSale.TabIndex = 10;
            this.lblSale.Text = "Sale";
            // 
            // lblFixAmt
            // 
            this.lblFixAmt.Location = new System.Drawing.Point(6, 18);
            this.lblFixAmt.Name = "lblFixAmt";
            this.lblFixAmt.Size = new System.Drawing.Size(116, 23);
            this.lblFixAmt.TabIndex = 8;
            this.lblFixAmt.Text = "Fix Amount";
            // 
            // chkInactive
            // 
            this.chkInactive.BackColor = System.Drawing.Color.Transparent;
            this.chkInactive.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInactive.Location = new System.Drawing.Point(7, 137);
            this.chkInactive.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(144, 20);
            this.chkInactive.TabIndex = 16;
            this.chkInactive.Text = "Inactive      ";
            // 
            // frmSalesRepresentativeCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 530);
            this.Controls.Add(this.grbSaleRep);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.grbComm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSalesRepresentativeCard";
            this.Text = "frmSalesRepresentativeCard";
            this.Controls.SetChildIndex(this.grbComm, 0);
            this.Controls.SetChildIndex(this.lblLabel, 0);
            this.Controls.SetChildIndex(this.grbSaleRep, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbSaleRep)).EndInit();
            this.grbSaleRep.ResumeLayout(false);
            this.grbSaleRep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelephone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbComm)).EndInit();
            this.grbComm.ResumeLayout(false);
            this.grbComm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFixAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInactive)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Initialization
        /// <summary>
        /// Replaces the designer texts of labels, group boxes and the checkbox with localized text
        /// looked up by resource key.
        /// </summary>
        private void AssignLabel()
        {
            lblLabel.Text = ResAppText.Text("MSG_SALESREPR_TITLE");
            this.lblName.Text = ResAppText.Text("LBL_NAME");
            this.lblID.Text = ResAppText.Text("LBL_SALESREPR_ID");
            this.lblTelephone.Text = ResAppText.Text("LBL_SALESREPR_TEL");
            this.lblEmail.Text = ResAppText.Text("LBL_SALESREPR_EMAIL");
            this.lblFixAmt.Text = ResAppText.Text("LBL_SALESREPR_FIXAMT");
            this.lblSale.Text = ResAppText.Text("LBL_SALESREPR_SALE");
            this.lblProfit.Text = ResAppText.Text("LBL_SALESREPR_PROFIT");
            this.grbComm.Text = ResAppText.Text("GRB_SALESREPR");
            this.grbSaleRep.Text = ResAppText.Text("GRB_SALESREPR_COMM");
            this.chkInactive.Text = ResAppText.Text("LBL_SALESREPR_INACTIVE");
        }

        /// <summary>
        /// Initialize form.
        /// </summary>
        /// <param name="readOnly">Read only</param>
        /// <returns>True value in case of success else false</returns>
        protected override bool InitForm(Boolean readOnly)
        {
            base.InitForm(readOnly);

            // The card appears in the taskbar only when it is opened for editing.
            ShowInTaskbar = (!readOnly);
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        /// <summary>
        /// Set record status info
        /// </summary>
        /// <param name="action"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        protected override Boolean InitRecord(CardFormAction action, Int32 ID)
        {
            // Add with ID 0 starts a blank record; Add with a nonzero ID loads that record so its
            // values seed a new one; any other action loads the record and shows its name and
            // number in the caption.
            if (action == CardFormAction.Add) this.ActiveControl = txtName;
            /*
              * Display already saved  values in user interface
              */
            Boolean loaded;
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    loaded = BO.InitRec();
                    BlankControl();

                    this.Text = AppResource.SALESREP_FORM_CAPTION + " : " + AppResource.TXT_NEW;
                }
                else
                {
                    loaded = BO.Load(ID);
                    this.Text = AppResource.SALESREP_FORM_CAPTION + " : " + AppResource.TXT_NEW;
                }
            }
            else
            {
                loaded = BO.Load(ID);
                this.Text = AppResource.SALESREP_FORM_CAPTION + " : " + BO.current.Name + " - " + BO.current.Number;
            }

            // A failed load or init returns before base.InitRecord, so the base never sets up a
            // record that did not load.
            if (!loaded) return false;


            base.InitRecord(action, ID);


            this.ActiveControl = txtName;

            // Must run before SetSalesRep, which reads Inactive from extendedObject. In the copy
            // case ID is the source record, so its extended properties and inactive flag carry
            // over to the new record.
            LoadExtendedProperties(GlobalRMS.DbRms.Session.ConnectionString, ID);
            this.SetSalesRep(BO.current);
               
            return loaded;
        }

        private void SetSalesRep(borSalesRepresentative borSalesRepresentative)
        {
            // Only Add changes the record. A loaded source record gets ID 0 and an empty Number so
            // saving creates a new row; a blank record (the else branch, ID 0) gets the new-record
            // message as its name. Edit leaves values as loaded.
            if (Action == CardFormAction.Add)
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0;
                    borSalesRepresentative.Number = "";
                }
                else
                {
                    borSalesRepresentative.Name = AppResource.SALESREP_NEW_MESSAGE;
                }

            txtName.Text = borSalesRepresentative.Name;
            txtID.Text = borSalesRepresentative.Number;
            txtTelephone.Text = borSalesRepresentative.Telephone;
            txtEmail.Text = borSalesRepresentative.EmailAddress;
            txtFixAmt.Value = borSalesRepresentative.FixedRate;

            // The percent mask is set on each numeric editor before its value is assigned.
            txtSale.MaskInput = FormHelper.GetWindowSetting_PercentMask();
            txtSale.Value = borSalesRepresentative.PercentOfSale;
            txtProfit.MaskInput = FormHelper.GetWindowSetting_PercentMask();
            txtProfit.Value = borSalesRepresentative.PercentOfProfit;

            // The checkbox reflects the flag on extendedObject, filled by LoadExtendedProperties,
            // not a field of the record.
            this.chkInactive.Checked = ((SalesRepModelExt) this.extendedObject).Inactive;
        }

        /// <summary>
        /// Reads and sets the fields.
        /// </summary>
        private void ReadProperties()
        {
            // Copies the controls into BO.current and also overwrites HQID with 0, LastUpdated
            // with the current time and StoreID with the configured store. Empty numeric editors
            // convert to 0. The checkbox is copied to extendedObject.Inactive.
            BO.current.HQID = 0;
            BO.current.LastUpdated = Convert.ToDateTime(DateTime.Now);
            BO.current.Number = txtID.Text;
            BO.current.StoreID = ApplicationSession.Configuration.StoreID;
            BO.current.Name = txtName.Text;
            BO.current.PercentOfSale = Convert.ToDouble(txtSale.Value);
            BO.current.PercentOfProfit = Convert.ToDouble(txtProfit.Value);
            BO.current.FixedRate = Convert.ToDouble(txtFixAmt.Value);
            BO.current.EmailAddress = txtEmail.Text;
            BO.current.Telephone = txtTelephone.Text;
            ((SalesRepModelExt) this.extendedObject).Inactive = chkInactive.Checked;
        }

        /// <summary>
        /// Clears the text fields and zeroes the numbers; chkInactive is left alone because
        /// SetSalesRep sets it right after.
        /// </summary>
        private void BlankControl()
        {
            txtName.Text = string.Empty;
            txtID.Text = string.Empty;
            txtTelephone.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtFixAmt.Value = 0;
            txtSale.Value = 0;
            txtProfit.Value = 0;
        }
        #endregion

        #region Navigation and Save Methods

        /// <summary>
        /// Focus is taken off the current editor before values are read. Concurrency and SQL errors
        /// are reported and turn into a false result instead of propagating.
        /// </summary>
        protected override bool SaveRecordBase(int action)
        {
            var returnValue = false;
            try
            {
                this.ActiveControl = null;
                this.InitUltraGridBeforeSave();

                if (!SaveRecord(action))
                    return false;
                this.OnSaveFinished();
                returnValue = true;
            }
            catch (DBConcurrencyException)
            {
                GlobalRMS.HandleError(GlobalRMS.DbRms.Session.TextRms["ERR_CONCURRENCY"]);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                GlobalRMS.HandleError(exception.Message);
            }

            // On success the owning record list, if any, is asked to resynchronise; on failure the
            // base's InitRecordControl runs instead.
            if (returnValue) this.RecordOwner?.SynchRecord(this.ParentRecordID, 0);
            else base.InitRecordControl();
            return returnValue;
        }

        /// <summary>
        /// Order matters: email check, ReadProperties, record validation, main save,
        /// extended-property save, then SQL-only sync and event. Any early false leaves nothing
        /// saved past that step.
        /// </summary>
        protected override bool SaveRecord(Int32 action)
        {
            var returnValue = false;
            try
            {
                #region validate email address
                // An empty email skips the check; a non-empty invalid one refocuses the field and
                // aborts without a message.
                if (Convert.ToString(txtEmail.Value) != "")
                {
                    if (!CommonHelper.isValidEmail(txtEmail.Text))
                    {
                        txtEmail.Focus();
                        return false;
                    }
                }
                #endregion
                // Validation runs on BO.current, so the controls must be copied into it first.
                ReadProperties();
                if (!BO.current.Validation())
                {
                    this.Activate();
                    return false;
                }


                // The inactive flag is passed alongside the record; a null result means the save
                // failed, and extended properties are then not written.
                var modifiedRows = BO.SaveWithInactive(BO.current, ((SalesRepModelExt) this.extendedObject).Inactive);

                if (modifiedRows == null) return false;

                // Runs after the main save and uses BO.current.ID as the reference for the
                // property rows.
                DataSet extrows = SaveExtendedProperties(BO.current.ID);

                // Only on SQL databases is the SyncGuid read from the first row of the first
                // returned table. The extended row, if one came back, is attached as a SalesRepExt
                // and the saved event is raised. Other database types skip all of this, including
                // the event.
                if ((AppSettings.Database.DatabaseType == DatabaseType.SQL))
                {
                    BO.current.SyncGuid = modifiedRows.Tables[0].Rows[0]["SyncGuid"].ToString();
                    if (extrows != null)
                    {
                        SalesRepExt extendedObj = new SalesRepExt();
                        extendedObj.ID = int.Parse(extrows.Tables[0].Rows[0]["ID"].ToString());
                        extendedObj.SalesRepId = BO.current.ID;
                        extendedObj.XmlData = (extrows.Tables[0].Rows[0]["XmlData"].ToString());
                        extendedObj.SyncGuid = Guid.Parse(extrows.Tables[0].Rows[0]["SyncGuid"].ToString());
                        BO.current.ExtendedObject = extendedObj;
                    }
                    else
                    {
                        this.BO.current.ExtendedObject = null;
                    }
                    _appSession.RaiseEvent_onSalesRepresentativeSavedAfter(this.BO.current);

                }
                // A CancellException ends the save with false and no message; a
                // ValidationException focuses the ID field and shows its message.
                returnValue = true;
            }
            catch (CancellException)
            {

            }
            catch (ValidationException exception)
            {
                this.ActiveControl = txtID;
                GlobalRMS.HandleError(exception.Message);
            }
            return returnValue;
        }

        #endregion Navigation and Save Methods

        #region Event Handler
        /// <summary>
        /// The button keyed delEmail opens a new mail to the entered address. An empty field does
        /// nothing; an invalid address puts focus back on the field and skips the mail.
        /// </summary>
        private void txtEmail_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                Boolean valid = true;
                switch (e.Button.Key)
                {
                    case "delEmail":
                        if (Convert.ToString(txtEmail.Value) != "")
                        {
                            valid = CommonHelper.isValidEmail(txtEmail.Text);
                            if (!valid)
                            {
                                this.ActiveControl = txtEmail;
                                break;
                            }
                            Mail.NewMail(txtEmail.Text);
                        }

                        break;

                }
            }
            catch (Exception exception)
            {
                GlobalRMS.HandleError(exception.Message);
            }
        }

        /// <summary>
        /// A non-empty invalid address pulls focus back to the field with no message; an empty
        /// field is accepted.
        /// </summary>
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            var valid = true;
            try
            {
                if (Convert.ToString(txtEmail.Value) != "")
                {
                    valid = CommonHelper.isValidEmail(txtEmail.Text);
                    if (!valid)
                        this.ActiveControl = txtEmail;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        #endregion Event Handler

        protected override void OnFormLoadFinished()
        {
            base.OnFormLoadFinished();
            // An existing record with StoreID 0 in a standalone store opens read-only, with the
            // Save and data-option ribbon groups hidden.
            if ((this.BO.current.ID > 0) && (this.BO.current.StoreID == 0) && (ApplicationSession.Configuration.StoreType == StoreDatabaseType.STANDALONE))
            {
                this.ultraTB.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = false;
                this.ultraTB.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = false;
                this.SetAsReadOnly();
            }
        }

        #region Extended properties

        /// <summary>
        /// For ID 0 the model gets an empty property list and Inactive false. Otherwise the list is
        /// loaded and Inactive is true only if an Inactive entry exists and its value, unboxed as
        /// bool, is true.
        /// </summary>
        private void LoadExtendedProperties(string sqlConnectionString, int referencefieldId)
        {
            try
            {
                if (referencefieldId == 0)
                {
                    ((SalesRepModelExt) this.extendedObject).ExtendedProperties = new List<PropData>();
                    ((SalesRepModelExt) this.extendedObject).Inactive = false;
                }
                else
                {
                    ((SalesRepModelExt) this.extendedObject).ExtendedProperties = this.extendedObject
                        .GetEntityExtendedProperties(sqlConnectionString, referencefieldId)
                        .ToList();
                    PropData inactiveProp = ((SalesRepModelExt) this.extendedObject).ExtendedProperties.FirstOrDefault(
                        x => x.PropertyName.Equals(Inactive_propertyName));

                    ((SalesRepModelExt) this.extendedObject).Inactive = inactiveProp != null && (bool) inactiveProp.Value;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reuses the loaded Inactive entry or appends a new boolean one, sets it from
        /// extendedObject.Inactive and drops entries named ExtendedProperties before saving. For
        /// example, a loaded list [Inactive=false, X] with the box ticked is saved as
        /// [Inactive=true, X]. With a loaded list, the append also lands in the model's own list,
        /// since both names refer to it.
        /// </summary>
        private DataSet SaveExtendedProperties(int referencefieldId)
        {
            PropData inactiveProp = null;
            var propDataToSave = new List<PropData>();

            if (this.extendedObject != null)
            {
                if (((SalesRepModelExt) this.extendedObject).ExtendedProperties != null)
                {
                    inactiveProp = ((SalesRepModelExt) this.extendedObject).ExtendedProperties.FirstOrDefault(x =>
                        x.PropertyName.Equals(Inactive_propertyName));
                    propDataToSave = ((SalesRepModelExt) this.extendedObject).ExtendedProperties;
                }
            }

            if (inactiveProp == null)
            {
                inactiveProp = new PropData();
                inactiveProp.PropertyName = Inactive_propertyName;
                inactiveProp.DisplayName = Inactive_propertyName;
                inactiveProp.PropertyType = typeof(bool);
                propDataToSave.Add(inactiveProp);
            }

            inactiveProp.Value = ((SalesRepModelExt) this.extendedObject).Inactive;

            propDataToSave = propDataToSave.Where(x => !x.PropertyName.Equals(ExtendedProperties_propertyName))
                .ToList();

            return ((SalesRepModelExt) this.extendedObject).SaveExtendedPropertyValues(
                propDataToSave, referencefieldId,
                GlobalRMS.DbRms.Session.ConnectionString);
        }

        #endregion Extended properties
    }
}
