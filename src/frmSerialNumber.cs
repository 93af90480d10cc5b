/*
 * Collects up to three serial-number prefixes or numbers and some options, checks them, and hands
 * them to ProcessSerialNumber to build a SerialNumbers result. The enumSerialNumberCount given to
 * the constructor sets how many of the three slots are active: one for EACH_ITEM, two for
 * EACH_COST and three for EACH_CASE. ManageSerialNumber, ManageAutoSrNo and ManageStartText switch
 * controls on and off in layers: slots first, then start checkboxes, then start fields. Ok runs
 * Validate first, then raises Ok_Clicked with the result and closes the form, so callers must
 * subscribe before showing the dialog.
 */
using System;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.ComponentModel;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmSerialNumber : Form
    {
        /// <summary>
        /// Subscribers receive the generated numbers; Cancel closes the form without raising the
        /// event.
        /// </summary>
        public delegate void OkClicked(SerialNumbers serialNumbers);
        public event OkClicked Ok_Clicked;
         int _ItemID;
        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public int ItemId
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        /// <summary>
        /// Only the enum-taking constructor sets this, so with the parameterless constructor it
        /// keeps the enum's default value and ManageSerialNumber never runs.
        /// </summary>
        enumSerialNumberCount SerialCount;
        public frmSerialNumber()
        {
            InitializeComponent();
            // Runs after InitializeComponent so resource text replaces the designer's fixed text.
            AssignLabel();
        }

        private void AssignLabel()
        {
            this.Text = AppResource.OFFLINEINV_SERIALNO + " " + AppResource.LBL_PROP;
            lbl1.Text = AppResource.LBL_SERIAL_NO_1+":";
            lbl2.Text = AppResource.LBL_SERIAL_NO_2 + ":";
            lbl3.Text = AppResource.LBL_SERIAL_NO_3 + ":";
            ultraGroupBox1.Text = AppResource.TAB_OPTIONS;
            chkSold.Text = AppResource.CHK_MARK_AS_SOLD;
            chkAutoSrNo.Text = AppResource.CHK_AUTO_GEN_SN_NO;
            lblNo.Text = AppResource.LBL_NO_TO_CREATE;
            chkStart1.Text = AppResource.CHK_START_SN_1 + ":";
            chkStart2.Text = AppResource.CHK_START_SN_2 + ":";
            chkStart3.Text = AppResource.CHK_START_SN_3 + ":";
            btnOk.Text = AppResource.CMD_OK;
            btnCancel.Text = AppResource.CMD_CANCEL;
        }

        /// <summary>
        /// Chaining to this() builds the controls before ManageSerialNumber changes their Enabled
        /// state.
        /// </summary>
        public frmSerialNumber(enumSerialNumberCount serialCount)
            : this()
        {
            SerialCount = serialCount;
            ManageSerialNumber();
        }

        private void ManageSerialNumber()
        {
            // Slots 2 and 3 are switched off first and the switch turns them back on by count; any
            // other count value leaves only slot 1 active.
            lbl2.Enabled = false; txtPrefix2.Enabled = false;
            lbl3.Enabled = false; txtPrefix3.Enabled = false;
            switch (SerialCount)
            {
                case enumSerialNumberCount.EACH_ITEM:
                    break;
                case enumSerialNumberCount.EACH_COST:
                    lbl2.Enabled = true; txtPrefix2.Enabled = true;
                    
                    break;
                case enumSerialNumberCount.EACH_CASE:
                    lbl2.Enabled = true; txtPrefix2.Enabled = true;
                    lbl3.Enabled = true; txtPrefix3.Enabled = true;
                    break;
            }
            // The dialog starts in manual mode, with the start options and the count disabled.
            ManageAutoSrNo(false);
        }
           
        /// <summary>
        /// Every start checkbox and start field is reset to disabled, then checkboxes are enabled
        /// per slot count only in auto mode. Start fields stay off until a start checkbox handler
        /// calls ManageStartText, and checkboxes keep their Checked state while disabled.
        /// </summary>
        private void ManageAutoSrNo(bool Cheked)
        {
            chkStart2.Enabled=false;
            chkStart3.Enabled = false;
            chkStart1.Enabled = false;
            txtStart1.Enabled = false; txtStart2.Enabled = false; txtStart3.Enabled = false;
            lblNo.Enabled = Cheked; txtNoToCreate.Enabled=Cheked;
           if (Cheked)
           {
               switch (SerialCount)
               {
                   case enumSerialNumberCount.EACH_ITEM:
                       chkStart1.Enabled = true;
                       break;
                   case enumSerialNumberCount.EACH_COST:
                       chkStart1.Enabled = true;
                       chkStart2.Enabled = true;
                       break;
                   case enumSerialNumberCount.EACH_CASE:
                       chkStart1.Enabled = true;
                       chkStart2.Enabled = true;
                       chkStart3.Enabled = true;
                       break;
               }
           }
        }

        /// <summary>
        /// Each start field follows its checkbox's Checked state, whether or not that checkbox is
        /// enabled.
        /// </summary>
        private void ManageStartText()
        {
            txtStart1.Enabled = chkStart1.Checked;
            txtStart2.Enabled = chkStart2.Checked;
            txtStart3.Enabled = chkStart3.Checked;
        }
        private void chkAutoSrNo_CheckedChanged(object sender, EventArgs e)
        {
            ManageAutoSrNo(chkAutoSrNo.Checked);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When checked, slot 1's text box is labelled as a prefix; when unchecked, it gets back
        /// the serial-number label with its &amp;1 access key. Slots 2 and 3 below follow the same
        /// pattern.
        /// </summary>
        private void chkStart1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStart1.Checked)
                lbl1.Text = AppResource.LBL_SERIAL_PREFIX1+":";
            else
                lbl1.Text = AppResource.OFFLINEINV_SERIALNO+" &1:";
            ManageStartText();
        }

        private void chkStart2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStart2.Checked)
                lbl2.Text = AppResource.LBL_SERIAL_PREFIX2+":";
            else
                lbl2.Text = AppResource.OFFLINEINV_SERIALNO+" &2:";
            ManageStartText();
        }

        private void chkStart3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStart3.Checked)
                lbl3.Text = AppResource.LBL_SERIAL_PREFIX3+":";
            else
                lbl3.Text = AppResource.OFFLINEINV_SERIALNO+" &3:";
            ManageStartText();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // This calls the form's own Validate below, which hides ContainerControl.Validate.
            if (!Validate())
                return;

            ProcessSerialNumber process = new ProcessSerialNumber();
            process.SerialCount = SerialCount;
            process.PrefixOrNumber1 = txtPrefix1.Text.Trim();
            process.PrefixOrNumber2 = txtPrefix2.Text.Trim();
            process.PrefixOrNumber3 = txtPrefix3.Text.Trim();
            process.Sold = chkSold.Checked ? SerialNumberStatus.Sold : SerialNumberStatus.Unsold;
            // All values are copied whether or not auto mode or a start checkbox is on; the
            // IsStartWith flags and AutoGenerate travel with them.
            process.NotoCreate = Convert.ToInt32(txtNoToCreate.Value);
            process.StartWith1 = Convert.ToString(txtStart1.Value);
            process.StartWith2 = Convert.ToString(txtStart2.Value);
            process.StartWith3 = Convert.ToString(txtStart3.Value);
            process.IsStartWith1 = chkStart1.Checked;
            process.IsStartWith2 = chkStart2.Checked;
            process.IsStartWith3 = chkStart3.Checked ;
            process.AutoGenerate = chkAutoSrNo.Checked; 
            SerialNumbers GenerateSerialNumbers = process.GenerateSerialNumbers();           

            // The null check lets the form close quietly when nobody has subscribed.
            if (this.Ok_Clicked != null)
                this.Ok_Clicked(GenerateSerialNumbers);
            this.Close();
        }
        /// <summary>
        /// Stops at the first failure, shows its message through GlobalRMS.HandleValidation and
        /// returns false. In manual mode each active slot's text must be non-blank after trimming;
        /// for example, EACH_COST requires slots 1 and 2. In auto mode the count must be above
        /// zero, and each start value must not be negative.
        /// </summary>
        public bool Validate()
        {
            if (chkAutoSrNo.CheckState == CheckState.Unchecked)
            {
                // Only these three count values trigger the slot 1 check.
                if (this.SerialCount == enumSerialNumberCount.EACH_ITEM || this.SerialCount == enumSerialNumberCount.EACH_COST || this.SerialCount == enumSerialNumberCount.EACH_CASE)
                {
                    if (txtPrefix1.Text.Trim().Length == 0)
                    {
                        GlobalRMS.HandleValidation(AppResource.OFFLINEINV_SERIALNO + " 1"+ AppResource.VAL_CANNOT_BLANCK_OR_SPACES+"!"); ;
                        return false;
                    }
                }
                if (SerialCount == enumSerialNumberCount.EACH_COST || SerialCount == enumSerialNumberCount.EACH_CASE)
                {
                    if (txtPrefix2.Text.Trim().Length == 0)
                    {
                        GlobalRMS.HandleValidation(AppResource.OFFLINEINV_SERIALNO + " 2"+ AppResource.VAL_CANNOT_BLANCK_OR_SPACES+"!");
                        return false;
                    }
                }
                if (SerialCount == enumSerialNumberCount.EACH_CASE)
                {
                    if (txtPrefix3.Text.Trim().Length == 0)
                    {
                        GlobalRMS.HandleValidation(AppResource.OFFLINEINV_SERIALNO + " 3"+ AppResource.VAL_CANNOT_BLANCK_OR_SPACES+"!");
                        return false ;
                    }
                }
            }
            if (chkAutoSrNo.Checked)
            {
                // Convert.ToInt32 turns a null value into 0, so an empty count fails here.
                if (Convert.ToInt32(txtNoToCreate.Value) <= 0)
                {
                    GlobalRMS.HandleValidation(AppResource.LBL_SPECIFY_COUNT_SERIAL_NO_TO_GENERATE);
                    return false;
                }
                // All three start fields are checked even when their checkboxes are off, so a
                // negative value in a disabled field still blocks Ok.
                if (Convert.ToInt32(txtStart1.Value) < 0)
                {
                    GlobalRMS.HandleValidation(AppResource.MSG_CHECKSERIALNUM_1);
                    txtStart1.Focus();
                    return false;
                }
                if (Convert.ToInt32(txtStart2.Value) < 0)
                {
                    GlobalRMS.HandleValidation(AppResource.MSG_CHECKSERIALNUM_2);
                    txtStart2.Focus();
                    return false;
                }
                if (Convert.ToInt32(txtStart3.Value) < 0)
                {
                    GlobalRMS.HandleValidation(AppResource.MSG_CHECKSERIALNUM_3);
                    txtStart3.Focus();
                    return false;
                }
            }           
            return true;
        }

        private void frmSerialNumber_Load(object sender, EventArgs e)
        {
            // Runs when the form loads, after the constructor has set the resource labels.
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }

 

    }
}
