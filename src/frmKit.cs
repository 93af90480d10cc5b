/*
 * Dialog for building or breaking kits. The parameterized constructor stores the action and the
 * existing count, then SetLables fills the read-only count and the prompts for that action. OK
 * raises Ok_Clicked with the action and the entered number, then closes the form; Cancel only
 * closes it. On load, the session translator is applied to the form.
 */
using System;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmKit : Form
    {
        /// <summary>
        /// The second argument carries the entered quantity for both the build and the break
        /// action.
        /// </summary>
        public delegate void OkClickedHandler(enumKitAction kitAction, double kitToBuildBreak);
        public event OkClickedHandler Ok_Clicked;

        enumKitAction _kitAction;
        double _kitCompExist;

        public frmKit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// this() runs InitializeComponent first, so the controls exist before SetLables and the
        /// text assignments below write to them.
        /// </summary>
        public frmKit(enumKitAction kitAction, double kitCompExist)
            : this()
        {
            this._kitAction = kitAction;
            this._kitCompExist = kitCompExist;

            SetLables();

            // Set fomr caption
            this.Text = MELDADEX.APP.Resources.AppResource.LBL_KIT;
 
            // Set buttons
            btnCancel.Text = MELDADEX.APP.Resources.AppResource.CMD_CANCEL;
            btnOK.Text = MELDADEX.APP.Resources.AppResource.CMD_OK;

            // Set second label
            ultraLabel3.Text = MELDADEX.APP.Resources.AppResource.LBL_KITS;
            ultraLabel4.Text = MELDADEX.APP.Resources.AppResource.LBL_KITS;
        }

        private void SetLables()
        {
            switch (this._kitAction)
            {
                case enumKitAction.Build:
                    // Convert.ToInt32 rounds to nearest with halves to even, so 3.7 shows as 4 and
                    // 2.5 as 2.
                    this.txtCompExist.Value = System.Convert.ToInt32(this._kitCompExist); ;
                    this.lbl1.Text = MELDADEX.APP.Resources.AppResource.LBL_COMPO_EXIST_TO_BUILD;
                    this.lbl2.Text = MELDADEX.APP.Resources.AppResource.LBL_ENTER_TO_BUILD;
                    break;
                case enumKitAction.Break:
                    this.txtCompExist.Value = System.Convert.ToInt32(this._kitCompExist); ;
                    this.lbl1.Text = MELDADEX.APP.Resources.AppResource.LBL_CURR_THERE_ARE;
                    this.lbl2.Text = MELDADEX.APP.Resources.AppResource.LBL_ENTER_NO_BREAKOUT;
                    break;
                // Any other action keeps the designer label text and leaves the count unset.
                default:
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Raise an handler
            if (Ok_Clicked != null)
                Ok_Clicked(this._kitAction, System.Convert.ToDouble(this.txtNumberToBuild.Value));
            
            // Handlers run synchronously before this, and the form closes even when none is
            // attached.
            this.Close();
        }

        private void frmKit_Load(object sender, EventArgs e)
        {
            // AP_TRANSLATING
            GlobalRMS.DbRms.Session.Translate.TranslateForm(this);
        }
    }
}
