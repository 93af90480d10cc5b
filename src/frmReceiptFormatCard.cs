/*
 * Edits one receipt-format record: a title, a description and nine template slots, each holding
 * the full XML text of a template. InitRecord loads or initialises the ReceiptFormats object, and
 * SetReceiptFormatDetails fills the form from its current record, showing only each template's
 * DESCRIPTION and enabling the Properties button of every filled slot. A slot's Add button reads
 * an XML file through GetxmlPath, and its Properties button edits the stored XML in
 * frmReceiptProperties; both write the result back into the matching template property of
 * BO.current. For the eight transaction slots, CheckFileNames may then offer to copy the same
 * template into all of them. The shared strDesc field carries the latest template text into
 * CheckFileNames, so every caller assigns it first, and SaveRecord later validates and saves
 * whatever the handlers left in BO.current.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Envision.Controls.BusinessObjects;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Common;
using MELDADEX.APP.Core;
using Envision.Controls.Helpers;
using MELDADEX.APP.Resources;
using System.IO;
using MELDADEX.APP.Admin.Core;
using System.Xml.Linq;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmReceiptFormatCard : frmBaseCard
    {
        #region properties

        /// <summary>
        /// Returns the same ReceiptFormats instance this form edits, so a caller sees changes made
        /// by the handlers before they are saved.
        /// </summary>
        public ReceiptFormats CBO {
            get { return BO; }
        }

        /// <summary>
        /// Both this and RecordID return _RecordID, which is 0 until SaveRecord succeeds and copies
        /// in the saved record's ID.
        /// </summary>
        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        public override int RecordID
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Supplies the receipt-formats key from ManagerRights to the base card.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.Hardware.RECEIPT_FORMATS; }
        }

        #endregion

        #region variables

        /// <summary>
        /// Created in the constructor; its current record is what every handler reads and writes,
        /// while the template boxes show only descriptions.
        /// </summary>
        ReceiptFormats BO;
        private int _RecordID;
        /// <summary>
        /// Filled by GetDetails; the same instance is reused on each call, so fields GetDetails
        /// doesn't copy keep their earlier values.
        /// </summary>
        borReceiptFormats _borReceiptFormats = new borReceiptFormats();
        /// <summary>
        /// Full XML text of the template most recently picked or edited; CheckFileNames reads it,
        /// so it must be assigned before that call.
        /// </summary>
        string strDesc;
        /// <summary>
        /// File name without folder of the last file chosen in GetxmlPath.
        /// </summary>
        string xmlFileName;
        /// <summary>
        /// Set to true by CheckFileNames whenever its prompt condition is met, whether the user
        /// answers Yes or No.
        /// </summary>
        bool msgresult = false;

        #endregion

        /// <summary>
        /// InitializeComponent must run before AssignLabel, which writes to the controls it
        /// creates; BO exists before any InitRecord call.
        /// </summary>
        public frmReceiptFormatCard()
        {
            InitializeComponent();
            AssignLabel();
            BO = new ReceiptFormats();
        }

        protected override void Navigate(int action)
        {
            // Delegates record navigation for the given action to Navigator, passing this form.
            Navigator.Navigate(action, this);
        }

        #region form life cycle

        /// <summary>
        /// Replaces the designer's default captions with resource strings so the labels follow the
        /// application's language resources.
        /// </summary>
        private void AssignLabel()
        {
            lblTitle.Text = AppResource.RECEIPTFORMAT_LBL_TITLE;
            lblDescription.Text = AppResource.TENDER_COLUMN_DESC;
            ultReceiptTemplate.Text = AppResource.LBL_RECEIPT_REPORT_TEMPS;
            lblSales.Text = AppResource.RECEIPTFORMAT_LBL_SALES;
            lblCancelled.Text = AppResource.RECEIPTFORMAT_LBL_CANCELLED;
            lblLayaway.Text = AppResource.RECEIPTFORMAT_LBL_LAYAWAY;
            lblPayment.Text = AppResource.RECEIPTFORMAT_LBL_PAYMENT;
            lblPayOut.Text = AppResource.RECEIPTFORMAT_LBL_PAYOUT;
            lblCashDrop.Text = AppResource.RECEIPTFORMAT_LBL_CASHDROP;
            lblQuote.Text = AppResource.RECEIPTFORMAT_LBL_QUOTE;
            lblWorkOrder.Text = AppResource.RECEIPTFORMAT_LBL_WORKORDER;
            lblReport.Text = AppResource.RECEIPTFORMAT_LBL_REPORT;

            // The chained assignment gives the eight transaction Properties buttons the same text;
            // blnReport isn't in the chain and keeps the designer's "Properties".
            btnSales.Text = btnCancelled.Text = btnLayaway.Text = btnPayment.Text =
			btnPayOut.Text = btnCashDrop.Text = btnQuote.Text = btnWorkOrder.Text =
			AppResource.LBL_PROP;
        }

        protected override bool InitForm(bool readOnly)
        {
            // The base set-up runs first; the card only shows in the taskbar when it is editable,
            // and the REFRESH tool is hidden.
            base.InitForm(readOnly);
            ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        /// <summary>
        /// Three cases: Add with ID 0 starts a blank record, Add with a nonzero ID loads that
        /// record as the source of a copy, and any other action loads the record for editing.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.Add)
                ActiveControl = txtTitle;

            bool res;

            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    res = BO.InitRec();
                    this.Text = AppResource.FORM_CAPTION_RECEIPT_FORMAT + " : " + AppResource.TXT_NEW;
                    // res is set to true here, so the blank-record path continues whatever InitRec
                    // returned.
                    res = true;
                }
                else
                {
                    // Loading an existing ID under Add makes a copy; SetReceiptFormatDetails later
                    // clears its ID and title.
                    res = BO.Load(ID);
                    this.Text = AppResource.FORM_CAPTION_RECEIPT_FORMAT + " : " + AppResource.TXT_NEW;
                    // A failed load of the copy source stops initialisation before any control is
                    // filled.
                    if (!res) return false;
                }
            }
            else
            {
                res = BO.Load(ID);
                // The edit caption uses the loaded record's description, so BO.current is read
                // right after Load.
                this.Text = AppResource.FORM_CAPTION_RECEIPT_FORMAT + " : " + BO.current.Description;
                // As in the blank case, res becomes true, so this branch goes on whatever Load
                // returned.
                res = true;
            }

            if (!res)
			return false;
            // The base card's record set-up runs before the controls are filled from BO.current.
            base.InitRecord(action, ID);
            SetReceiptFormatDetails(BO.current);
            ActiveControl = txtTitle;
            return res;
        }

        /// <summary>
        /// Fills the controls from the record. In Add mode a loaded copy (say ID 12) has its ID set
        /// to 0 and its title cleared, so the copy no longer carries the source's identity; its
        /// description and templates are kept, and the title box shows the new-record prompt text.
        /// </summary>
        private void SetReceiptFormatDetails(borReceiptFormats borReceiptFormats)
        {
            if (Action == CardFormAction.Add)
            {
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0;
                    BO.current.Title = "";
                    txtTitle.Text = AppResource.RECEIPTFORMAT_NEWMSG;
                    txtDescription.Text = borReceiptFormats.Description;
                }
                else
                {
                    txtTitle.Text = AppResource.RECEIPTFORMAT_NEWMSG;
                    txtDescription.Text = borReceiptFormats.Description;
                }
            }
            else
            {
                txtTitle.Text = borReceiptFormats.Title.ToString();
                txtDescription.Text = borReceiptFormats.Description.ToString();
            }
            // Each template property holds XML text; the box shows only the description pulled
            // from it, or stays empty when that can't be read.
            txtSales.Text = getReceiptFormatTitle(borReceiptFormats.TemplateSale);
            txtCancelled.Text = getReceiptFormatTitle(borReceiptFormats.TemplateCancel);
            txtLayaway.Text = getReceiptFormatTitle(borReceiptFormats.TemplateLayaway);
            txtPayment.Text = getReceiptFormatTitle(borReceiptFormats.TemplatePayment);
            txtPayOut.Text = getReceiptFormatTitle(borReceiptFormats.TemplatePayout);
            txtCashDrop.Text = getReceiptFormatTitle(borReceiptFormats.TemplateDrop);
            txtQuote.Text = getReceiptFormatTitle(borReceiptFormats.TemplateQuote);
            txtWorkOrder.Text = getReceiptFormatTitle(borReceiptFormats.TemplateWorkOrder);
            txtReport.Text = getReceiptFormatTitle(borReceiptFormats.TemplateReport);
            // Runs last, so button states match the templates just shown.
            InitPropertiesButton();
        }

        /// <summary>
        /// Parses the XML and returns the trimmed text of Root/PROPERTIES/DESCRIPTION. For
        /// "&lt;T&gt;&lt;PROPERTIES&gt;&lt;DESCRIPTION&gt; Sale
        /// &lt;/DESCRIPTION&gt;&lt;/PROPERTIES&gt;&lt;/T&gt;" it returns "Sale". An empty string,
        /// malformed XML or a missing element all end in the catch and give an empty string.
        /// </summary>
        private string getReceiptFormatTitle(string str)
        {
            try
            {
                var xmlDocument = XDocument.Parse(str);
                return xmlDocument.Root.Element("PROPERTIES").Element("DESCRIPTION").Value.ToString().Trim();
            }
            catch (Exception)
            {
                return string.Empty;
            }
		}

        /// <summary>
        /// Validation callback wired in SaveRecord: shows the message, then moves focus by
        /// CustomStatus, 0 and 2 to the title and 1 to the description; other values leave focus
        /// where it is.
        /// </summary>
        private void borReceiptFormats_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case 0:
                    txtTitle.Focus();
                    break;
                case 1:
                    txtDescription.Focus();
                    break;
                case 2:
                    txtTitle.Focus();
                    break;
            }
        }

        /// <summary>
        /// Copies only ID, Title and Description from BO.current into the shared _borReceiptFormats
        /// and returns that same object.
        /// </summary>
        private borReceiptFormats GetDetails()
        {
            _borReceiptFormats.ID = BO.current.ID;
            _borReceiptFormats.Title = BO.current.Title;
            _borReceiptFormats.Description = BO.current.Description;

            return _borReceiptFormats;
        }

        /// <summary>
        /// Copies every box into BO.current; note that the template boxes hold the descriptions
        /// from getReceiptFormatTitle, while SaveRecord copies only title and description.
        /// </summary>
        private void ReadProperties()
        {
            BO.current.Title = txtTitle.Text;
            BO.current.Description = txtDescription.Text;
			
            BO.current.TemplateSale = txtSales.Text;
            BO.current.TemplateCancel = txtCancelled.Text;
            BO.current.TemplateLayaway = txtLayaway.Text;
            BO.current.TemplatePayment = txtPayment.Text;
            BO.current.TemplatePayout = txtPayOut.Text;
            BO.current.TemplateDrop = txtCashDrop.Text;
            BO.current.TemplateQuote = txtQuote.Text;
            BO.current.TemplateWorkOrder = txtWorkOrder.Text;
            BO.current.TemplateReport = txtReport.Text;
        }

        /// <summary>
        /// Templates are already in BO.current from the slot handlers, so only title and
        /// description are copied before validating. Returns true only after Validate passes and
        /// Save returns; a CancellException or a ValidationException leaves result false.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool result = false;
            try
            {
                BO.current.Title = txtTitle.Text;
                BO.current.Description = txtDescription.Text;
                // Assigned with =, replacing any handler from an earlier save attempt, and set
                // before Validate so its callbacks reach the focus logic.
                BO.current.ValidationResult = new CommonEvents.ValidatonResultHandler(borReceiptFormats_ValidationResult);

                if (BO.current.Validate())
                {
                    BO.Save(BO.current);
                    // The saved record's ID becomes what RecordID and ParentRecordID report.
                    _RecordID = BO.current.ID;
                    // Tells the user about POS stations being restarted after a successful save.
                    GlobalRMS.HandleValidation(AppResource.MSG_EACH_POS_STATION_RESTARTED);
                    return true;
                }
            }
            catch (CancellException)
            {
            }
            catch (RMSPOP.Common.ValidationException ex)
            {
                // Focus returns to the title before the error is shown.
                ActiveControl = txtTitle;
                GlobalRMS.HandleError(ex.Message);
            }

            return result;
        }

        private void txtSales_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A Properties button is enabled only when its template property is neither null nor
        /// empty.
        /// </summary>
        private void InitPropertiesButton()
        {
            this.btnSales.Enabled = !string.IsNullOrEmpty(BO.current.TemplateSale);
            this.btnCancelled.Enabled = !string.IsNullOrEmpty(BO.current.TemplateCancel);
            this.btnLayaway.Enabled = !string.IsNullOrEmpty(BO.current.TemplateLayaway);
            this.btnPayment.Enabled = !string.IsNullOrEmpty(BO.current.TemplatePayment);
            this.btnPayOut.Enabled = !string.IsNullOrEmpty(BO.current.TemplatePayout);
            this.btnCashDrop.Enabled = !string.IsNullOrEmpty(BO.current.TemplateDrop);
            this.btnQuote.Enabled = !string.IsNullOrEmpty(BO.current.TemplateQuote);
            this.btnWorkOrder.Enabled = !string.IsNullOrEmpty(BO.current.TemplateWorkOrder);
            this.blnReport.Enabled = !string.IsNullOrEmpty(BO.current.TemplateReport);

        }

        /// <summary>
        /// Only the "Delete" and "Add" editor buttons act; Delete empties both the box and the
        /// stored XML.
        /// </summary>
        private void txtSales_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtSales.Text = "";
				BO.current.TemplateSale = "";
				this.btnSales.Enabled = false;
			}
			else
			{
                // The button is enabled before the file is read; the last line recomputes it only
                // if the method gets that far.
                this.btnSales.Enabled = true;
                strDesc = GetxmlPath().ToString();
				// Empty text from GetxmlPath means the dialog was cancelled or the file couldn't
				// be read, and the slot keeps its old template.
				if (strDesc.Trim() == "") return;
				// CheckFileNames runs before this slot is written, so it compares the old
				// descriptions; after a Yes every slot already holds strDesc and the next two
				// lines write the same value again.
				CheckFileNames();
				txtSales.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplateSale = strDesc;
			}
			// Re-derives the button state from the stored XML, so it is disabled after a Delete.
			this.btnSales.Enabled = !string.IsNullOrEmpty(BO.current.TemplateSale);
        }

        /// <summary>
        /// Same Add/Delete flow as the Sales slot, applied to TemplateCancel.
        /// </summary>
        private void txtCancelled_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtCancelled.Text = "";
				BO.current.TemplateCancel = "";
			}
			else
			{
				strDesc = GetxmlPath().ToString();
				if (strDesc.Trim() == "") return;
				CheckFileNames();
				txtCancelled.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplateCancel = strDesc;
			}
			this.btnCancelled.Enabled = !string.IsNullOrEmpty(BO.current.TemplateCancel);
        }

        /// <summary>
        /// Same flow for TemplateLayaway.
        /// </summary>
        private void txtLayaway_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
			if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtLayaway.Text = "";
				BO.current.TemplateLayaway = "";
			}
			else
			{
				strDesc = GetxmlPath().ToString();
				if (strDesc.Trim() == "") return;
				CheckFileNames();
				txtLayaway.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplateLayaway = strDesc;
			}
			this.btnLayaway.Enabled = !string.IsNullOrEmpty(BO.current.TemplateLayaway);
        }

        /// <summary>
        /// Same flow for TemplatePayment.
        /// </summary>
        private void txtPayment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
			if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtPayment.Text = "";
				BO.current.TemplatePayment = "";
			}
			else
			{
				strDesc = GetxmlPath().ToString();
				if (strDesc.Trim() == "") return;
				CheckFileNames();
				txtPayment.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplatePayment = strDesc;
			}
			this.btnPayment.Enabled = !string.IsNullOrEmpty(BO.current.TemplatePayment);
        }

        /// <summary>
        /// Same flow for TemplatePayout.
        /// </summary>
        private void txtPayOut_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
			if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtPayOut.Text = "";
				BO.current.TemplatePayout = "";
			}
			else
			{
				strDesc = GetxmlPath().ToString();
				if (strDesc.Trim() == "") return;
				CheckFileNames();
				txtPayOut.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplatePayout = strDesc;
			}
			this.btnPayOut.Enabled = !string.IsNullOrEmpty(BO.current.TemplatePayout);
        }

        /// <summary>
        /// Same flow for TemplateDrop.
        /// </summary>
        private void txtCashDrop_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
			if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtCashDrop.Text = "";
				BO.current.TemplateDrop = "";
			}
			else
			{
				strDesc = GetxmlPath().ToString();
				if (strDesc.Trim() == "") return;
				CheckFileNames();
				txtCashDrop.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplateDrop = strDesc;
			}
			this.btnCashDrop.Enabled = !string.IsNullOrEmpty(BO.current.TemplateDrop);
        }

        /// <summary>
        /// Same flow for TemplateQuote.
        /// </summary>
        private void txtQuote_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
			if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtQuote.Text = "";
				BO.current.TemplateQuote = "";
			}
			else
			{
				strDesc = GetxmlPath().ToString();
				if (strDesc.Trim() == "") return;
				CheckFileNames();
				txtQuote.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplateQuote = strDesc;
			}
			this.btnQuote.Enabled = !string.IsNullOrEmpty(BO.current.TemplateQuote);
        }

        /// <summary>
        /// Same flow for TemplateWorkOrder.
        /// </summary>
        private void txtWorkOrder_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
			if (e.Button.Key != "Delete" && e.Button.Key != "Add") return;

			if (e.Button.Key == "Delete")
			{
				txtWorkOrder.Text = "";
				BO.current.TemplateWorkOrder = "";
			}
			else
			{
				strDesc = GetxmlPath().ToString();
				if (strDesc.Trim() == "") return;
				CheckFileNames();
				txtWorkOrder.Text = getReceiptFormatTitle(strDesc);
				BO.current.TemplateWorkOrder = strDesc;
			}
			this.btnWorkOrder.Enabled = !string.IsNullOrEmpty(BO.current.TemplateWorkOrder);
		}

        /// <summary>
        /// Any editor button other than "Delete" takes the Add path here, and choosing a file
        /// doesn't call CheckFileNames, so the report template is never offered to the other slots.
        /// </summary>
        private void txtReport_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
			if (e.Button.Key == "Delete")
			{
				txtReport.Text = "";
                BO.current.TemplateReport = "";
			}
			else
			{
    			strDesc = GetxmlPath().ToString();
    			if (strDesc.Trim() == "") return;
    			txtReport.Text = getReceiptFormatTitle(strDesc);
    			BO.current.TemplateReport= strDesc;
			}
			this.blnReport.Enabled = !string.IsNullOrEmpty(BO.current.TemplateReport);
        }

        /// <summary>
        /// Returns the chosen file's XML text, or an empty string when the dialog is cancelled or
        /// reading fails; on failure it also shows a warning naming the path.
        /// </summary>
        public string GetxmlPath()
		{
            string path = "";
			try
			{
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "XML Receipt Templates (*.xml)|*.xml|All Files (*.*)|*.*";
                rrappConfiguration config = ConfigurationManagement.Read(string.Empty, rrappConfigurationType.Path);
                // The configured receipts folder is used when set; otherwise the dialog opens in a
                // ReceiptTemplates folder under the application's base directory.
                if (!string.IsNullOrEmpty(config.Path.Receipts))
                {
                    path = Path.Combine(config.Path.Receipts);
                }
                else
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReceiptTemplates");

                dialog.InitialDirectory = path;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    path = dialog.FileName;
                    xmlFileName = dialog.SafeFileName;
					// Loading through XDocument rejects files that aren't well-formed XML, which
					// then end in the catch; the returned text is XDocument's serialisation
					// without the XML declaration, not the file's bytes.
					XDocument xdoc = XDocument.Load(path);
					string text = xdoc.ToString();
					return text;
				}
				else
				{
					return "";
				}
			}
			catch(Exception)
			{
                MessageBox.Show(AppResource.MSG_WHILE_ATTEMPTING_TOREAD_FILE + " ' " + path + " '  " + AppResource.MSG_XML_DOCUMENT , AppResource.STORE_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return "";
			}
        }

		/// <summary>
		/// When AllEqual returns true for the eight trimmed transaction-slot descriptions, asks
		/// whether the template in strDesc should apply to all of them; the report slot is neither
		/// compared nor copied.
		/// </summary>
		public void CheckFileNames()
		{
			if (AllEqual(txtSales.Text.Trim(), txtCancelled.Text.Trim(), txtLayaway.Text.Trim(), txtPayment.Text.Trim(),
			             txtPayOut.Text.Trim(),txtCashDrop.Text.Trim(),txtQuote.Text.Trim(),txtWorkOrder.Text.Trim()))
			{
                // The prompt shows the description read from strDesc, so strDesc must already hold
                // the new template.
                if (MessageBox.Show(AppResource.MSG_UPDATE_FOR_ALL_TRANS + " ' " + getReceiptFormatTitle(strDesc)+ " ' ?", AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					txtSales.Text = getReceiptFormatTitle(strDesc);
					BO.current.TemplateSale = strDesc;
					txtCancelled.Text = getReceiptFormatTitle(strDesc);
					BO.current.TemplateCancel = strDesc;
					txtLayaway.Text = getReceiptFormatTitle(strDesc);
					BO.current.TemplateLayaway = strDesc;
					txtPayment.Text = getReceiptFormatTitle(strDesc);
					BO.current.TemplatePayment = strDesc;
					txtPayOut.Text = getReceiptFormatTitle(strDesc);
					BO.current.TemplatePayout = strDesc;
					txtCashDrop.Text = getReceiptFormatTitle(strDesc);
					BO.current.TemplateDrop = strDesc;
					txtQuote.Text = getReceiptFormatTitle(strDesc);
					BO.current.TemplateQuote = strDesc;
					txtWorkOrder.Text = getReceiptFormatTitle(strDesc);
                    BO.current.TemplateWorkOrder = strDesc;
                    // After a Yes, all nine Properties buttons are enabled, blnReport included.
                    btnCancelled.Enabled = btnCashDrop.Enabled = btnLayaway.Enabled = btnPayment.Enabled =
					btnPayOut.Enabled = btnQuote.Enabled = btnSales.Enabled = btnWorkOrder.Enabled = blnReport.Enabled = true;
				}
				msgresult = true;
            }
        }

        #region properties

        /// <summary>
        /// Acts only when the box shows a description. The stored XML and the transaction type go
        /// to frmReceiptProperties; on OK its edited text becomes strDesc, CheckFileNames may copy
        /// it to every slot, and it is then stored for this slot.
        /// </summary>
        private void btnSales_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSales.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                obj.DisplayFile(BO.current.TemplateSale , TransactionType.Sales);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplateSale = strDesc;
                }
            }
        }

        private void btnCancelled_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCancelled.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                // The Cancelled slot is opened with TransactionType.NoSale.
                obj.DisplayFile(BO.current.TemplateCancel, TransactionType.NoSale);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplateCancel = strDesc;
                }
            }
        }

        private void btnLayaway_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtLayaway.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                obj.DisplayFile(BO.current.TemplateLayaway, TransactionType.Layaway);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplateLayaway = strDesc;
                }
            }
        }

        private void btnPayment_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPayment.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                // The Payment slot is opened with TransactionType.AccountPayment.
                obj.DisplayFile(BO.current.TemplatePayment,TransactionType.AccountPayment);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplatePayment = strDesc;
                }
            }
        }

        private void btnPayOut_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPayOut.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                obj.DisplayFile(BO.current.TemplatePayout, TransactionType.PayOut);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplatePayout = strDesc;
                }
            }
        }

        private void btnCashDrop_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCashDrop.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                // The Cash Drop slot is opened with TransactionType.Drop.
                obj.DisplayFile(BO.current.TemplateDrop,TransactionType.Drop);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplateDrop = strDesc;
                }
            }
        }

        private void btnQuote_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtQuote.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                obj.DisplayFile(BO.current.TemplateQuote, TransactionType.Quote);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplateQuote = strDesc;
                }
            }
        }

        private void btnWorkOrder_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtWorkOrder.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                obj.DisplayFile(BO.current.TemplateWorkOrder, TransactionType.WorkOrder);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    CheckFileNames();
                    BO.current.TemplateWorkOrder = strDesc;
                }
            }
        }

        /// <summary>
        /// The report slot is opened with TransactionType.BlindCloseout.
        /// </summary>
        private void blnReport_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtReport.Text.Trim()))
            {
                frmReceiptProperties obj = new frmReceiptProperties();
                obj.DisplayFile(BO.current.TemplateReport, TransactionType.BlindCloseout);
                if (obj.ShowDialog() == DialogResult.OK)
                {
                    strDesc = obj.ReadReceiptProperties();
                    // CheckFileNames compares and copies the eight transaction slots only; after a
                    // Yes they receive the edited report text, and this slot is then set as well.
                    CheckFileNames();
                    BO.current.TemplateReport = strDesc;
                }
            }
        }
        #endregion
        #endregion 
    }
}
