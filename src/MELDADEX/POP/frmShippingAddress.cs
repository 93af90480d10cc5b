/*
 * Edits one shipping address held as a row in a caller-supplied DataSet, not in a database. The
 * caller sets dsShippingAddress, GridRowIndex and, when editing, DataRow before the card opens.
 * InitRecord either blanks the fields (Add) or copies them from DataRow. SaveRecord checks the
 * name, address and email, then ReadProperties either appends a new row or updates the row whose
 * ID equals GridRowIndex, keeping at most one row flagged as primary when the box is checked.
 * Edits to city, state, country or zip pass the text to the caller's assigntaxDesc callback, but
 * only for the field selected by the store's TaxField setting.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System.Data;

namespace MELDADEX.POP
{
    public partial class frmShippingAddress : frmBaseCard
    {
        /// <summary>
        /// A new ShippingAddress created in the constructor and exposed read-only through CBO.
        /// </summary>
        private ShippingAddress BO;
        public ShippingAddress CBO
        {
            get
            {
                return BO;
            }
        }
        /// <summary>
        /// ReadProperties works only on Tables[0], which needs ID, Name, Company, Address,
        /// Address2, City, State, Zip, Country, PhoneNumber, FaxNumber, EmailAddress, FullAddress,
        /// CustomerID, Setprimary, StoreID and LastUpdated columns, with ID holding ints.
        /// </summary>
        private System.Data.DataSet _dsShippingAddress;
        public System.Data.DataSet dsShippingAddress
        {
            get { return _dsShippingAddress; }
            set { _dsShippingAddress = value; }
        }

        /// <summary>
        /// ReadProperties sets this to 0 on every add and to GridRowIndex when an edited row is
        /// made primary; an edit that leaves the box unchecked keeps whatever value it had.
        /// </summary>
        private int _PrimaryShipToID;
        public int PrimaryShipToID
        {
            get { return _PrimaryShipToID; }
            set { _PrimaryShipToID = value; }
        }

        /// <summary>
        /// On edit, this is the ID of the row to update. On add, ReadProperties increments it and
        /// uses the result as the new row's ID: if the caller passes 3, the new row gets ID 4 and
        /// GridRowIndex stays 4 afterwards.
        /// </summary>
        int _GridRowIndex;
        public int GridRowIndex
        {
            get { return _GridRowIndex; }
            set { _GridRowIndex = value; }
        }

        /// <summary>
        /// The card reports the grid's row ID as its record ID, not a database key.
        /// </summary>
        public override int RecordID
        {
            get { return _GridRowIndex; }
        }

        /// <summary>
        /// Input when editing (the row whose values fill the fields) and output after a save: it
        /// then points to the row just added or updated.
        /// </summary>
        System.Data.DataRow _DataRow;
        public System.Data.DataRow DataRow
        {
            get { return _DataRow; }
            set { _DataRow = value; }
        }
        private borShippingAddress _borShippingAddress = new borShippingAddress();
        private ApplicationSession _appSession;

        public frmShippingAddress()
        {
            InitializeComponent();
            BO = new ShippingAddress();
            AssignLabel();
            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));
        }

        /// <summary>
        /// The form appears in the taskbar only when editable, and the toolbar's REFRESH tool is
        /// hidden.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            ShowInTaskbar = !readOnly;   //show this form in the taskbar when not readOnly
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        #region Label
        /// <summary>
        /// Replaces the designer's fixed label texts with localized resource strings. It must run
        /// after InitializeComponent, which creates the labels.
        /// </summary>
        public void AssignLabel()
        {
            lblName.Text = AppResource.FRM_SELECT_NAME + ":";
            lblCompany.Text = AppResource.COL_COMPANY + ":";
            lblAddr1.Text = AppResource.COL_ADDR + ":";
            lblCity.Text = AppResource.COL_CITY + ":";
            lblState.Text = AppResource.COL_STATE + ":";
            lblZip.Text = AppResource.COL_ZIP + ":";
            lblCountry.Text = AppResource.COL_COUNTRY + ":";
            lblFax.Text = AppResource.SUPPLIER_COLUMN_FAXNO + ":";
            lblPhone.Text = AppResource.SALESREP_COLUMN_TELEPHONE + ":";
            lblEmail.Text = AppResource.COL_EMAIL_ADDRESS + ":";
            chkPrimary.Text = AppResource.CHK_PRIMARY_SHIPPING_ADDRESS;
        }
        #endregion
        #region Binding/ Read/ Write Value
        /// <summary>
        /// Holds the ID passed to InitRecord; ReadProperties treats 0 as a new row and any other
        /// value as an edit of the row matched by GridRowIndex.
        /// </summary>
        int ShippingAddID;
        /// <summary>
        /// Add starts from a blank form. Any other action needs DataRow to be set beforehand;
        /// without it the method returns false and focus is not moved.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            ShippingAddID = ID;
            bool flag;
            if (action == CardFormAction.Add)
            {
                Text = AppResource.FORM_SHIPPING_ADDRESS;
                SetShipAddrDetails();
                flag = true;
            }
            else
            {
                if (_DataRow != null)
                {
                    ShowNewRowData(_DataRow);
                    flag = true;
                }
                else flag = false;
                Text = AppResource.FORM_SHIPPING_ADDRESS;
            }
            if (!flag)
                return false;
            // set focus
            ActiveControl = txtName;
            return flag;
        }

        /// <summary>
        /// Convert.ToString turns DBNull into an empty string, so empty columns show as blank
        /// fields. SetPrimary must hold a number: 1 checks the box, any other value unchecks it,
        /// and DBNull makes Convert.ToInt16 throw.
        /// </summary>
        private void ShowNewRowData(System.Data.DataRow drData)
        {
            txtName.Text = Convert.ToString(drData["Name"]);
            txtCompany.Text = Convert.ToString(drData["Company"]);
            txtAddress.Text = Convert.ToString(drData["Address"]);
            txtAddress1.Text = Convert.ToString(drData["Address2"]);
            txtCity.Text = Convert.ToString(drData["City"]);
            txtState.Text = Convert.ToString(drData["State"]);
            txtCountry.Text = Convert.ToString(drData["Country"]);
            txtPhone.Text = Convert.ToString(drData["PhoneNumber"]);
            txtFax.Text = Convert.ToString(drData["FaxNumber"]);
            txtEmail.Text = Convert.ToString(drData["EmailAddress"]);
            txtZip.Text = Convert.ToString(drData["Zip"]);

            if (Convert.ToInt16(drData["SetPrimary"]) == 1)
                chkPrimary.CheckState = System.Windows.Forms.CheckState.Checked;
            else chkPrimary.CheckState = System.Windows.Forms.CheckState.Unchecked;
        }


        /// <summary>
        /// Writes the field values back into Tables[0]. Text is trimmed before it is stored, and
        /// every save stamps StoreID and LastUpdated from the current configuration and clock.
        /// </summary>
        private void ReadProperties()
        {
            if (ShippingAddID == 0)
            {
                DataRow dtNewRow;
                dtNewRow = dsShippingAddress.Tables[0].NewRow();
                GridRowIndex = GridRowIndex + 1;

                dtNewRow["ID"] = GridRowIndex;
                dtNewRow["Name"] = txtName.Text.Trim();
                dtNewRow["Address"] = txtAddress.Text.Trim();
                dtNewRow["Address2"] = txtAddress1.Text.Trim();
                dtNewRow["City"] = txtCity.Text.Trim();
                dtNewRow["Company"] = txtCompany.Text.Trim();
                dtNewRow["Country"] = txtCountry.Text.Trim();
                dtNewRow["EmailAddress"] = txtEmail.Text.Trim();
                dtNewRow["FaxNumber"] = txtFax.Text.Trim();
                dtNewRow["PhoneNumber"] = txtPhone.Text.Trim();
                dtNewRow["State"] = txtState.Text.Trim();
                dtNewRow["Zip"] = txtZip.Text.Trim();
                // Joins the untrimmed values with single spaces whether or not they are empty:
                // address "1 Main" and city "Lyon" with the rest empty give "1 Main  Lyon   ".
                dtNewRow["FullAddress"] = Convert.ToString(txtAddress.Value) + " " + Convert.ToString(txtAddress1.Value) + " " + Convert.ToString(txtCity.Value) + " " +  Convert.ToString(txtState.Value) + " " + Convert.ToString(txtZip.Value) + " " + Convert.ToString(txtCountry.Value);
                // The customer is taken from the table's first row; an empty table gives 0.
                if (dsShippingAddress.Tables[0].Rows.Count > 0)
                    dtNewRow["CustomerID"] = dsShippingAddress.Tables[0].Rows[0]["CustomerID"];
                else dtNewRow["CustomerID"] = 0;

                dtNewRow["Setprimary"] = chkPrimary.CheckState;
                dtNewRow["StoreID"] = ApplicationSession.Configuration.StoreID;
                dtNewRow["LastUpdated"] = System.DateTime.Now;
                PrimaryShipToID = 0;
                // Every existing row is cleared before the new row is set to 1, so checking the
                // box moves the primary flag to the new address. The new row is not in Rows yet,
                // so the loop does not touch it.
                if (chkPrimary.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    foreach (DataRow dtrow in dsShippingAddress.Tables[0].Rows)
                    {
                        dtrow.SetField("Setprimary", 0);
                    }
                    dtNewRow["Setprimary"] = 1;
                }
                dsShippingAddress.Tables[0].Rows.Add(dtNewRow);
                // Lets the caller read back the row that was just added.
                _DataRow = dtNewRow;

            }
            else
            {
                // Clearing every row, including the one being edited, before writing it back keeps
                // a single primary; the edited row gets 1 again below.
                if (chkPrimary.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    foreach (DataRow dtrow in dsShippingAddress.Tables[0].Rows)
                    {
                        dtrow.SetField("Setprimary", 0);
                    }
                }

                // Field<int> throws if an ID is DBNull or not an int. If no row matches, nothing
                // is changed and _DataRow keeps its previous value.
                var rowsR = from DataRow row in dsShippingAddress.Tables[0].AsEnumerable()
                            where row.Field<int>("ID") == GridRowIndex
                            select row;

                foreach (DataRow dtrow in rowsR)
                {
                    dtrow.SetField("Name", txtName.Text.Trim());
                    dtrow.SetField("Company", txtCompany.Text.Trim());
                    dtrow.SetField("Address", txtAddress.Text.Trim());
                    dtrow.SetField("Address2", txtAddress1.Text.Trim());
                    dtrow.SetField("City", txtCity.Text.Trim());
                    dtrow.SetField("State", txtState.Text.Trim());
                    dtrow.SetField("Zip", txtZip.Text.Trim());
                    dtrow.SetField("Country", txtCountry.Text.Trim());
                    dtrow.SetField("PhoneNumber", txtPhone.Text.Trim());
                    dtrow.SetField("FaxNumber", txtFax.Text.Trim());
                    dtrow.SetField("EmailAddress", txtEmail.Text.Trim());
                    // Rows[0] is present here because the edited row is in the table.
                    dtrow.SetField("CustomerID", dsShippingAddress.Tables[0].Rows[0]["CustomerID"]);
                    dtrow.SetField("Setprimary", chkPrimary.CheckState);
                    dtrow.SetField("StoreID", ApplicationSession.Configuration.StoreID);
                    dtrow.SetField("LastUpdated", System.DateTime.Now);
                    dtrow.SetField("FullAddress", Convert.ToString(txtAddress.Value) + " " + Convert.ToString(txtAddress1.Value) + " " + Convert.ToString(txtCity.Value) + " " + Convert.ToString(txtState.Value) + " " + Convert.ToString(txtZip.Value) + " " + Convert.ToString(txtCountry.Value));
                    if (chkPrimary.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        PrimaryShipToID = GridRowIndex;
                        // The column is named in several casings across this file (SetPrimary,
                        // Setprimary, setprimary); DataTable resolves them case-insensitively when
                        // no exact-case column exists.
                        dtrow.SetField("setprimary", 1);
                    }
                    _DataRow = dtrow;
                }
            }
        }

        /// <summary>
        /// Used only for Add, so the card opens empty with the primary box cleared.
        /// </summary>
        private void SetShipAddrDetails()
        {
            txtName.Text = "";
            txtCompany.Text = "";
            txtAddress.Text = "";
            txtAddress1.Text = "";
            txtCity.Text = "";
            txtState.Text = "";
            txtCountry.Text = "";
            txtPhone.Text = "";
            txtFax.Text = "";
            txtEmail.Text = "";
            txtZip.Text = "";
            chkPrimary.CheckState = System.Windows.Forms.CheckState.Unchecked;
        }

        #endregion
        /// <summary>
        /// Returns true only when ReadProperties has written the row. A missing name or address
        /// shows a message; an invalid non-empty email returns false without a message from this
        /// method.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool retVal = false;
            try
            {
                if (string.IsNullOrEmpty(txtName.Text.ToString()) || string.IsNullOrEmpty(txtAddress.Text.ToString()))
                {
                    MessageBox.Show(AppResource.SHIPPINGADD_VALIDATION_MSG, AppResource.DLG_ERROR, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    retVal = false;
                    return retVal;
                }
                if (!string.IsNullOrEmpty(txtEmail.Text) && !CommonHelper.isValidEmail(txtEmail.Text))
                {
                    return false;
                }
                ReadProperties();
                retVal = true;
            }
            catch (CancellException)
            {

            }
            catch (ValidationException valex)
            {
                ActiveControl = txtName;
                GlobalRMS.HandleError(valex.Message);
            }
            return retVal;
        }

        #region Events

        /// <summary>
        /// Shows the validation message, then moves focus to the field named by the error status;
        /// any other status only shows the message.
        /// </summary>
        private void borShippingAddress_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case (int)borShippingAddress.ErrorType.NameError:
                    txtName.Focus();
                    break;
                case (int)borShippingAddress.ErrorType.AddressError:
                    txtAddress.Focus();
                    break;
            }

        }

        private void txtEmail_Leave(object sender, EventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// Set by the caller; receives the city, state, country or zip text, depending on which
        /// field the store's TaxField selects.
        /// </summary>
        public Action<string> assigntaxDesc;
        private string _CustTax;

        public string CustTax
        {
            get { return _CustTax; }
            set
            {
                _CustTax = value;
            }
        }
        /// <summary>
        /// TaxField is read again on every change, so a changed store setting takes effect at once.
        /// The callback gets only non-empty text and only when TaxField is 8; the three handlers
        /// below follow the same pattern with 5, 6 and 7.
        /// </summary>
        private void txtCity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int _taxField;
                _taxField = GlobalRMS.DbRms.Session.Store.TaxField;
                if (_taxField == 8)
                {
                    if (!string.IsNullOrEmpty(txtCity.Text))
                    {
                        if (assigntaxDesc != null)
                            assigntaxDesc(txtCity.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern for the state field, matched against TaxField 5.
        /// </summary>
        private void txtState_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int _taxField;
                _taxField = GlobalRMS.DbRms.Session.Store.TaxField;
                if (_taxField == 5)
                {
                    if (!string.IsNullOrEmpty(txtState.Text))
                    {
                        if (assigntaxDesc != null)
                            assigntaxDesc(txtState.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern for the country field, matched against TaxField 6.
        /// </summary>
        private void txtCountry_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int _taxField;
                _taxField = GlobalRMS.DbRms.Session.Store.TaxField;
                if (_taxField == 6)
                {
                    if (!string.IsNullOrEmpty(txtCountry.Text))
                    {
                        if (assigntaxDesc != null)
                            assigntaxDesc(txtCountry.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern for the zip field, matched against TaxField 7.
        /// </summary>
        private void txtZip_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int _taxField;
                _taxField = GlobalRMS.DbRms.Session.Store.TaxField;
                if (_taxField == 7)
                {
                    if (!string.IsNullOrEmpty(txtZip.Text))
                    {
                        if (assigntaxDesc != null)
                            assigntaxDesc(txtZip.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
