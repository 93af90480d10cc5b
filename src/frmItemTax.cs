/*
 * Edits one item-tax record: a description, a code, one calculation basis chosen from three
 * mutually exclusive check boxes, and ten ordered tax slots, each with a show-on-receipt flag. The
 * base card form drives it. InitRecord loads or initialises the ItemTax object, and
 * InitRecordControl takes its Current row into _borItemTax and copies it into the controls.
 * SaveRecord writes the controls back into that same row through GetDetails and ReadProperties,
 * validates and saves it, then keeps its ID in _RecordID. Checkbox_CheckedChanged keeps at most
 * one basis box checked, and GetItemTaxOption turns the boxes into a single number.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using SelneRia.POS.Data.BusObj;
using SelneRia.POS.Data.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms.Extended;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmItemTax : frmBaseCard
    {
        /// <summary>
        /// Business object whose Current row is the record being edited; CBO exposes it to callers.
        /// </summary>
        ItemTax BO;
        /// <summary>
        /// Assigned only after a successful save, so ParentRecordID and RecordID return 0 until the
        /// first save.
        /// </summary>
        int _RecordID;

        /// <summary>
        /// The row shared by the load and save paths. ReadProperties writes into it, so
        /// InitRecordControl must have run before SaveRecord is called.
        /// </summary>
        private borItemTax _borItemTax;

        public override int ParentRecordID
        {
            get
            {
                return _RecordID;
            }
        }

        public override int RecordID
        {
            get
            {
                return _RecordID;
            }
        }

        public ItemTax CBO
        {
            get
            {
                return this.BO;
            }
        }

        protected override string GetManagerRightKey
        {
            get
            {
                return APP.Common.ManagerRights.Setup.Financial.MERCH_ITEM_TAXES;
            }
        }

        /// <summary>
        /// BO is created here so InitRecord always has an object to load into. For example, an
        /// assembly named "X" gives a FormName of "X.frmItemTax".
        /// </summary>
        public frmItemTax()
        {
            InitializeComponent();

            this.BO = new ItemTax();
            this.FormName = GetType().Assembly.GetName().Name + "." + this.Name;
            AssignLabel();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings. It must run after
        /// InitializeComponent, because that is where these controls are created.
        /// </summary>
        private void AssignLabel()
        {
            ultraLabel1.Text = APP.Resources.AppResource.POLE_COLUMN_DESCRIPTION + ":";
            ultraLabel5.Text = APP.Resources.AppResource.COL_CAP_CODE + ":";
            chkPrice.Text = APP.Resources.AppResource.CHK_COMPUTE_TAX;
            chkCost.Text = APP.Resources.AppResource.CHK_COMPUTE_TAX_2;
            chkWeight.Text = APP.Resources.AppResource.CHK_COMPUTE_TAX_3;
            ultraGroupBox1.Text = APP.Resources.AppResource.GRP_APPLY_TAXES;
            ultraLabel3.Text = APP.Resources.AppResource.LBL_ORDER;
            ultraLabel2.Text = APP.Resources.AppResource.LBL_SALES_TAX_SELECTION;
            ultraLabel4.Text = APP.Resources.AppResource.LBL_ON_RECEIPT;
            ctlTax1.Caption = APP.Resources.AppResource.LBL_1ST + ":";
            ctlTax2.Caption = APP.Resources.AppResource.LBL_2ND + ":";
            ctlTax3.Caption = APP.Resources.AppResource.LBL_3RD + ":";
            ctlTax4.Caption = APP.Resources.AppResource.LBL_4TH + ":";
            ctlTax5.Caption = APP.Resources.AppResource.LBL_5TH + ":";
            ctlTax6.Caption = APP.Resources.AppResource.LBL_6TH + ":";
            ctlTax7.Caption = APP.Resources.AppResource.LBL_7TH + ":";
            ctlTax8.Caption = APP.Resources.AppResource.LBL_8TH + ":";
            ctlTax9.Caption = APP.Resources.AppResource.LBL_9TH + ":";
            ctlTax10.Caption = APP.Resources.AppResource.LBL_10TH + ":";
        }

        /// <summary>
        /// A read-only card is kept off the taskbar, and the REFRESH tool is hidden in every mode.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        /// <summary>
        /// Add with ID 0 starts a blank record. Add with a non-zero ID loads that record as a
        /// template, and InitRecordControl later blanks its identity. Any other action loads the
        /// record and puts its description and code in the title. If InitRec or Load returns false,
        /// the method stops before base.InitRecord and leaves the controls untouched.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            bool retVal;
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    retVal = this.BO.InitRec();
                    this.Text = APP.Resources.AppResource.LOTMATRIX_TAX + " : " + APP.Resources.AppResource.TXT_NEW;
                }
                else
                {
                    retVal = this.BO.Load(ID);
                    this.Text = APP.Resources.AppResource.LOTMATRIX_TAX + " : " + APP.Resources.AppResource.TXT_NEW;
                }

            }
            else
            {
                retVal = this.BO.Load(ID);
                this.Text = APP.Resources.AppResource.LOTMATRIX_TAX + " : " + this.BO.Current.Description + " - " + this.BO.Current.Code;
            }

            if (!retVal)
            {
                return false;
            }

            base.InitRecord(action, ID);
            this.ActiveControl = this.txtDescription;

            InitRecordControl();
            return true;
        }

        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        protected override void InitRecordControl()
        {
            _borItemTax = BO.Current;
            if (this.Action == CardFormAction.Add)
            {
                // Copying from a template: the ID is reset to 0 and the code and description are
                // emptied, so only the options and tax slots carry over.
                if (_borItemTax.ID != 0)
                {
                    _borItemTax.ID = 0;
                    _borItemTax.Code = "";
                    _borItemTax.Description = "";
                }
            }

            SetDetails(_borItemTax);
        }

        private void SetDetails(borItemTax borItemTax)
        {
            txtCode.Text = borItemTax.Code;
            txtDescription.Text = borItemTax.Description;

            // The stored Options value is cast to the enum, and each check box is set from its own
            // flag test.
            enumItemTaxOption options = (enumItemTaxOption)borItemTax.Options;

            chkPrice.Checked = options.HasFlag(enumItemTaxOption.Option1);
            chkCost.Checked = options.HasFlag(enumItemTaxOption.Option2);
            chkWeight.Checked = options.HasFlag(enumItemTaxOption.Option3);

            // Slot n takes TaxIDnn and ShowOnReceiptnn; ReadProperties reads the slots back in the
            // same pairing.
            ctlTax1.SetDetails(borItemTax.TaxID01, borItemTax.ShowOnReceipt01);
            ctlTax2.SetDetails(borItemTax.TaxID02, borItemTax.ShowOnReceipt02);
            ctlTax3.SetDetails(borItemTax.TaxID03, borItemTax.ShowOnReceipt03);
            ctlTax4.SetDetails(borItemTax.TaxID04, borItemTax.ShowOnReceipt04);
            ctlTax5.SetDetails(borItemTax.TaxID05, borItemTax.ShowOnReceipt05);
            ctlTax6.SetDetails(borItemTax.TaxID06, borItemTax.ShowOnReceipt06);
            ctlTax7.SetDetails(borItemTax.TaxID07, borItemTax.ShowOnReceipt07);
            ctlTax8.SetDetails(borItemTax.TaxID08, borItemTax.ShowOnReceipt08);
            ctlTax9.SetDetails(borItemTax.TaxID09, borItemTax.ShowOnReceipt09);
            ctlTax10.SetDetails(borItemTax.TaxID10, borItemTax.ShowOnReceipt10);
        }

        /// <summary>
        /// Returns true only when Validate passes and Save returns without throwing. A
        /// CancellException is swallowed and gives false; a ValidationException shows its message
        /// and gives false; any other exception propagates.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool retVal = false;

            try
            {
                var borItemTax = GetDetails();
                // The callback is attached before Validate so that each failure can show its
                // message and move focus.
                borItemTax.ValidationResult = new CommonEvents.ValidatonResultHandler(borItemTax_ValidationResult);

                if (borItemTax.Validate())
                {
                    this.BO.Save(borItemTax);
                    _RecordID = borItemTax.ID;
                    retVal = true;
                }
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Shows the validation message, then focuses the field named by the status. A general
        /// StatusError also lands on the description, and any other status leaves focus where it
        /// is.
        /// </summary>
        void borItemTax_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            switch (e.CustomStatus)
            {
                case CustomStatus.FIELD_CODE:
                    txtCode.Focus();
                    break;
                case CustomStatus.FIELD_DESCRIPTION:
                    txtDescription.Focus();
                    break;
                case CustomStatus.StatusError:
                    txtDescription.Focus();
                    break;
            }
        }

        /// <summary>
        /// Returns the same _borItemTax instance, not a copy, after refreshing it from the
        /// controls.
        /// </summary>
        private borItemTax GetDetails()
        {
            ReadProperties();
            return _borItemTax;
        }

        private void ReadProperties()
        {
            // Code and description are trimmed, so a value of only spaces is stored as an empty
            // string.
            _borItemTax.Code = txtCode.Text.Trim();
            _borItemTax.Description = txtDescription.Text.Trim();
            _borItemTax.Options = GetItemTaxOption();
            _borItemTax.TaxID01 = ctlTax1.GetTaxID();
            _borItemTax.TaxID02 = ctlTax2.GetTaxID();
            _borItemTax.TaxID03 = ctlTax3.GetTaxID();
            _borItemTax.TaxID04 = ctlTax4.GetTaxID();
            _borItemTax.TaxID05 = ctlTax5.GetTaxID();
            _borItemTax.TaxID06 = ctlTax6.GetTaxID();
            _borItemTax.TaxID07 = ctlTax7.GetTaxID();
            _borItemTax.TaxID08 = ctlTax8.GetTaxID();
            _borItemTax.TaxID09 = ctlTax9.GetTaxID();
            _borItemTax.TaxID10 = ctlTax10.GetTaxID();
            _borItemTax.ShowOnReceipt01 = ctlTax1.GetOnReceipt();
            _borItemTax.ShowOnReceipt02 = ctlTax2.GetOnReceipt();
            _borItemTax.ShowOnReceipt03 = ctlTax3.GetOnReceipt();
            _borItemTax.ShowOnReceipt04 = ctlTax4.GetOnReceipt();
            _borItemTax.ShowOnReceipt05 = ctlTax5.GetOnReceipt();
            _borItemTax.ShowOnReceipt06 = ctlTax6.GetOnReceipt();
            _borItemTax.ShowOnReceipt07 = ctlTax7.GetOnReceipt();
            _borItemTax.ShowOnReceipt08 = ctlTax8.GetOnReceipt();
            _borItemTax.ShowOnReceipt09 = ctlTax9.GetOnReceipt();
            _borItemTax.ShowOnReceipt10 = ctlTax10.GetOnReceipt();
        }

        /// <summary>
        /// Checks the boxes in the order price, cost, weight, and the first checked box decides the
        /// result. For example, only chkCost checked gives 2, and no box checked gives 0.
        /// </summary>
        private int GetItemTaxOption()
        {
            if (chkPrice.Checked)
                return 1;
            if (chkCost.Checked)
                return 2;
            if (chkWeight.Checked)
                return 3;
            return 0;
        }

        private void frmItemTax_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all three basis check boxes. Checking one unchecks the other two. Those
        /// unchecks re-enter this handler with Checked false and stop there, so the calls do not
        /// cascade. Unchecking a box touches nothing else, so all three may end up clear.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor c = sender as UltraCheckEditor;
            if (c.Checked)
            {
                switch (c.Name)
                {
                    case "chkPrice":
                        this.chkCost.Checked = false;
                        this.chkWeight.Checked = false;
                        break;
                    case "chkCost":
                        this.chkPrice.Checked = false;
                        this.chkWeight.Checked = false;
                        break;
                    case "chkWeight":
                        this.chkPrice.Checked = false;
                        this.chkCost.Checked = false;
                        break;
                    default:
                        break;
                }
            }

        }

    }
}
