/*
 * Edits one sales tax record in a card form. The constructor applies currency masks and labels.
 * InitForm disables the threshold and partial-dollar controls when the store uses a fixed-amount
 * tax system. InitRecord starts or loads the record through BO, InitRecordControl keeps BO.Current
 * in _borSalesTax and pushes it to the controls through SetDetails, and SaveRecord reads the
 * controls back into that object, validates it with a callback that focuses the offending field,
 * saves it, and stores the resulting ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DataServices = MELDADEX.RMSPOP.DB.DataServices;
using MELDADEX.APP.Common;
using MELDADEX.APP.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared.Contracts;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;
using CommonEvents;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmSalesTax : frmBaseCard
    {
        private SalesTax BO;
        /// <summary>
        /// Both RecordID and ParentRecordID return this; it keeps its default 0 until SaveRecord
        /// succeeds and copies the saved record's ID into it.
        /// </summary>
        private int _RecordID;
        private borSalesTax _borSalesTax;

        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        public override int RecordID
        {
            get { return _RecordID; }
        }

        public SalesTax CBO
        {
            get { return BO; }
        }

        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.Financial.MERCH_SALES_TAXES; }
        }
        #region "constructor"

        public frmSalesTax()
            : base()
        {
            this.InitializeComponent();
            BO = new SalesTax();
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            this.AssignLabel();

            // One mask serves all three currency editors, so they share the same input format.
            string mask = FormHelper.GetCurrencyMask(0, true);
            this.txtMinAmt.MaskInput = mask;
            this.txtMaxAmt.MaskInput = mask;
            this.txtFixAmt.MaskInput = mask;
        }

        #endregion

        #region "assign label"

        private void AssignLabel()
        {
            this.ultraLabel1.Text = AppResource.LBL_DESCRIPTION + ":";
            this.ultraLabel2.Text = AppResource.LBL_CODE + ":";
            this.ultraLabel3.Text = AppResource.LBL_MIN_TAXABLE_AMT + ":";
            this.ultraLabel4.Text = AppResource.LBL_MAX_TAXABLE_AMT + ":";
            this.ultraLabel5.Text = AppResource.LBL_SALES_TAXRATE + ":";
            this.ultraLabel6.Text = AppResource.LBL_SALESREPR_FIXAMT + ":";
            this.chkMinAmt.Text = AppResource.CHK_MIN_AMOUNT;
            this.chkPrevious.Text = AppResource.CHK_PREVIOUS;
            this.chkPartialDollar.Text = AppResource.CHK_PARTIAL_DOLLER;


        }
        #endregion

        #region "override function"

        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            base.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            this.SetControlEnable();

            return true;
        }

        protected override bool InitRecord(CardFormAction action, int ID)
        {
            bool ok;
            // Add with ID 0 starts a blank record, while Add with a nonzero ID loads that record
            // as a template; both show the new-record title.
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    ok = BO.InitRec();
                    this.Text = AppResource.MERCH_SALES_TAXES + " : " + AppResource.TXT_NEW;
                }
                else
                {
                    ok = BO.Load(ID);
                    this.Text = AppResource.MERCH_SALES_TAXES + " : " + AppResource.TXT_NEW;
                }

            }
            else
            {
                ok = BO.Load(ID);
                this.Text = AppResource.MERCH_SALES_TAXES + " : " + BO.Current.Description + " - " + BO.Current.Code;
            }

            // A failed init or load returns before base.InitRecord, so the controls are never
            // filled from a bad record.
            if (!ok)
                return false;

            base.InitRecord(action, ID);
            base.ActiveControl = this.txtDescription;
            // InitRecordControl reads this.Action, so it runs after base.InitRecord has been given
            // the action.
            this.InitRecordControl();

            return true;

        }

        protected override void InitRecordControl()
        {
            this._borSalesTax = this.BO.Current;
            if (this.Action == CardFormAction.Add)
            {
                // For example, Add with ID 12 loads record 12, then ID, Code and Description are
                // cleared so the copy no longer carries record 12's identity and the user enters
                // new ones.
                if (this._borSalesTax.ID != 0)
                {
                    this._borSalesTax.ID = 0;
                    this._borSalesTax.Code = "";
                    this._borSalesTax.Description = "";
                }
            }
            this.SetDetails(_borSalesTax);
        }

        protected override void Navigate(int action)
        {
            base.Navigator.Navigate(action, this);
        }

        #endregion

        #region "Private function"

        private void SetControlEnable()
        {
            // Under the fixed-amount tax system the minimum, maximum, over-minimum and
            // partial-dollar controls are disabled, while rate, fixed amount and include-previous
            // stay enabled.
            bool isFixTax = (GlobalRMS.DbRms.Session.Store.TaxSystem == TaxSystemEnum.FixedAmount);
            this.txtMinAmt.Enabled = !isFixTax;
            this.txtMaxAmt.Enabled = !isFixTax;
            this.chkMinAmt.Enabled = !isFixTax;
            this.chkPartialDollar.Enabled = !isFixTax;
        }

        private void SetDetails(borSalesTax borSalesTax)
        {
            this.txtCode.Text = borSalesTax.Code;
            this.txtDescription.Text = borSalesTax.Description;

            this.txtMaxAmt.Value = borSalesTax.ItemMaximum;
            this.txtMinAmt.Value = borSalesTax.ItemMinimum;
            // The percent mask is applied each time details are shown, before the rate value is
            // set.
            this.txtRate.MaskInput = FormHelper.GetWindowSetting_PercentMask(false);
            this.txtRate.Value = borSalesTax.Percentage;

            this.txtFixAmt.Value = borSalesTax.FixedAmount;

            this.chkMinAmt.Checked = borSalesTax.ApplyOverMinimum;
            this.chkPrevious.Checked = borSalesTax.IncludePreviousTax;
            this.chkPartialDollar.Checked = borSalesTax.UsePartialDollar;

            // The grid is enabled only while partial dollar is on, and
            // chkPartialDollar_CheckedChanged keeps it in step afterwards.
            this.grdPartial.Enabled = borSalesTax.UsePartialDollar;
            // With a null PartialTable the grid keeps its previous DataSource and FormatGrid is
            // skipped, because FormatGrid needs the SalesTax and UpperBracket columns to exist.
            if (borSalesTax.PartialTable != null)
            {
                this.grdPartial.DataSource = borSalesTax.PartialTable;
                this.FormatGrid();
            }
        }


        private void FormatGrid()
        {
            // The columns take 40% and 55% of the grid width; at the designer width of 398 that
            // gives 159 and 219 after Convert.ToInt32 rounding.
            this.grdPartial.DisplayLayout.Bands[0].Columns["SalesTax"].Width = Convert.ToInt32(this.grdPartial.Width * 0.40);
            this.grdPartial.DisplayLayout.Bands[0].Columns["UpperBracket"].Width = Convert.ToInt32(this.grdPartial.Width * 0.55);

            // Only UpperBracket is editable, with a non-negative spin style; SalesTax is greyed
            // and read-only.
            this.grdPartial.DisplayLayout.Bands[0].Columns["SalesTax"].CellActivation = Activation.NoEdit;
            this.grdPartial.DisplayLayout.Bands[0].Columns["SalesTax"].CellAppearance.BackColor = Color.LightGray;

            this.grdPartial.DisplayLayout.Bands[0].Columns["SalesTax"].Format = "c";
            this.grdPartial.DisplayLayout.Bands[0].Columns["UpperBracket"].Format = "c";
            this.grdPartial.DisplayLayout.Bands[0].Columns["UpperBracket"].CellAppearance.TextHAlign = HAlign.Right;
            this.grdPartial.DisplayLayout.Bands[0].Columns["SalesTax"].CellAppearance.TextHAlign = HAlign.Right;

            this.grdPartial.DisplayLayout.Bands[0].Columns["UpperBracket"].Style = ColumnStyle.DoubleNonNegativeWithSpin;

            this.grdPartial.DisplayLayout.Bands[0].Columns["SalesTax"].Header.Caption = AppResource.MERCH_SALES_TAXES;
            this.grdPartial.DisplayLayout.Bands[0].Columns["UpperBracket"].Header.Caption = AppResource.COL_UPPER_BRACKET;
        }


        protected override bool SaveRecord(int action)
        {
            bool ok = false;
            try
            {
                // GetDetails fills the _borSalesTax object in place and returns that same object.
                borSalesTax borSalesTax = this.GetDetails();
                // The handler is attached before Validate so each reported failure shows its
                // message and moves focus.
                borSalesTax.ValidationResult = new CommonEvents.ValidatonResultHandler(borSalesTax_ValidationResult);
                if (borSalesTax.Validate())
                {
                    BO.Save(borSalesTax);
                    // The ID is read after Save, so a newly added record's ID becomes the form's
                    // RecordID.
                    this._RecordID = borSalesTax.ID;
                    ok = true;
                }

            }
            catch (CancellException) { }
            catch (ValidationException valEx)
            {
                // On a validation exception, focus returns to the description, the message is
                // shown, and ok stays false.
                base.ActiveControl = this.txtDescription;
                GlobalRMS.HandleError(valEx.Message);
            }

            return ok;
        }

        private void borSalesTax_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            // Status 0 focuses the code and 1 the description; any other status only shows the
            // message.
            switch (e.CustomStatus)
            {
                case 0:		//code
                    this.txtCode.Focus();
                    break;
                case 1:
                    this.txtDescription.Focus();
                    break;
            }
        }

        private borSalesTax GetDetails()
        {
            this.ReadProperties();
            return this._borSalesTax;
        }

        private void ReadProperties()
        {

            this._borSalesTax.Code = this.txtCode.Text.Trim();
            this._borSalesTax.Description = this.txtDescription.Text.Trim();
            // Convert.ToDecimal turns a null editor Value into 0.
            this._borSalesTax.ItemMaximum = Convert.ToDecimal(this.txtMaxAmt.Value);
            this._borSalesTax.ItemMinimum = Convert.ToDecimal(this.txtMinAmt.Value);
            this._borSalesTax.Percentage = Convert.ToDecimal(this.txtRate.Value);
            this._borSalesTax.FixedAmount = Convert.ToDecimal(this.txtFixAmt.Value);
            this._borSalesTax.ApplyOverMinimum = this.chkMinAmt.Checked;
            this._borSalesTax.IncludePreviousTax = this.chkPrevious.Checked;
            this._borSalesTax.UsePartialDollar = this.chkPartialDollar.Checked;
            // PartialTable is replaced only while partial dollar is checked; otherwise the loaded
            // list is left as it was. The cast expects the List<DB.PartialTaxTable> that
            // SetDetails bound to the grid.
            if (this._borSalesTax.UsePartialDollar)
                this._borSalesTax.PartialTable = (List<DB.PartialTaxTable>)this.grdPartial.DataSource;


        }
        #endregion

        private void frmSalesTax_Load(object sender, EventArgs e)
        {
            // Control texts are translated when the form loads.
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

        private void chkPartialDollar_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox enables or disables the bracket grid right away, before any
            // save.
            this.grdPartial.Enabled = this.chkPartialDollar.Checked;
        }



    }
}
