/*
 * Provides a WinForms card for editing one time-clock record: a cashier, a clock-in time and an
 * optional clock-out time. The constructor builds the controls, localizes the labels, gets the
 * application session and wires the cashier text box's lookup and delete buttons. InitRecord loads
 * or starts a record through BO and fills the cashier dictionary. SetTimeClockDetails then pushes
 * BO.current into the editors, and every date or time change recomputes the elapsed hours.
 * SaveRecord reads the editors back into BO.current, validates a copy, saves, and raises an added
 * or edited event on the application session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinEditors;

using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using System.ComponentModel;
using Infragistics.Win.Misc;
using MELDADEX.RR.Core.Shared.Model;

using MELDADEX.APP.Forms;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared.Models;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmTimeClockCard : frmBaseCard
    {
        #region ID
        #region Variables

        /// <summary>
        /// Holds the record being edited in its current member; loading, display, reading back and
        /// saving all go through BO.current.
        /// </summary>
        private TimeClock BO;

        Dictionary<int, string> dictCashier;
        /// <summary>
        /// Fetched once in the constructor and used only after a successful save to raise the added
        /// or edited event.
        /// </summary>
        private ApplicationSession _appSession;

        #endregion

        #region Properties

        public TimeClock CBO { get { return BO; } }

        #endregion

        #region Methods

        #region Events (Controls)

        /// <summary>
        /// Supplies the cashier picked in a lookup. The return value is parsed as colon-separated
        /// fields with the ID first; null or empty means nothing was picked. With no handler
        /// attached the call throws, and the catch below reports the exception.
        /// </summary>
        public event Func<string> OpenCashier;

        /// <summary>
        /// Handles the two right-side buttons of the read-only cashier box, told apart by the keys
        /// "lookup" and "delete" assigned in InitializeComponent.
        /// </summary>
        private void TxtCashierName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                switch (e.Button.Key)
                {
                    case "lookup":
                        string cashier = OpenCashier();

                        if (!string.IsNullOrEmpty(cashier))
                        {
                            // A non-numeric first field makes Convert.ToInt32 throw
                            // FormatException, which is reported through HandleError.
                            var arr = cashier.Split(':');
                            BO.current.CashierID = arr.Length == 0 ? 0 : Convert.ToInt32(arr[0]);
                            txtCashierName.Text = arr.Length >= 1 ? arr[2] : string.Empty;
                        }
                        else
                        {
                            if (BO.current.CashierID == 0)
                                txtCashierName.Text = "<none>";
                        }

                        break;

                    // Clears both the shown name and the ID; 0 is the value used for "no cashier".
                    case "delete":
                        txtCashierName.Text = "<none>";
                        BO.current.CashierID = 0;

                        break;
                }

            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        #endregion

        #region Events (Form)
        /// <summary>
        /// Replaces dictCashier with a new map built from the first table of BO.LoadCashier,
        /// reading the ID column as int and Name as string. If an ID repeats, the indexer
        /// assignment lets the later row win. A DBNull in either column makes the cast throw.
        /// </summary>
        public void FillCashierName()
        {
            DataSet ds = new DataSet();
            ds = BO.LoadCashier();

            dictCashier = new Dictionary<int, string>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                int ID = (int)(row as DataRow)["ID"];
                string name = (string)(row as DataRow)["Name"];
                dictCashier[ID] = name;
            }
        }

        /// <summary>
        /// InitializeComponent must run first so that AssignLabel and the event hookup find created
        /// controls.
        /// </summary>
        public frmTimeClockCard()
        {
            InitializeComponent();

            BO = new TimeClock();

            AssignLabel();

            _appSession = (ApplicationSession)ServiceProvider.Instance.GetObject(typeof(ApplicationSession));

            txtCashierName.EditorButtonClick += new EditorButtonEventHandler(TxtCashierName_EditorButtonClick);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gives the base card form the manager-rights key for time-clock setup.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.PeopleAndSecurity.TIME_CLOCK; }
        }


        private Infragistics.Win.Misc.UltraLabel lblCashierName;
        private Infragistics.Win.Misc.UltraLabel lblTimeElapsed;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCashierName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimeElapsed;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCashierName;
        private Infragistics.Win.Misc.UltraGroupBox grbIn;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteInTime;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteInDate;
        private Infragistics.Win.Misc.UltraLabel lblInTime;
        private Infragistics.Win.Misc.UltraLabel lblInDate;
        private Infragistics.Win.Misc.UltraGroupBox grbOut;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteOutTime;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteOutDate;
        private Infragistics.Win.Misc.UltraLabel lblOutTime;
        private Infragistics.Win.Misc.UltraLabel lblOutDate;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        /// <summary>
        /// Reusable object that GetDetails refills on every save; its ValidationResult callback is
        /// reassigned each time.
        /// </summary>
        borTimeClock _borTimeClock = new borTimeClock();
        private ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmbCashierName is hidden and txtCashierName is read-only, so the cashier changes only
        /// through the editor buttons. The StateEditorButton added to dteOutDate.ButtonsLeft is
        /// fetched by index 0 elsewhere and acts as the "has clock-out" checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeClockCard));
            Infragistics.Win.UltraWinEditors.StateEditorButton stateEditorButton1 = new Infragistics.Win.UltraWinEditors.StateEditorButton();
            this.lblCashierName = new Infragistics.Win.Misc.UltraLabel();
            this.lblTimeElapsed = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCashierName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtTimeElapsed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCashierName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grbIn = new Infragistics.Win.Misc.UltraGroupBox();
            this.dteInTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteInDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblInTime = new Infragistics.Win.Misc.UltraLabel();
            this.lblInDate = new Infragistics.Win.Misc.UltraLabel();
            this.grbOut = new Infragistics.Win.Misc.UltraGroupBox();
            this.dteOutTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteOutDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblOutTime = new Infragistics.Win.Misc.UltraLabel();
            this.lblOutDate = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCashierName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeElapsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashierName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbIn)).BeginInit();
            this.grbIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteInTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbOut)).BeginInit();
            this.grbOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutDate)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblCashierName
            // 
            this.lblCashierName.Location = new System.Drawing.Point(24, 16);
            this.lblCashierName.Name = "lblCashierName";
            this.lblCashierName.Size = new System.Drawing.Size(170, 23);
            this.lblCashierName.TabIndex = 0;
            this.lblCashierName.Text = "Cashier Name";
            // 
            // lblTimeElapsed
            // 
            this.lblTimeElapsed.Location = new System.Drawing.Point(211, 16);
            this.lblTimeElapsed.Name = "lblTimeElapsed";
            this.lblTimeElapsed.Size = new System.Drawing.Size(170, 23);
            this.lblTimeElapsed.TabIndex = 2;
            this.lblTimeElapsed.Text = "Time Elapsed [Hrs.]:";
            // 
            // cmbCashierName
            // 
            this.cmbCashierName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbCashierName.Location = new System.Drawing.Point(24, 39);
            this.cmbCashierName.Name = "cmbCashierName";
            this.cmbCashierName.Size = new System.Drawing.Size(170, 21);
            this.cmbCashierName.TabIndex = 0;
            this.cmbCashierName.Visible = false;
            // 
            // txtTimeElapsed
            // 
            this.txtTimeElapsed.Location = new System.Drawing.Point(211, 39);
            this.txtTimeElapsed.Name = "txtTimeElapsed";
            this.txtTimeElapsed.ReadOnly = true;
            this.txtTimeElapsed.Size = new System.Drawing.Size(170, 21);
            this.txtTimeElapsed.TabIndex = 3;
            // 
            // txtCashierName
            // 
            appearance3.Image = "DELETE.BMP";
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "delete";
            editorButton1.Text = "";
            appearance4.Image = "lookup.ico";
            editorButton2.Appearance = appearance4;
            editorButton2.Key = "lookup";
            editorButton2.Text = "";
            this.txtCashierName.ButtonsRight.Add(editorButton1);
            this.txtCashierName.ButtonsRight.Add(editorButton2);
            this.txtCashierName.ImageList = this.imageList1;
            this.txtCashierName.Location = new System.Drawing.Point(24, 39);
            this.txtCashierName.Name = "txtCashierName";
            this.txtCashierName.ReadOnly = true;
            this.txtCashierName.Size = new System.Drawing.Size(170, 21);
            this.txtCashierName.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "DELETE.BMP");
            // 
            // grbIn
            // 
            this.grbIn.Controls.Add(this.dteInTime);
            this.grbIn.Controls.Add(this.dteInDate);
            this.grbIn.Controls.Add(this.lblInTime);
            this.grbIn.Controls.Add(this.lblInDate);
            this.grbIn.Location = new System.Drawing.Point(24, 63);
            this.grbIn.Name = "grbIn";
            this.grbIn.Size = new System.Drawing.Size(170, 133);
            this.grbIn.TabIndex = 16;
            this.grbIn.Text = "In";
            // 
            // dteInTime
            // 
            this.dteInTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dteInTime.Location = new System.Drawing.Point(8, 101);
            this.dteInTime.MaskInput = "{LOC}hh:mm:ss tt";
            this.dteInTime.Name = "dteInTime";
            this.dteInTime.Size = new System.Drawing.Size(155, 21);
            this.dteInTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.dteInTime.TabIndex = 9;
            this.dteInTime.ValueChanged += new System.EventHandler(this.dteInTime_ValueChanged);
            // 
            // dteInDate
            // 
            this.dteInDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dteInDate.Location = new System.Drawing.Point(7, 42);
            this.dteInDate.Name = "dteInDate";
            this.dteInDate.PromptChar = ' ';
            this.dteInDate.Size = new System.Drawing.Size(156, 21);
            this.dteInDate.TabIndex = 5;
            this.dteInDate.Value = null;
            this.dteInDate.ValueChanged += new System.EventHandler(this.dteInDate_ValueChanged);
            // 
            // lblInTime
            // 
            this.lblInTime.Location = new System.Drawing.Point(8, 79);
            this.lblInTime.Name = "lblInTime";
            this.lblInTime.Size = new System.Drawing.Size(155, 23);
            this.lblInTime.TabIndex = 8;
            this.lblInTime.Text = "Time";
            // 
            // lblInDate
            // 
            this.lblInDate.Location = new System.Drawing.Point(8, 23);
            this.lblInDate.Name = "lblInDate";
            this.lblInDate.Size = new System.Drawing.Size(155, 23);
            this.lblInDate.TabIndex = 4;
            this.lblInDate.Text = "Date";
            // 
            // grbOut
            // 
            this.grbOut.Controls.Add(this.dteOutTime);
            this.grbOut.Controls.Add(this.dteOutDate);
            this.grbOut.Controls.Add(this.lblOutTime);
            this.grbOut.Controls.Add(this.lblOutDate);
            this.grbOut.Location = new System.Drawing.Point(211, 63);
            this.grbOut.Name = "grbOut";
            this.grbOut.Size = new System.Drawing.Size(170, 133);
            this.grbOut.TabIndex = 17;
            this.grbOut.Text = "Out";
            // 
            // dteOutTime
            // 
            this.dteOutTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dteOutTime.Location = new System.Drawing.Point(5, 101);
            this.dteOutTime.MaskInput = "{LOC}hh:mm:ss tt";
            this.dteOutTime.Name = "dteOutTime";
            this.dteOutTime.Size = new System.Drawing.Size(155, 21);
            this.dteOutTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.dteOutTime.TabIndex = 11;
            this.dteOutTime.ValueChanged += new System.EventHandler(this.dteOutTime_ValueChanged);
            // 
            // dteOutDate
            // 
            this.dteOutDate.ButtonsLeft.Add(stateEditorButton1);
            this.dteOutDate.Location = new System.Drawing.Point(5, 39);
            this.dteOutDate.Name = "dteOutDate";
            this.dteOutDate.PromptChar = ' ';
            this.dteOutDate.Size = new System.Drawing.Size(155, 21);
            this.dteOutDate.TabIndex = 7;
            this.dteOutDate.ValueChanged += new System.EventHandler(this.dteOutDate_ValueChanged);
            this.dteOutDate.AfterEditorButtonCheckStateChanged += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.dteOutDate_AfterEditorButtonCheckStateChanged);
            // 
            // lblOutTime
            // 
            this.lblOutTime.Location = new System.Drawing.Point(5, 79);
            this.lblOutTime.Name = "lblOutTime";
            this.lblOutTime.Size = new System.Drawing.Size(155, 23);
            this.lblOutTime.TabIndex = 10;
            this.lblOutTime.Text = "Time";
            // 
            // lblOutDate
            // 
            this.lblOutDate.Location = new System.Drawing.Point(5, 19);
            this.lblOutDate.Name = "lblOutDate";
            this.lblOutDate.Size = new System.Drawing.Size(155, 23);
            this.lblOutDate.TabIndex = 6;
            this.lblOutDate.Text = "Date";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCashierName);
            this.ultraPanel1.ClientArea.Controls.Add(this.grbOut);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTimeElapsed);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtCashierName);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmbCashierName);
            this.ultraPanel1.ClientArea.Controls.Add(this.grbIn);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTimeElapsed);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(8, 151);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(401, 216);
            this.ultraPanel1.TabIndex = 18;
            // 
            // frmTimeClockCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 375);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTimeClockCard";
            this.Text = "frmTimeLockCard";
            this.Controls.SetChildIndex(this.ultraPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCashierName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeElapsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashierName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbIn)).EndInit();
            this.grbIn.ResumeLayout(false);
            this.grbIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteInTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbOut)).EndInit();
            this.grbOut.ResumeLayout(false);
            this.grbOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOutDate)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Assign Language

        /// <summary>
        /// Replaces designer texts with localized strings; both groups reuse the same Date and Time
        /// labels.
        /// </summary>
        public void AssignLabel()
        {
            lblCashierName.Text = AppResource.TIMECLOCK_LBL_CASHIERNAME;
            lblTimeElapsed.Text = AppResource.TIMECLOCK_LBL_TIMEELAPSED;
            lblInDate.Text = AppResource.TIMECLOCK_LBL_DATE;
            lblOutDate.Text = AppResource.TIMECLOCK_LBL_DATE;
            lblInTime.Text = AppResource.TIMECLOCK_LBL_TIME;
            lblOutTime.Text = AppResource.TIMECLOCK_LBL_TIME;
            grbIn.Text = AppResource.GRP_IN;
            grbOut.Text = AppResource.GRP_OUT;

        }

        #endregion


        #region Record

        #region BlockAdapter
        /// <summary>
        /// Returns the ID of the current record; 0 marks a record not yet saved, which SaveRecord
        /// treats as add mode.
        /// </summary>
        public override int RecordID
        {
            get
            {
                return BO.current.ID;
            }
        }
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        #endregion

        #region CommenMethod

        /// <summary>
        /// Sets the defaults for a brand-new record: clock-out checked, empty texts, a filled
        /// cashier map, and TimeIn and TimeOut both set to now. SetTimeClockDetails then shows
        /// these values, so the elapsed time starts at 0.
        /// </summary>
        private void LoadFormDetails()
        {
            StateEditorButton button;
            button = dteOutDate.ButtonsLeft[0] as StateEditorButton;
            button.CheckState = CheckState.Checked;
            txtCashierName.Text = "";
            txtTimeElapsed.Text = "";
            FillCashierName();
            this.BO.current.TimeIn = DateTime.Now;
            this.BO.current.TimeOut = DateTime.Now;

        }

        #endregion

        /// <summary>
        /// Takes one of three paths. Add with ID 0 starts a blank record. Add with a nonzero ID
        /// loads that record, and SetTimeClockDetails then zeroes its ID so saving inserts it as
        /// new. Any other action loads the record for editing. If loading fails, it returns false
        /// before base initialization and display.
        /// </summary>
        protected override bool InitRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction action, int ID)
        {
            bool loaded = false;

            if ((action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add))
            {
                if (ID == 0)
                {
                    loaded = BO.initRec();
                    this.Text = AppResource.EMP_TIMECLOCK + " : " + AppResource.TXT_NEW;
                    loaded = true;
                    LoadFormDetails();
                }
                else
                {
                    loaded = BO.Load(ID);
                    FillCashierName();
                    this.Text = AppResource.EMP_TIMECLOCK + " : " + AppResource.TXT_NEW;

                }
            }
            else
            {
                loaded = BO.Load(ID);
                FillCashierName();
                this.Text = AppResource.EMP_TIMECLOCK;
            }

            if (!loaded)
                return false;

            base.InitRecord(action, ID);

            base.ActiveControl = txtCashierName;

            SetTimeClockDetails(BO.current);

            return loaded;
        }

        /// <summary>
        /// Called with BO.current. It fills every editor from the record and recomputes the elapsed
        /// time.
        /// </summary>
        public void SetTimeClockDetails(borTimeClock borTimeClock)
        {
            // In Add mode the ID is forced to 0 so SaveRecord raises the added event and not the
            // edited one.
            if (Action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
                if (BO.current.ID != 0)
                    BO.current.ID = 0;

            try
            {
                txtCashierName.Text = dictCashier[borTimeClock.CashierID];
            }
            catch (Exception)
            {
                txtCashierName.Text = "<none>";
            }
            // The same DateTime goes into both the date editor and the time editor; ReadProperties
            // later joins their texts back together.
            dteInTime.Value = borTimeClock.TimeIn;
            dteInDate.Value = borTimeClock.TimeIn;
            // A null TimeOut means the cashier is still clocked in. The state button is unchecked
            // and the out-time editor is disabled, which is the signal ReadProperties uses to save
            // TimeOut as null.
            if (!borTimeClock.TimeOut.HasValue)
            {
                StateEditorButton button;
                button = dteOutDate.ButtonsLeft[0] as StateEditorButton;
                button.Checked = false;
                dteOutDate.Value = DateTime.Now;
                dteOutTime.Value = dteOutTime.MinDate;
                dteOutTime.Enabled = false;
            }
            else
            {
                StateEditorButton button;
                button = dteOutDate.ButtonsLeft[0] as StateEditorButton;
                button.Checked = true;
                dteOutDate.Value = borTimeClock.TimeOut;
                dteOutTime.Value = borTimeClock.TimeOut;
            }
            // The ValueChanged handlers already fire during the assignments above with partly
            // updated editors; this final call works from the complete set.
            TimeDifferance();

        }

        /// <summary>
        /// Validation callback: it always shows the message, and it moves focus to the out time
        /// only when the status is 0.
        /// </summary>
        private void borTimeClock_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);

            int status = e.CustomStatus;

            if (status != 0)
                return;

            dteOutTime.Focus();

        }

        /// <summary>
        /// Copies the four persisted fields of BO.current into the shared _borTimeClock for
        /// validation.
        /// </summary>
        private borTimeClock GetDetails()
        {
            _borTimeClock.ID = BO.current.ID;
            _borTimeClock.TimeOut = BO.current.TimeOut;
            _borTimeClock.TimeIn = BO.current.TimeIn;
            _borTimeClock.CashierID = BO.current.CashierID;

            return _borTimeClock;
        }
        /// <summary>
        /// Returns true only after validation, save and event all succeed. It returns false when
        /// validation fails, on CancellException (silently) and on ValidationException (shown);
        /// other exceptions propagate to the caller.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool saved = false;

            try
            {
                // Captured before BO.Save, so the add/edit choice reflects the state before
                // saving.
                var isAddMode = BO.current.ID == 0;
                ReadProperties();
                var borTimeClock = GetDetails();
                borTimeClock.ValidationResult = borTimeClock_ValidationResult;

                if (borTimeClock.Validate())
                {
                    BO.Save(BO.current);
                    // Built from BO.current after the save, with the store ID taken from the
                    // session configuration.
                    var posMgtEvent = new TimeClockModel()
                    {
                        ID = BO.current.ID,
                        CashierID = BO.current.CashierID,
                        StoreID = ApplicationSession.Configuration.StoreID,
                        TimeIn = BO.current.TimeIn,
                        TimeOut = BO.current.TimeOut
                    };

                    if (isAddMode)
                        _appSession.RaiseEvent_onTimeClockAddedAfter(posMgtEvent);
                    else
                        _appSession.RaiseEvent_onTimeClockEditedAfter(posMgtEvent);
                    
                    return true;
                }
            }
            catch (CancellException)
            {
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

            return saved;
        }

        /// <summary>
        /// Rebuilds the times by joining each date editor's text and time editor's text with a
        /// space, then parsing the result with Convert.ToDateTime under the current culture. Text
        /// that does not parse throws FormatException, which SaveRecord does not catch.
        /// </summary>
        private void ReadProperties()
        {
            BO.current.TimeIn = Convert.ToDateTime(dteInDate.Text + " " + dteInTime.Text);
            // A disabled out-time editor means there is no clock-out, so TimeOut is stored as
            // null.
            if (!dteOutTime.Enabled)
            {
                
                BO.current.TimeOut = null;
            }
            else
            {
               
                BO.current.TimeOut = Convert.ToDateTime(dteOutDate.Text + " " + dteOutTime.Text);
            }
        }

        #endregion

        /// <summary>
        /// Works like the After handler but decides on e.NewCheckState, the state about to be
        /// applied.
        /// </summary>
        private void dteOutDate_BeforeEditorButtonCheckStateChanged(object sender, BeforeCheckStateChangedEventArgs e)
        {
            if (e.NewCheckState == CheckState.Checked)
            {
                TimeDifferance();
                dteOutTime.Enabled = true;
            }

            else
            {
                txtTimeElapsed.Text = "";
                dteOutTime.Enabled = false;

            }
        }
        /// <summary>
        /// Toggles clock-out on and off. Unchecking clears the elapsed text and disables the out
        /// time; checking recomputes the elapsed time and enables it.
        /// </summary>
        private void dteOutDate_AfterEditorButtonCheckStateChanged(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            StateEditorButton button;
            button = dteOutDate.ButtonsLeft[0] as StateEditorButton;
            if (button.Checked)
            {
                TimeDifferance();
                dteOutTime.Enabled = true;
            }

            else
            {
                txtTimeElapsed.Text = "";
                dteOutTime.Enabled = false;

            }
        }

        /// <summary>
        /// Works only while the clock-out button is checked and all four editors hold values. It
        /// takes the calendar date from each date editor and the hour, minute and second from its
        /// time editor, then subtracts In from Out. Milliseconds are dropped.
        /// </summary>
        public void TimeDifferance()
        {
            StateEditorButton button;
            button = dteOutDate.ButtonsLeft[0] as StateEditorButton;
            if (button.Checked)
            {
                if (dteInDate.Value != null && dteOutDate.Value != null && dteOutTime.Value != null && dteInTime.Value != null)
                {
                    if (dteOutTime.Value != null)
                    {
                        var dtInDate = (DateTime)dteInDate.Value;
                        var dtOutDate = (DateTime)dteOutDate.Value;
                        var dtInTime = (DateTime)dteInTime.Value;
                        var dtOutTime = (DateTime)dteOutTime.Value;
                        var newInTime = new DateTime(dtInDate.Year, dtInDate.Month, dtInDate.Day, dtInTime.Hour, dtInTime.Minute, dtInTime.Second);
                        var newOutTime = new DateTime(dtOutDate.Year, dtOutDate.Month, dtOutDate.Day, dtOutTime.Hour, dtOutTime.Minute, dtOutTime.Second);
                        TimeSpan timeElapsed = newOutTime.Subtract(newInTime);
                        if (timeElapsed.Days != 0)
                        {
                            var minutesString = Convert.ToString(timeElapsed.TotalMinutes / 60);
                            string hrs;
                            string mins;
                            if (minutesString.Contains("."))
                            {
                                var values = minutesString.Split('.');
                                hrs = values[0];
                                if (values[1].Length > 2)
                                    mins = values[1].Substring(0, 2);
                                else
                                    mins = values[1];
                            }
                            else
                            {
                                hrs = minutesString;
                                mins = "00";
                            }
                            txtTimeElapsed.Text = $"{hrs}:{mins}";
                        }
                        // Sets the text shown in every case: total hours rounded to 2 places with
                        // Math.Round's default to-even midpoint rule. For example, 09:00:00 to
                        // 17:20:00 is 8.333… hours, shown as 8.33, and 26 h 30 min is shown as
                        // 26.5. Out before In gives a negative value.
                        txtTimeElapsed.Text = Math.Round(timeElapsed.TotalHours, 2).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Each of the four editors recalculates on change, including when the value is set in
        /// code.
        /// </summary>
        private void dteInDate_ValueChanged(object sender, EventArgs e)
        {
            TimeDifferance();
        }

        private void dteOutDate_ValueChanged(object sender, EventArgs e)
        {
            TimeDifferance();
        }

        private void dteInTime_ValueChanged(object sender, EventArgs e)
        {
            TimeDifferance();
        }

        private void dteOutTime_ValueChanged(object sender, EventArgs e)
        {
            TimeDifferance();
        }
        #endregion
        #endregion

    }
}
