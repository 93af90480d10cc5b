/*
 * Edits one pole display message record with two lines, each with a message, an effect (none,
 * blink or scroll), a speed value and a date/time option, and shows a live preview of both lines.
 * InitRecord loads or initializes the PoleDisplay business object, and SetPoleDisplayMessage
 * copies its current record into the editors. SaveRecord copies the editors back through
 * ReadProperties, validates and saves. Changing a line's message or effect runs
 * ApplyEffectToHeader or ApplyEffectToFooter, which stop that line's timer, reset its preview
 * label and restart the timer at an interval suited to the effect. The tick handlers then blink,
 * scroll or refresh the date/time text, keeping scroll positions and a blink counter in fields
 * that persist between ticks.
 */
namespace MELDADEX.RMSPOP.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Common;
    using Base;
    using APP.Resources;
    using MELDADEX.RMSPOP.BO;
    /// <summary>
    /// Pole Display
    /// </summary>
    public class frmPoleDisplayCard : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        /// <summary>
        /// Holds the record being edited in BO.current; InitRecord fills it, SetPoleDisplayMessage
        /// reads it, and ReadProperties writes it back before saving.
        /// </summary>
        private PoleDisplay BO;

        /// <summary>
        /// Milliseconds per unit for StartTimer1 and StartTimer2. A factor of 5 gives a 500 ms
        /// blink, and 10 gives a 1000 ms date/time refresh.
        /// </summary>
        private const int _blinkFrequency = 100;
        private const int _maxNumberOfBlinks = 1000;

        /// <summary>
        /// Each value is also the index of its item in the option sets, as LoadOptions adds them in
        /// this order, and the effect code stored in EffectLine1 and EffectLine2.
        /// </summary>
        private enum EnumDisplayEffect
        {
            None = 0,
            Blink = 1,
            Scroll = 2
        }

        /// <summary>
        /// Header item indexes used to pick and compare items in optHEffect.Items. They only work
        /// while LoadOptions keeps the None, Blink, Scroll order.
        /// </summary>
        int _HNone = (int)EnumDisplayEffect.None,
         _HBlink = (int)EnumDisplayEffect.Blink,
          _HScroll = (int)EnumDisplayEffect.Scroll;
        /// <summary>
        /// Footer item indexes for optFEffect.Items, with the same values and the same order rule
        /// as the header ones.
        /// </summary>
        int _FNone = (int)EnumDisplayEffect.None,
            _FBlink = (int)EnumDisplayEffect.Blink,
             _FScroll = (int)EnumDisplayEffect.Scroll;

        // for single scroll effect
        int scrollHLeft = 0;
        /// <summary>
        /// Current X of the scrolling footer label. Like scrollHLeft, it is set to the panel width
        /// in the constructor and moved 10 px left on each scroll tick.
        /// </summary>
        int scrollFLeft = 0;

        /// <summary>
        /// Message texts as last loaded by SetPoleDisplayMessage. The date/time check boxes restore
        /// these when unchecked.
        /// </summary>
        string strMessage1, strMessage2;  //for DatTime

        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.Misc.UltraGroupBox grbHLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHDateTime;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optHEffect;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHMessage;
        private Infragistics.Win.Misc.UltraLabel lblHTime;
        private Infragistics.Win.Misc.UltraLabel lblHEffect;
        private Infragistics.Win.Misc.UltraLabel lblHMessage;
        private Infragistics.Win.Misc.UltraGroupBox grbFLine;
        private Infragistics.Win.Misc.UltraLabel lblFTime;
        private Infragistics.Win.Misc.UltraLabel lblFEffect;
        private Infragistics.Win.Misc.UltraLabel lblFMessage;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkFDateTime;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optFEffect;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFMessage;
        private Infragistics.Win.Misc.UltraLabel lblTime;
        private Timer timer1;
        private Timer timer2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor utHTime;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor utFTime;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;


        /// <summary>
        /// Get Business Object
        /// </summary>
        public MELDADEX.RMSPOP.BO.PoleDisplay CBO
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
                return APP.Common.ManagerRights.Setup.Hardware.POLE_DISP_MESSAGES;
            }
        }


        /// <summary>
        /// Counts blink ticks. Both tick handlers add to this same count, so header and footer
        /// blinks share one total.
        /// </summary>
        private int _blinkCount = 0;
        /// <summary>
        /// Constructor
        /// </summary>
        public frmPoleDisplayCard()
        {
            // Must run first, because the panel widths read below and the option sets filled next
            // are created here.
            InitializeComponent();

            // for single scroll header effect
            scrollHLeft = this.panel1.Width;

            // for single scroll footer effect
            scrollFLeft = this.panel2.Width;

            // LoadOptions must fill both option sets before EnableDisableControl reads their
            // CheckedIndex. Setting utHTime fires utHTime_ValueChanged, which does nothing until
            // blink or scroll is chosen.
            BO = new PoleDisplay();
            AssignLabel();
            LoadOptions(optHEffect);
            LoadOptions(optFEffect);
            EnableDisableControl();
            utHTime.Value = 5;

        }

        private void LoadOptions(Infragistics.Win.UltraWinEditors.UltraOptionSet optionSet)
        {
            try
            {
                // Clearing first lets the method be called again without duplicating items.
                if (optionSet.Items.Count > 0)
                    optionSet.Items.Clear();
                // The order of these three Add calls fixes the indexes that EnableDisableControl
                // casts, ReadProperties saves and the _H/_F fields use.
                optionSet.Items.Add(new Infragistics.Win.ValueListItem(EnumDisplayEffect.None, AppResource.TXT_ACTION_NONE));
                optionSet.Items.Add(new Infragistics.Win.ValueListItem(EnumDisplayEffect.Blink, AppResource.LBL_BLINK));
                optionSet.Items.Add(new Infragistics.Win.ValueListItem(EnumDisplayEffect.Scroll, AppResource.LBL_SCROLL));
            }
            catch { }
        }

        #region EDIT

        /// <summary>
        /// On Edit Only, ID number
        /// </summary>
        public override int RecordID
        {
            get
            {
                // Returns BO.current.ID in either branch, so 0 means a record that has not been
                // saved yet.
                if (BO.current.ID == 0)
                    return 0;
                return BO.current.ID;
            }
        }

        #endregion EDIT

        #region PRIVATE METHODS
        private void EnableDisableControl()
        {
            // CheckedIndex maps straight to the enum because of the item order. With nothing
            // checked it is -1, which disables both the speed editor and the date/time box.
            EnumDisplayEffect enumDisplayEffect = (EnumDisplayEffect)optHEffect.CheckedIndex;
            this.utHTime.Enabled = (enumDisplayEffect == EnumDisplayEffect.Blink || enumDisplayEffect == EnumDisplayEffect.Scroll);
            this.chkHDateTime.Enabled = (enumDisplayEffect == EnumDisplayEffect.None);
            // Blink and scroll move the text, so the date/time option is switched off and disabled
            // for them. It stays usable only with no effect.
            if (enumDisplayEffect == EnumDisplayEffect.Blink || enumDisplayEffect == EnumDisplayEffect.Scroll)
                this.chkHDateTime.Checked = false;

            // Applies the same rules to the footer line.
            EnumDisplayEffect enumDisplayEffect2 = (EnumDisplayEffect)optFEffect.CheckedIndex;
            this.utFTime.Enabled = (enumDisplayEffect2 == EnumDisplayEffect.Blink || enumDisplayEffect2 == EnumDisplayEffect.Scroll);
            this.chkFDateTime.Enabled = (enumDisplayEffect2 == EnumDisplayEffect.None);
            if (enumDisplayEffect2 == EnumDisplayEffect.Blink || enumDisplayEffect2 == EnumDisplayEffect.Scroll)
                this.chkFDateTime.Checked = false;
        }
        #endregion PRIVATE METHODS

        /// <summary>
        /// Switch the current record position
        /// </summary>
        /// <param name="action"></param>
        protected override void Navigate(int action)
        {
            // Moving between records is left to the shared Navigator with this form as target.
            Navigator.Navigate(action, this);
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the two timers, so disposing it also stops and releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPoleDisplayCard));
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.grbHLine = new Infragistics.Win.Misc.UltraGroupBox();
            this.utHTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkHDateTime = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.optHEffect = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtHMessage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblHTime = new Infragistics.Win.Misc.UltraLabel();
            this.lblHEffect = new Infragistics.Win.Misc.UltraLabel();
            this.lblHMessage = new Infragistics.Win.Misc.UltraLabel();
            this.grbFLine = new Infragistics.Win.Misc.UltraGroupBox();
            this.utFTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkFDateTime = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.optFEffect = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblTime = new Infragistics.Win.Misc.UltraLabel();
            this.txtFMessage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblFTime = new Infragistics.Win.Misc.UltraLabel();
            this.lblFEffect = new Infragistics.Win.Misc.UltraLabel();
            this.lblFMessage = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbHLine)).BeginInit();
            this.grbHLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utHTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optHEffect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbFLine)).BeginInit();
            this.grbFLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utFTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFEffect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance2;
            appearance3.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance3;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(26, 156);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(81, 28);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "ultraLabel1";
            // 
            // grbHLine
            // 
            this.grbHLine.Controls.Add(this.utHTime);
            this.grbHLine.Controls.Add(this.chkHDateTime);
            this.grbHLine.Controls.Add(this.optHEffect);
            this.grbHLine.Controls.Add(this.txtHMessage);
            this.grbHLine.Controls.Add(this.lblHTime);
            this.grbHLine.Controls.Add(this.lblHEffect);
            this.grbHLine.Controls.Add(this.lblHMessage);
            this.grbHLine.Location = new System.Drawing.Point(19, 181);
            this.grbHLine.Name = "grbHLine";
            this.grbHLine.Size = new System.Drawing.Size(324, 105);
            this.grbHLine.TabIndex = 1;
            this.grbHLine.Text = "ultraGroupBox1";
            // 
            // utHTime
            // 
            this.utHTime.Location = new System.Drawing.Point(94, 74);
            this.utHTime.MaxValue = 10;
            this.utHTime.MinValue = 1;
            this.utHTime.Name = "utHTime";
            this.utHTime.PromptChar = ' ';
            this.utHTime.Size = new System.Drawing.Size(80, 21);
            this.utHTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.utHTime.TabIndex = 5;
            this.utHTime.Value = 5;
            this.utHTime.ValueChanged += new System.EventHandler(this.utHTime_ValueChanged);
            // 
            // chkHDateTime
            // 
            this.chkHDateTime.Location = new System.Drawing.Point(178, 70);
            this.chkHDateTime.Name = "chkHDateTime";
            this.chkHDateTime.Size = new System.Drawing.Size(137, 28);
            this.chkHDateTime.TabIndex = 3;
            this.chkHDateTime.Text = "ultraCheckEditor1";
            this.chkHDateTime.CheckedChanged += new System.EventHandler(this.chkHDateTime_CheckedChanged);
            // 
            // optHEffect
            // 
            this.optHEffect.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optHEffect.Location = new System.Drawing.Point(94, 48);
            this.optHEffect.Name = "optHEffect";
            this.optHEffect.Size = new System.Drawing.Size(221, 19);
            this.optHEffect.TabIndex = 1;
            this.optHEffect.ValueChanged += new System.EventHandler(this.optHEffect_ValueChanged);
            // 
            // txtHMessage
            // 
            this.txtHMessage.Location = new System.Drawing.Point(94, 19);
            this.txtHMessage.Name = "txtHMessage";
            this.txtHMessage.Size = new System.Drawing.Size(221, 21);
            this.txtHMessage.TabIndex = 3;
            this.txtHMessage.ValueChanged += new System.EventHandler(this.txtHMessage_ValueChanged);
            // 
            // lblHTime
            // 
            this.lblHTime.Location = new System.Drawing.Point(7, 73);
            this.lblHTime.Name = "lblHTime";
            this.lblHTime.Size = new System.Drawing.Size(78, 23);
            this.lblHTime.TabIndex = 4;
            // 
            // lblHEffect
            // 
            this.lblHEffect.Location = new System.Drawing.Point(7, 49);
            this.lblHEffect.Name = "lblHEffect";
            this.lblHEffect.Size = new System.Drawing.Size(81, 23);
            this.lblHEffect.TabIndex = 5;
            this.lblHEffect.Text = "ultraLabel3";
            // 
            // lblHMessage
            // 
            this.lblHMessage.Location = new System.Drawing.Point(7, 20);
            this.lblHMessage.Name = "lblHMessage";
            this.lblHMessage.Size = new System.Drawing.Size(86, 23);
            this.lblHMessage.TabIndex = 2;
            this.lblHMessage.Text = "ultraLabel2";
            // 
            // grbFLine
            // 
            this.grbFLine.Controls.Add(this.utFTime);
            this.grbFLine.Controls.Add(this.chkFDateTime);
            this.grbFLine.Controls.Add(this.optFEffect);
            this.grbFLine.Controls.Add(this.lblTime);
            this.grbFLine.Controls.Add(this.txtFMessage);
            this.grbFLine.Controls.Add(this.lblFTime);
            this.grbFLine.Controls.Add(this.lblFEffect);
            this.grbFLine.Controls.Add(this.lblFMessage);
            this.grbFLine.Location = new System.Drawing.Point(19, 293);
            this.grbFLine.Name = "grbFLine";
            this.grbFLine.Size = new System.Drawing.Size(324, 114);
            this.grbFLine.TabIndex = 2;
            this.grbFLine.Text = "ultraGroupBox2";
            // 
            // utFTime
            // 
            this.utFTime.Location = new System.Drawing.Point(94, 74);
            this.utFTime.MaxValue = 10;
            this.utFTime.MinValue = 1;
            this.utFTime.Name = "utFTime";
            this.utFTime.PromptChar = ' ';
            this.utFTime.Size = new System.Drawing.Size(77, 21);
            this.utFTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.utFTime.TabIndex = 11;
            this.utFTime.Value = 5;
            this.utFTime.ValueChanged += new System.EventHandler(this.utFTime_ValueChanged);
            // 
            // chkFDateTime
            // 
            this.chkFDateTime.Location = new System.Drawing.Point(178, 70);
            this.chkFDateTime.Name = "chkFDateTime";
            this.chkFDateTime.Size = new System.Drawing.Size(137, 28);
            this.chkFDateTime.TabIndex = 12;
            this.chkFDateTime.Text = "ultraCheckEditor2";
            this.chkFDateTime.CheckedChanged += new System.EventHandler(this.chkFDateTime_CheckedChanged);
            // 
            // optFEffect
            // 
            this.optFEffect.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optFEffect.Location = new System.Drawing.Point(95, 49);
            this.optFEffect.Name = "optFEffect";
            this.optFEffect.Size = new System.Drawing.Size(220, 19);
            this.optFEffect.TabIndex = 9;
            this.optFEffect.ValueChanged += new System.EventHandler(this.optFEffect_ValueChanged);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(7, 75);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(81, 23);
            this.lblTime.TabIndex = 10;
            this.lblTime.Text = "ultraLabel7";
            // 
            // txtFMessage
            // 
            this.txtFMessage.Location = new System.Drawing.Point(95, 19);
            this.txtFMessage.Name = "txtFMessage";
            this.txtFMessage.Size = new System.Drawing.Size(220, 21);
            this.txtFMessage.TabIndex = 7;
            this.txtFMessage.ValueChanged += new System.EventHandler(this.txtFMessage_ValueChanged);
            // 
            // lblFTime
            // 
            this.lblFTime.Location = new System.Drawing.Point(7, 85);
            this.lblFTime.Name = "lblFTime";
            this.lblFTime.Size = new System.Drawing.Size(100, 23);
            this.lblFTime.TabIndex = 4;
            this.lblFTime.Text = "ultraLabel7";
            // 
            // lblFEffect
            // 
            this.lblFEffect.Location = new System.Drawing.Point(7, 50);
            this.lblFEffect.Name = "lblFEffect";
            this.lblFEffect.Size = new System.Drawing.Size(86, 23);
            this.lblFEffect.TabIndex = 8;
            this.lblFEffect.Text = "ultraLabel6";
            // 
            // lblFMessage
            // 
            this.lblFMessage.Location = new System.Drawing.Point(7, 20);
            this.lblFMessage.Name = "lblFMessage";
            this.lblFMessage.Size = new System.Drawing.Size(86, 23);
            this.lblFMessage.TabIndex = 6;
            this.lblFMessage.Text = "ultraLabel5";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraGroupBox4);
            this.ultraGroupBox3.Location = new System.Drawing.Point(364, 160);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(224, 126);
            this.ultraGroupBox3.TabIndex = 3;
            // 
            // ultraGroupBox4
            // 
            appearance4.BackColor = System.Drawing.Color.Silver;
            this.ultraGroupBox4.Appearance = appearance4;
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedCompleted;
            this.ultraGroupBox4.Controls.Add(this.ultraGroupBox5);
            this.ultraGroupBox4.Location = new System.Drawing.Point(8, 18);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(210, 85);
            this.ultraGroupBox4.TabIndex = 0;
            // 
            // ultraGroupBox5
            // 
            appearance5.BackColor = System.Drawing.Color.Black;
            this.ultraGroupBox5.Appearance = appearance5;
            this.ultraGroupBox5.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedCompleted;
            this.ultraGroupBox5.Controls.Add(this.panel2);
            this.ultraGroupBox5.Controls.Add(this.panel1);
            this.ultraGroupBox5.Location = new System.Drawing.Point(7, 8);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(195, 71);
            this.ultraGroupBox5.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Location = new System.Drawing.Point(8, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(178, 26);
            this.panel2.TabIndex = 3;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(6, 5);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel2.Size = new System.Drawing.Size(165, 14);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "ultraLabel2";
            this.ultraLabel2.WrapText = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Location = new System.Drawing.Point(8, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(178, 26);
            this.panel1.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            appearance14.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 5);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel1.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(113, 156);
            this.txtDescription.MaxLength = 25;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(221, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            // 
            // frmPoleDisplayCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 420);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.grbFLine);
            this.Controls.Add(this.grbHLine);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPoleDisplayCard";
            this.Text = "PoleDisplayCard";
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.grbHLine, 0);
            this.Controls.SetChildIndex(this.grbFLine, 0);
            this.Controls.SetChildIndex(this.ultraGroupBox3, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbHLine)).EndInit();
            this.grbHLine.ResumeLayout(false);
            this.grbHLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utHTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optHEffect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbFLine)).EndInit();
            this.grbFLine.ResumeLayout(false);
            this.grbFLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utFTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFEffect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Assigns the label from the resource file.
        /// </summary>
        private void AssignLabel()
        {
            // The message, effect, time and date/time captions share one resource key between the
            // two lines; only the group box titles differ.
            lblDescription.Text = ResAppText.Text("LBL_POLE_DESCRIPTION");
            grbHLine.Text = ResAppText.Text("GRB_POLE_LINE1");
            grbFLine.Text = ResAppText.Text("GRB_POLE_LINE2");
            lblHMessage.Text = ResAppText.Text("LBL_MESSAGE");
            lblFMessage.Text = ResAppText.Text("LBL_MESSAGE");
            lblHEffect.Text = ResAppText.Text("LBL_POLE_EFFECT");
            lblFEffect.Text = ResAppText.Text("LBL_POLE_EFFECT");
            lblHTime.Text = ResAppText.Text("LBL_POLE_TIME");
            lblTime.Text = ResAppText.Text("LBL_POLE_TIME");
            chkHDateTime.Text = ResAppText.Text("CHK_POLE_DATETIME");
            chkFDateTime.Text = ResAppText.Text("CHK_POLE_DATETIME");
        }

        private void SetInitialControlBlank()
        {
            // Clears the preview labels and messages for a new record. Setting CheckedIndex to 0
            // selects None, and EnableDisableControl then re-enables the date/time boxes and
            // disables the speed editors.
            ultraLabel1.Text = string.Empty;
            ultraLabel2.Text = string.Empty;
            txtHMessage.Text = string.Empty;
            txtFMessage.Text = string.Empty;
            optHEffect.CheckedIndex = 0;
            optFEffect.CheckedIndex = 0;
            EnableDisableControl();
        }


        /// <summary>
        /// Initialize after add new record
        /// </summary>
        protected override bool InitRecord(Base.CardFormAction action, int ID)
        {
            // Add with ID 0 starts a blank record. Add with a nonzero ID loads that record as a
            // copy source. Any other action loads the record for editing and puts its description
            // in the caption.
            bool doesInitWork = false;

            if (action == Base.CardFormAction.Add)
                this.ActiveControl = txtDescription;

            if (action == Base.CardFormAction.Add)
            {
                this.Text = AppResource.POLE_DISPLAY_MSG_NEW + " : " + AppResource.TXT_NEW;
                if (ID == 0)
                {
                    // The InitRec result is overwritten just below, so a blank new record always
                    // counts as initialized.
                    doesInitWork = BO.InitRec();
                    SetInitialControlBlank();
                    doesInitWork = true;
                }
                else
                {
                    doesInitWork = BO.Load(ID);
                }
            }
            else
            {
                doesInitWork = BO.Load(ID);
                this.Text = AppResource.POLE_FORM_CAPTION + " : " + BO.current.Description;
            }

            // On failure nothing is shown and the base InitRecord is not called.
            if (!doesInitWork)
                return false;
            else
            {
                base.InitRecord(action, ID);

                this.ActiveControl = txtDescription;
                // Runs after base.InitRecord so that this.Action is already set when
                // SetPoleDisplayMessage checks for Add.
                SetPoleDisplayMessage(BO.current);
                return doesInitWork;
            }
        }

        /// <summary>
        /// Sets the pole display message.
        /// </summary>
        /// <param name="borPoleDisplay">The bor pole display.</param>
        private void SetPoleDisplayMessage(MELDADEX.RMSPOP.DB.borPoleDisplay borPoleDisplay)
        {
            // In Add mode a loaded source record gets ID 0 and an empty description, so the copy
            // does not keep the source ID. A blank new record gets the default description text
            // instead.
            if (this.Action == CardFormAction.Add)
            {
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0;
                    borPoleDisplay.Description = string.Empty;
                }
                else
                {
                    borPoleDisplay.Description = AppResource.POLE_DESC_MESSAGE;
                }
            }
            txtDescription.Text = borPoleDisplay.Description;
            txtHMessage.Text = borPoleDisplay.MessageLine1;
            // Keeps the raw loaded text so chkHDateTime_CheckedChanged can restore it after
            // showing the formatted date/time.
            strMessage1 = borPoleDisplay.MessageLine1; //for DateTime
            // A stored effect outside 0 to 2 matches no branch and leaves the previous selection
            // in place.
            if (borPoleDisplay.EffectLine1 == (int)EnumDisplayEffect.None)
            {
                optHEffect.CheckedItem = optHEffect.Items[_HNone];
            }
            else if (borPoleDisplay.EffectLine1 == (int)EnumDisplayEffect.Blink)
            {
                optHEffect.CheckedItem = optHEffect.Items[_HBlink];
            }
            else if (BO.current.EffectLine1 == (int)EnumDisplayEffect.Scroll)
            {
                optHEffect.CheckedItem = optHEffect.Items[_HScroll];
            }
            // A stored rate of 0 becomes 1, the editor's minimum (its range is 1 to 10).
            utHTime.Value = borPoleDisplay.UpdateRateLine1 == 0 ? 1 : borPoleDisplay.UpdateRateLine1;
            chkHDateTime.Checked = borPoleDisplay.DateAndTimeLine1;
            txtFMessage.Text = borPoleDisplay.MessageLine2;
            strMessage2 = borPoleDisplay.MessageLine2; //for DateTime
            if (borPoleDisplay.EffectLine2 == (int)EnumDisplayEffect.None)
            {
                optFEffect.CheckedItem = optFEffect.Items[_FNone];
            }
            else if (borPoleDisplay.EffectLine2 == (int)EnumDisplayEffect.Blink)
            {
                optFEffect.CheckedItem = optFEffect.Items[_FBlink];
            }
            else if (borPoleDisplay.EffectLine2 == (int)EnumDisplayEffect.Scroll)
            {
                optFEffect.CheckedItem = optFEffect.Items[_FScroll];
            }
            utFTime.Value = borPoleDisplay.UpdateRateLine2 == 0 ? 1 : borPoleDisplay.UpdateRateLine2;
            chkFDateTime.Checked = borPoleDisplay.DateAndTimeLine2;
            // Setting the editors above already fires their change handlers one by one. These
            // calls rebuild both previews once all values are in place.
            ApplyEffectToHeader();
            ApplyEffectToFooter();
        }

        /// <summary>
        /// Save record after editing
        /// </summary>
        /// <returns></returns>
        protected override bool SaveRecord(int action)
        {
            bool Save = false;

            try
            {
                // Editor values must be copied into BO.current before Validation runs on them.
                ReadProperties();
                // On failed validation the form is brought back to the front and false is
                // returned, so nothing is saved.
                if (!BO.current.Validation())
                {
                    this.Activate();
                    return Save;
                }
                BO.Save(BO.current);
                return true;

            }
            catch (CancellException)
            {
            }
            catch (ValidationException vex)
            {
                GlobalRMS.HandleError(vex.Message);
            }
            // A CancellException returns false without a message, and a ValidationException shows
            // its text first. Other exceptions are not caught here.
            return Save;
        }

        private void ReadProperties()
        {
            BO.current.Description = txtDescription.Text;
            BO.current.MessageLine1 = txtHMessage.Text;
            // Stores the checked index as the effect code, which matches the enum value because of
            // the LoadOptions order.
            BO.current.EffectLine1 = optHEffect.CheckedIndex;
            // The editor allows 1 to 10, so the short always fits.
            BO.current.UpdateRateLine1 = Convert.ToInt16(utHTime.Value);
            BO.current.DateAndTimeLine1 = chkHDateTime.Checked;
            // Scroll size and store ID are always saved as 0 from this form.
            BO.current.ScrollChangeSizeLine1 = 0;
            BO.current.MessageLine2 = txtFMessage.Text;
            BO.current.EffectLine2 = optFEffect.CheckedIndex;
            BO.current.UpdateRateLine2 = Convert.ToInt16(utFTime.Value);
            BO.current.DateAndTimeLine2 = chkFDateTime.Checked;
            BO.current.ScrollChangeSizeLine2 = 0;
            BO.current.StoreID = 0;
        }

        private void txtHMessage_ValueChanged(object sender, EventArgs e)
        {
            ApplyEffectToHeader();
        }

        private void txtFMessage_ValueChanged(object sender, EventArgs e)
        {
            ApplyEffectToFooter();
        }

        private void chkHDateTime_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the current time is formatted with the message as its pattern. When
            // unchecked, the text loaded into strMessage1 is shown rather than the editor's
            // current text.
            if (chkHDateTime.Checked)
            {
                ultraLabel1.Text = GetMessageFormattedAsDateTime(txtHMessage.Text);
            }
            else
            {

                ultraLabel1.Text = string.IsNullOrEmpty(strMessage1) ? "" : strMessage1;
            }
        }

        private void chkFDateTime_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the header handler, using the footer label, message and strMessage2.
            if (chkFDateTime.Checked)
            {
                ultraLabel2.Text = GetMessageFormattedAsDateTime(txtFMessage.Text);
            }
            else
            {

                ultraLabel2.Text = string.IsNullOrEmpty(strMessage2) ? "" : strMessage2;
            }
        }


        /// <summary>
        /// Applies the effect to footer.
        /// </summary>
        private void ApplyEffectToFooter()
        {
            // The timer is stopped first so the previous effect's ticks do not act on the new
            // text.
            timer2.Stop();
            ultraLabel2.Text = txtFMessage.Text;
            if (optFEffect.CheckedItem == optFEffect.Items[_FNone])
            {

                timer2.Stop();
                ultraLabel2.Appearance.ForeColor = Color.Lime;
                // With no effect the text is pinned near the left edge at X = 1. A date/time
                // pattern is re-rendered every 1000 ms (100 × 10) so the clock keeps updating.
                ultraLabel2.Location = new Point(1, ultraLabel2.Location.Y);

                if (chkFDateTime.Checked)
                {
                    ultraLabel2.Text = GetMessageFormattedAsDateTime(txtFMessage.Text);
                    StartTimer2(10);
                }
            }
            else if (optFEffect.CheckedItem == optFEffect.Items[_FBlink])
            {
                ultraLabel2.Appearance.ForeColor = Color.Lime;
                // Blink always starts at 500 ms here. Only a later change to utFTime uses the
                // editor's value.
                StartTimer2(5);
            }
            else if (optFEffect.CheckedItem == optFEffect.Items[_FScroll])
            {
                ultraLabel2.Appearance.ForeColor = Color.Lime;
                // Scroll speed is the editor value × 100 ms, so 1 to 10 gives 100 to 1000 ms per
                // 10 px step.
                ScrollTimer2(Convert.ToInt32(utFTime.Value));
            }

        }

        /// <summary>
        /// Applies the effect to header.
        /// </summary>
        private void ApplyEffectToHeader()
        {
            timer1.Stop();
            // AutoSize lets the label width follow the text, and that width decides which scroll
            // limit timer1_Tick_1 uses.
            this.ultraLabel1.AutoSize = true;
            ultraLabel1.Text = txtHMessage.Text;
            // The items are compared by reference to the items at the stored indexes. If nothing
            // is checked, no branch runs and timer1 stays stopped.
            if (optHEffect.CheckedItem == optHEffect.Items[_HNone])
            {
                timer1.Stop();
                ultraLabel1.Appearance.ForeColor = Color.Lime;
                ultraLabel1.Location = new Point(1, ultraLabel1.Location.Y);

                // Only the no-effect mode shows a live clock. The 1000 ms ticks re-render the
                // pattern in timer1_Tick_1.
                if (chkHDateTime.Checked)
                {
                    ultraLabel1.Text = GetMessageFormattedAsDateTime(txtHMessage.Text);
                    StartTimer1(10);
                }
            }
            else if (optHEffect.CheckedItem == optHEffect.Items[_HBlink])
            {
                ultraLabel1.Appearance.ForeColor = Color.Lime;
                // The blink starts lime and toggles every 500 ms, whatever value utHTime holds at
                // that moment.
                StartTimer1(5);

            }
            else if (optHEffect.CheckedItem == optHEffect.Items[_HScroll])
            {
                ultraLabel1.Appearance.ForeColor = Color.Lime;
                // For example, a speed of 3 makes the label step every 300 ms.
                ScrollTimer1(Convert.ToInt32(utHTime.Value));
            }

        }

        /// <summary>
        /// Scrolls the timer1.
        /// </summary>
        /// <param name="interval">The interval.</param>
        private void ScrollTimer1(int interval)
        {
            // The value is in tenths of a second, so 5 gives 500 ms.
            timer1.Interval = interval * 100;
            timer1.Start();
        }

        /// <summary>
        /// Scrolls the timer2.
        /// </summary>
        /// <param name="interval">The interval.</param>
        private void ScrollTimer2(int interval)
        {
            timer2.Interval = interval * 100;
            timer2.Start();
        }

        /// <summary>
        /// Starts the timer2.
        /// </summary>
        /// <param name="_interval1">The _interval1.</param>
        private void StartTimer2(int _interval1)
        {
            // Multiplies by _blinkFrequency, so 5 gives 500 ms and 10 gives 1000 ms.
            timer2.Interval = _blinkFrequency * _interval1;
            timer2.Start();
        }

        /// <summary>
        /// Starts the timer1.
        /// </summary>
        /// <param name="_interval1">The _interval1.</param>
        private void StartTimer1(int _interval1)
        {

            // The same scaling as StartTimer2, applied to the header timer.
            timer1.Interval = _blinkFrequency * _interval1;
            timer1.Start();

        }

        private void optHEffect_ValueChanged(object sender, EventArgs e)
        {
            // The enabled state is refreshed first, so an unchecked date/time box is already
            // applied when the preview is rebuilt.
            EnableDisableControl();
            ApplyEffectToHeader();
        }

        private void optFEffect_ValueChanged(object sender, EventArgs e)
        {
            // The same order as the header handler, for the footer.
            EnableDisableControl();
            ApplyEffectToFooter();
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // Each tick does one of three things depending on the selected effect: blink, scroll,
            // or (for None) keep the text at X = 1 and refresh any date/time pattern.
            if (optHEffect.CheckedItem != null)
            {
                if (optHEffect.CheckedItem == optHEffect.Items[_HBlink])
                {
                    ultraLabel1.Location = new Point(0, ultraLabel1.Location.Y);
                    // Swaps between lime and black. Any other color is left as it is and stops the
                    // toggling.
                    if (ultraLabel1.Appearance.ForeColor == Color.Lime)
                        ultraLabel1.Appearance.ForeColor = Color.Black;
                    else if (ultraLabel1.Appearance.ForeColor == Color.Black)
                        ultraLabel1.Appearance.ForeColor = Color.Lime;
                    _blinkCount++;
                    // When the shared count reaches exactly 2000, this tick's color is forced back
                    // to lime; the next tick toggles it again.
                    if (_blinkCount == 2000)
                    {
                        ultraLabel1.Appearance.ForeColor = Color.Lime;
                    }

                }
                else if (optHEffect.CheckedItem == optHEffect.Items[_HScroll])
                {
                    ultraLabel1.Location = new Point(ultraLabel1.Location.X, ultraLabel1.Location.Y);

                    // This picks the left limit. If the label's left edge is at least panel1.Left
                    // minus the label width, it scrolls while X > panel width − 450 (178 − 450 =
                    // −272 at the designer size); otherwise while X > width − 250 (−72).
                    if (ultraLabel1.Left >= panel1.Left - ultraLabel1.Width)
                    {
                        if (ultraLabel1.Location.X > panel1.Width - 450)
                        {

                            // Each step moves the label 10 px left. Starting from scrollHLeft =
                            // 178, the first step puts it at 168, then 158, and so on.
                            scrollHLeft = scrollHLeft - 10;
                            ultraLabel1.Location = new Point(scrollHLeft, ultraLabel1.Location.Y);
                        }
                        else
                        {
                            // Once past the limit, the label restarts at panel width − 10 (168)
                            // near the right edge.
                            scrollHLeft = panel1.Width - 10;
                            ultraLabel1.Location = new Point(scrollHLeft, ultraLabel1.Location.Y);
                        }

                    }
                    else
                    {
                        if (ultraLabel1.Location.X > panel1.Width - 250)
                        {

                            scrollHLeft = scrollHLeft - 10;
                            ultraLabel1.Location = new Point(scrollHLeft, ultraLabel1.Location.Y);
                        }
                        else
                        {
                            scrollHLeft = panel1.Width - 10;
                            ultraLabel1.Location = new Point(scrollHLeft, ultraLabel1.Location.Y);
                        }
                    }

                }
                else
                {

                    ultraLabel1.Location = new Point(1, ultraLabel1.Location.Y);

                    // Re-rendering on every 1000 ms tick keeps the displayed time current.
                    if (chkHDateTime.Checked)
                        ultraLabel1.Text = GetMessageFormattedAsDateTime(txtHMessage.Text);
                }
            }
        }

        /// <summary>
        /// Mirrors timer1_Tick_1 for the footer label and panel2, with scrollFLeft holding its
        /// scroll position and the same shared blink counter.
        /// </summary>
        private void timer2_Tick_1(object sender, EventArgs e)
        {
            if (optFEffect.CheckedItem != null)
            {
                if (optFEffect.CheckedItem == optFEffect.Items[_HBlink])
                {
                    ultraLabel2.Location = new Point(0, ultraLabel1.Location.Y);
                    if (ultraLabel2.Appearance.ForeColor == Color.Lime)
                        ultraLabel2.Appearance.ForeColor = Color.Black;
                    else if (ultraLabel2.Appearance.ForeColor == Color.Black)
                        ultraLabel2.Appearance.ForeColor = Color.Lime;
                    _blinkCount++;
                    if (_blinkCount == 2000)
                    {
                        ultraLabel2.Appearance.ForeColor = Color.Lime;
                    }

                }
                else if (optFEffect.CheckedItem == optFEffect.Items[_HScroll])
                {
                    ultraLabel2.Location = new Point(ultraLabel2.Location.X, ultraLabel2.Location.Y);

                    if (ultraLabel1.Left >= panel1.Left - ultraLabel1.Width)
                    {
                        // The footer limits use panel2's width: 178 − 450 = −272 in this branch
                        // and 178 − 250 = −72 in the other.
                        if (ultraLabel2.Location.X > panel2.Width - 450)
                        {

                            scrollFLeft = scrollFLeft - 10;
                            ultraLabel2.Location = new Point(scrollFLeft, ultraLabel2.Location.Y);


                        }
                        else
                        {
                            // The label restarts at X = 168 when panel2 is 178 px wide.
                            scrollFLeft = panel2.Width - 10;
                            ultraLabel2.Location = new Point(scrollFLeft, ultraLabel2.Location.Y);


                        }

                    }
                    else
                    {
                        if (ultraLabel2.Location.X > panel2.Width - 250)
                        {

                            scrollFLeft = scrollFLeft - 10;
                            ultraLabel2.Location = new Point(scrollFLeft, ultraLabel2.Location.Y);


                        }
                        else
                        {
                            scrollFLeft = panel2.Width - 10;
                            ultraLabel2.Location = new Point(scrollFLeft, ultraLabel2.Location.Y);


                        }
                    }

                }
                else
                {
                    // With no effect the footer stays at X = 1 and any date/time pattern is
                    // re-rendered on each tick.
                    ultraLabel2.Location = new Point(1, ultraLabel2.Location.Y);

                    if (chkFDateTime.Checked)
                        ultraLabel2.Text = GetMessageFormattedAsDateTime(txtFMessage.Text);
                }
            }
        }

        private void utHTime_ValueChanged(object sender, EventArgs e)
        {
            // Only blink and scroll react to the speed. Blink uses value × 100 ms per toggle and
            // scroll uses value × 100 ms per step. With no effect, the timer keeps its current
            // interval.
            if (optHEffect.CheckedItem == optHEffect.Items[_HBlink])
            {
                int interval = Convert.ToInt16(utHTime.Value);
                StartTimer1(interval);
            }
            else if (optHEffect.CheckedItem == optHEffect.Items[_HScroll])
            {
                int interval = Convert.ToInt16(utHTime.Value);
                ScrollTimer1(interval);
            }
        }

        private void utFTime_ValueChanged(object sender, EventArgs e)
        {
            // Restarts timer2 with the new value, for example 7 gives 700 ms, but only for blink
            // or scroll.
            if (optFEffect.CheckedItem == optFEffect.Items[_FBlink])
            {
                int interval = Convert.ToInt16(utFTime.Value);
                StartTimer2(interval);
            }
            else if (optFEffect.CheckedItem == optFEffect.Items[_HScroll])
            {
                int interval = Convert.ToInt16(utFTime.Value);
                ScrollTimer2(interval);
            }
        }

        /// <summary>
        /// Treats the message as a .NET custom date/time format string, applied to the current
        /// time.
        /// </summary>
        private string GetMessageFormattedAsDateTime(string message)
        {
            try
            {
                DateTime dateTime = DateTime.Now;

                // The replacements run in order. "am/pm" and its variants become "tt", every n
                // becomes m, D/Y/S become d/y/s, "hh:MM" becomes "hh:mm", and each backslash is
                // doubled to a literal one. For example, "hh:nn am/pm" becomes "hh:mm tt".
                return dateTime.ToString(message.Replace("am/pm", "tt").Replace("am\\pm", "tt").Replace("am-pm", "tt").Replace('n', 'm').Replace("D", "d").Replace("Y", "y").Replace("S", "s").Replace("hh:MM", "hh:mm").Replace("\\", "\\\\"));
            }
            catch (Exception)
            {
                // If formatting throws (a bad pattern, or a null message), the message is returned
                // unchanged.
                return message;
            }
        }
    }
}
