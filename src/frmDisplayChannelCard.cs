/*
 * A card form that edits one network display channel: its name, whether each item's picture is
 * shown as it is rung up, and an ordered grid of URLs, each with a number of seconds. InitRecord
 * loads or creates the record in BO, and SetNetDisplayChannelDetails copies it into the controls
 * and binds the grid to the record's DisplayURL list. Ribbon buttons add, delete, reorder and
 * preview grid rows and keep each row's OrderPosition equal to its row index plus one. SaveRecord
 * reads the controls back into BO, rejects blank URLs and saves. Toolbar buttons are enabled only
 * when the user lacks view-only access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Forms.Properties;
using MELDADEX.APP.Resources;
using System.Text.RegularExpressions;
using MELDADEX.APP.Core;


namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmDisplayChannelCard : frmBaseCard
    {
        /// <summary>
        /// The business object behind the form; BO.current is the channel record that every method
        /// reads and writes.
        /// </summary>
        public NetDisplayChannel BO;
        /// <summary>
        /// The OrderPosition handed to the next added URL row, computed as the row count plus one.
        /// </summary>
        public int gridIndex = 0;
        private UltraLabel lblChannelName;
        private UltraTextEditor txtChannelName;
        private UltraGroupBox grbURLList;
        private UltraGrid grdDisplayChannel;
        private UltraCheckEditor chkDisplayItemPic;
        /// <summary>
        /// Read-only access to the same object as BO.
        /// </summary>
        public NetDisplayChannel CBO
        {
            get { return this.BO; }
        }

        /// <summary>
        /// Right key passed to AccessManager.CheckHasViewOnlyAccess whenever a button's enabled
        /// state is decided.
        /// </summary>
        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.Hardware.NET_DISP_CHANNELS; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because AssignLabel, CreateMenu and the event hookup
        /// all use controls it creates.
        /// </summary>
        public frmDisplayChannelCard()
        {
       
            this.InitializeComponent();
            this.Text = AppResource.NETDISPLAYCHANNEL_CARDFORM_CAPTION;
            this.BO = new NetDisplayChannel();

            this.AssignLabel();

            this.CreateMenu();

            // Validates edits in the grid before they are stored in the bound DisplayURL objects.
            grdDisplayChannel.BeforeCellUpdate += new BeforeCellUpdateEventHandler(grdDisplayChannel_BeforeCellUpdate);

           
        }

        /// <summary>
        /// Runs before a grid cell takes a new value, and e.Cancel rejects the edit. Any exception
        /// is swallowed, so the edit then goes ahead unchecked.
        /// </summary>
        void grdDisplayChannel_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                // Normalises the active row's Seconds cell: a value that does not parse as an int,
                // such as "abc", becomes 0.
                if (grdDisplayChannel.ActiveRow != null)
                {
                    int i = 0;
                    if (!int.TryParse(grdDisplayChannel.ActiveRow.Cells["Seconds"].Value.ToString(), out i))
                    {
                            grdDisplayChannel.ActiveRow.Cells["Seconds"].Value = 0;
                        }
                }
                // Column index 3 is taken to be the URL column, as in SaveRecord; a blank or
                // whitespace-only new URL cancels the edit and shows MSG_CHECKURL.
                if (e.Cell.Column.Index == 3) //////URL
                {
                    string SearchString = Convert.ToString(e.NewValue);
                    if (string.IsNullOrWhiteSpace(SearchString))
                    {
                        GlobalRMS.HandleError(AppResource.MSG_CHECKURL);
                        e.Cancel = true;
                    }
                }
            }
            catch { }
         }

        /// <summary>
        /// Resets the counter used for new row positions each time the form loads.
        /// </summary>
        private void frmDisplayChannelCard_Load(object sender, EventArgs e)
        {
            this.gridIndex = 0;
        }

        //Function   :  AssignLabel

        private  void  AssignLabel()
		{
            // Replaces the designer's fixed captions with resource strings.
            this.lblChannelName.Text = AppResource.NETDISPLAYCHANNEL_LBL_NAME;
            this.grbURLList.Text = AppResource.NETDISPLAYCHANNEL_GRID_CAPTION;
            this.chkDisplayItemPic.Text = AppResource.NETDISPLAYCHANNEL_CHK_CAPTION;
		}



        //END==
        //===================================================================

        public override int RecordID
        {
            // Returns the current record's ID, which is 0 for a record not yet saved, including a
            // copy made in SetNetDisplayChannelDetails.
            get
            {
                int RecoID;
                RecoID = this.BO.current.ID;
                return this.BO.current.ID;
            }
        }

        /// <summary>
        /// Record navigation is handed to the shared Navigator with this form as the target.
        /// </summary>
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their fixed positions; the grid's columns are set up later in
        /// grdDisplayChannel_InitializeLayout once data is bound.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisplayChannelCard));
            this.lblChannelName = new UltraLabel();
            this.txtChannelName = new UltraTextEditor();
            this.grbURLList = new UltraGroupBox();
            this.grdDisplayChannel = new UltraGrid();
            this.chkDisplayItemPic = new UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbURLList)).BeginInit();
            this.grbURLList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisplayChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayItemPic)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            // 
            // lblChannelName
            // 
            this.lblChannelName.AutoSize = true;
            this.lblChannelName.Location = new System.Drawing.Point(16, 158);
            this.lblChannelName.Name = "lblChannelName";
            this.lblChannelName.Size = new System.Drawing.Size(80, 14);
            this.lblChannelName.TabIndex = 0;
            this.lblChannelName.Text = "Channel Name";
            // 
            // txtChannelName
            // 
            this.txtChannelName.Location = new System.Drawing.Point(110, 154);
            this.txtChannelName.MaxLength = 50;
            this.txtChannelName.Name = "txtChannelName";
            this.txtChannelName.Size = new System.Drawing.Size(341, 21);
            this.txtChannelName.TabIndex = 1;
            // 
            // grbURLList
            // 
            this.grbURLList.Controls.Add(this.grdDisplayChannel);
            this.grbURLList.Location = new System.Drawing.Point(16, 184);
            this.grbURLList.Name = "grbURLList";
            this.grbURLList.Size = new System.Drawing.Size(612, 245);
            this.grbURLList.TabIndex = 11;
            this.grbURLList.Text = "List of URLS to Display";
            // 
            // grdDisplayChannel
            // 
            this.grdDisplayChannel.Location = new System.Drawing.Point(10, 21);
            this.grdDisplayChannel.Name = "grdDisplayChannel";
            this.grdDisplayChannel.Size = new System.Drawing.Size(592, 214);
            this.grdDisplayChannel.TabIndex = 0;
            this.grdDisplayChannel.Click += new System.EventHandler(this.grdDisplayChannel_Click);
            // 
            // chkDisplayItemPic
            // 
            this.chkDisplayItemPic.Location = new System.Drawing.Point(16, 439);
            this.chkDisplayItemPic.Name = "chkDisplayItemPic";
            this.chkDisplayItemPic.Size = new System.Drawing.Size(252, 20);
            this.chkDisplayItemPic.TabIndex = 1;
            this.chkDisplayItemPic.Text = "Display each item\\'s picture as it is rung up";
            this.chkDisplayItemPic.Visible = true;
            // 
            // frmDisplayChannelCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 482);
            this.Controls.Add(this.chkDisplayItemPic);
            this.Controls.Add(this.grbURLList);
            this.Controls.Add(this.txtChannelName);
            this.Controls.Add(this.lblChannelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDisplayChannelCard";
            this.Text = "frmDisplayChannelCard";
            this.Load += new System.EventHandler(this.frmDisplayChannelCard_Load);
            this.Controls.SetChildIndex(this.lblChannelName, 0);
            this.Controls.SetChildIndex(this.txtChannelName, 0);
            this.Controls.SetChildIndex(this.grbURLList, 0);
            this.Controls.SetChildIndex(this.chkDisplayItemPic, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbURLList)).EndInit();
            this.grbURLList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDisplayChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayItemPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Adds a FUNC group with Move Up and Move Down at index 2 of the HOME tab, and a Preview
        /// button in the DATAOPT group. InitForm, ToolbarClicked and the row methods look these
        /// tools up by their keys, so the keys must stay in step.
        /// </summary>
        private void CreateMenu()
        {
            RibbonGroup oFunction = new RibbonGroup("FUNC");
            // Inserting at index 2 places the group after the first two existing HOME groups.
            this._toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, oFunction);
            oFunction.Caption = AppResource.LBL_FUCTIONS;
            ButtonTool btnMoveUp = new ButtonTool("MOVEUP");
            btnMoveUp.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.move_up_3_48;
            btnMoveUp.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.move_up_3_24;
            btnMoveUp.SharedProps.Caption = AppResource.NETDISPLAYCHANNEL_BTN_MOVEUP;
            // Enabled when there is no AccessManager, or when the user has neither general
            // view-only access nor view-only access for this form's right key.
            btnMoveUp.SharedProps.Enabled = AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));

            ButtonTool btnMoveDown = new ButtonTool("MOVEDOWN");
            btnMoveDown.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.move_down_3_48;
            btnMoveDown.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.move_down_3_24;
            btnMoveDown.SharedProps.Caption = AppResource.NETDISPLAYCHANNEL_BTN_MOVEDOWN;
            btnMoveDown.SharedProps.Enabled = AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
            // Tools must be registered on the toolbar before the group can reference them by key.
            this._toolBar.Tools.AddRange(new ToolBase[] { btnMoveUp, btnMoveDown});
            oFunction.Tools.AddToolRange(new String[] { btnMoveUp.Key, btnMoveDown.Key, });
            oFunction.PreferredToolSize = RibbonToolSize.Large;



            ButtonTool btnPreview = new ButtonTool("PREVIEW");
            this._toolBar.Tools.Add(btnPreview);
            btnPreview.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.preview_5_48;
            btnPreview.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.preview_5_24;
            btnPreview.SharedProps.Caption = AppResource.LBL_PREVIEW;
            // The Preview button joins the existing DATAOPT group, which InitForm makes visible.
            this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools.AddTool("PREVIEW");
            this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Tools["PREVIEW"].InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Large;


        }
        /// <summary>
        /// After the base setup, hides Refresh and shows New and Delete. Delete and both move
        /// buttons start disabled and are enabled by FillGrid, AddDisplayChannel or grid clicks
        /// once rows exist.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            // Read-only cards are kept off the taskbar.
            this.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            this._toolBar.Ribbon.Tabs["HOME"].Groups["DATAOPT"].Visible = true;
            _toolBar.Tools["NEW"].SharedProps.Visible = true;
            _toolBar.Tools["DELETE"].SharedProps.Visible = true;
            _toolBar.Tools["NEW"].SharedProps.Enabled = true;
            _toolBar.Tools["DELETE"].SharedProps.Enabled = false;
            _toolBar.Tools["MOVEUP"].SharedProps.Enabled = false;
            _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = false;
            return true;
        }
        /// <summary>
        /// New and Delete act on URL rows of the grid, not on whole channel records; keys not
        /// handled here fall through to the base form.
        /// </summary>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "NEW":
                    this.AddDisplayChannel();
                    break;
                case "DELETE":
                    this.DeleteDisplayChannel();
                    break;
                case "MOVEDOWN":
                    this.MoveDown();
                    break;
                case "MOVEUP":
                    this.MoveUp();
                    break;
                case "PREVIEW":
                    this.Preview();
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        //Function   :  AddDisplayChannel
        private void AddDisplayChannel()
        {
            // Both branches give the current row count, so with 3 rows gridIndex becomes 4 and the
            // new URL gets OrderPosition 4.
            if (grdDisplayChannel.Rows.Count > 0)
                gridIndex = grdDisplayChannel.Rows.Count;
            else
                gridIndex = 0;
            gridIndex = gridIndex + 1;
            BO.current.DisplayURL.Add(BO.current.AddDisplayURL(gridIndex));
            // The list is reassigned and rebound so the grid shows the object just added.
            grdDisplayChannel.DataSource = BO.current.DisplayURL;
            grdDisplayChannel.DataBind();
            if (grdDisplayChannel.Rows.Count > 0)
            {
                // The new row is last, so activating it lets Delete act on it and lets the user
                // edit it straight away.
                grdDisplayChannel.Rows[grdDisplayChannel.Rows.Count - 1].Activate();
                _toolBar.Tools["DELETE"].SharedProps.Enabled = true;
            }
            if (grdDisplayChannel.Rows.Count > 1)
            {
                // With two or more rows the new last row can move up, subject to the same access
                // check as the ribbon buttons.
                _toolBar.Tools["MOVEUP"].SharedProps.Enabled = AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
            }
        }
        //END==
        //===================================================================
        //Function   :  DeleteDisplayChannel
        private void DeleteDisplayChannel()
        {
            // Deletes the active URL row; when there is no active row, or its list object is not a
            // DisplayURL, nothing changes.
            DisplayURL display = null;
            if (grdDisplayChannel.ActiveRow != null)
                display = grdDisplayChannel.ActiveRow.ListObject as DisplayURL;

            if (display == null)
                return;

            BO.current.DisplayURL.Remove(display);

            // The removed row's ID goes into dtDeleteDisplayURL, a table kept on the current
            // record next to the URL list.
            BO.current.dtDeleteDisplayURL.NewRow();
            BO.current.dtDeleteDisplayURL.Rows.Add(new object[] {
                display.ID});
            grdDisplayChannel.DataSource = BO.current.DisplayURL;
            grdDisplayChannel.DataBind();

            //Refresh Display Order
            for (int i = 0; i < grdDisplayChannel.Rows.Count; i++)
            {
                object datacount = i + 1;
                grdDisplayChannel.Rows[i].Cells["OrderPosition"].Value = i + 1;
            }

            // The last row becomes active, so Move Down is disabled below because it cannot move
            // further.
            if (grdDisplayChannel.Rows.Count > 0)
                grdDisplayChannel.Rows[grdDisplayChannel.Rows.Count - 1].Activate();

            if (grdDisplayChannel.ActiveRow != null)
                if (grdDisplayChannel.ActiveRow.Index == (grdDisplayChannel.Rows.Count - 1))
                {
                    _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = false;
                }
        }


        /// <summary>
        /// Opens the active row's URL. Well-formed http or https addresses go through
        /// Shell.OpenWeb; anything else is started as a process with the URL as its file name, so
        /// the operating system opens it with its associated program. A failure to start is only
        /// written to the console.
        /// </summary>
        private void Preview()
        {
            if (grdDisplayChannel.ActiveRow != null)
            {
                DisplayURL display = null;
                display = grdDisplayChannel.ActiveRow.ListObject as DisplayURL;
                if (IsValidURL(display.URL) == true)
                {
                    Shell.OpenWeb(display.URL);
                }
                else
                {
                    try
                    {
                        using (System.Diagnostics.Process pProcess = new System.Diagnostics.Process())
                        {
                            pProcess.StartInfo.FileName = display.URL;
                            pProcess.Start();
                        }
                    }
                    catch (Exception oException)
                    {
                        Console.WriteLine(oException.Message);
                    }
                }
             }
        }
        /// <summary>
        /// Swaps the active row with the one below it, updating both OrderPosition values before
        /// moving the row. Example: with four rows and the active row at index 1, the active row's
        /// position becomes 3, the row at index 2 gets 3 - 1 = 2, and the active row moves to index
        /// 2.
        /// </summary>
        private void MoveDown()
        {
            if (grdDisplayChannel.ActiveRow == null)
                return;
            if (grdDisplayChannel.ActiveRow.Index < grdDisplayChannel.Rows.Count - 1)
            {
                grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value = grdDisplayChannel.ActiveRow.Index + 2;
                grdDisplayChannel.Rows[grdDisplayChannel.ActiveRow.Index + 1].Cells["OrderPosition"].Value = Convert.ToInt16(grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value) - 1;
                grdDisplayChannel.Rows.Move(grdDisplayChannel.ActiveRow, grdDisplayChannel.ActiveRow.Index + 1);
                // When the row now sits last, Move Down is disabled and Move Up enabled.
                if (grdDisplayChannel.ActiveRow.Index == (grdDisplayChannel.Rows.Count - 1))
                {
                    _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = false;
                    _toolBar.Tools["MOVEUP"].SharedProps.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Swaps the active row with the one above it. Example: an active row at index 2 gets
        /// position 2, the row at index 1 gets 2 + 1 = 3, and the active row moves to index 1. Both
        /// steps rely on positions equalling index plus one.
        /// </summary>
        private void MoveUp()
        {
            if (grdDisplayChannel.ActiveRow == null)
                return;
            if (grdDisplayChannel.ActiveRow.Index != 0)
            {
                grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value = grdDisplayChannel.ActiveRow.Index;
                grdDisplayChannel.Rows[grdDisplayChannel.ActiveRow.Index - 1].Cells["OrderPosition"].Value = Convert.ToInt16(grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value) + 1;
                grdDisplayChannel.Rows.Move(grdDisplayChannel.ActiveRow, grdDisplayChannel.ActiveRow.Index - 1);
                _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = true;
            }
            // Move Up is disabled once the row is first, whether it just moved there or was
            // already there.
            if (grdDisplayChannel.ActiveRow.Index == 0)
            {
                _toolBar.Tools["MOVEUP"].SharedProps.Enabled = false;
            }
        }
        //END==
        //===================================================================
        //Function   :  InitialControlState
        private void InitialControlState()
        {
        }
        //END==
        //===================================================================
        //Function   :  InitRecord
        protected override  bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.Add)
                this.ActiveControl = this.txtChannelName;
            bool flag;
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {
                    flag = BO.InitRec();
                    this.InitialControlState();
                    this.Text = AppResource.NET_DISPLAY_CHANNELS_NEW + " : " + AppResource.TXT_NEW;
                }
                else
                {
                    flag = BO.Load(ID);
                    this.Text = AppResource.NET_DISPLAY_CHANNELS_NEW + " : " + AppResource.TXT_NEW;
                }
            }
            else
            {
                flag = BO.Load(ID);
                this.Text = AppResource.NET_DISPLAY_CHANNELS_NEW + " : " + BO.current.Name;
            }

            // A failed InitRec or Load stops before the base form or any control is filled.
            if (!flag)
                return false;
            base.InitRecord(action, ID);
            this.ActiveControl = this.txtChannelName;
            // Controls are filled only after base.InitRecord, so the Action checked inside
            // SetNetDisplayChannelDetails reflects this call.
            SetNetDisplayChannelDetails(BO.current);
            return flag;
        }
        //END==
        //===================================================================

        // Function   : SetNetDisplayChannelDetails
        private void SetNetDisplayChannelDetails(borNetDisplayChannel borNetDisplayChannel)
        {
            // The else belongs to the inner if. When adding from a loaded record, its ID, its name
            // and every URL's ID are set to 0 so saving creates new rows. When adding a blank
            // record, it gets the default name.
            if (Action == CardFormAction.Add)
                if (BO.current.ID != 0)
                {
                    BO.current.ID = 0;
                    BO.current.Name = "";
                    foreach (DisplayURL display in BO.current.DisplayURL)
                    {
                        display.ID = 0;
                    }
                }
                else
                {
                    borNetDisplayChannel.Name = AppResource.NETDISPLAYCHANEEL_DEFAULTNAME;
                }

            


            txtChannelName.Text = borNetDisplayChannel.Name;

            chkDisplayItemPic.Checked = borNetDisplayChannel.ShowCurrentItem;
            // The layout handler is attached before FillGrid binds the grid, so the column set-up
            // can run when the bound columns are created.
            grdDisplayChannel.InitializeLayout += new InitializeLayoutEventHandler(grdDisplayChannel_InitializeLayout);
            FillGrid();
        }
        //END==
        //=======================================================================

        //Function   :  FillGrid

        private void FillGrid()
        {
            // Binds without calling DataBind. With two or more rows, the first row is activated,
            // so only Move Down makes sense and Move Up stays off. With fewer rows the buttons
            // keep the state InitForm gave them.
            grdDisplayChannel.DataSource = BO.current.DisplayURL;
            if (grdDisplayChannel.Rows.Count >= 2)
            {
                grdDisplayChannel.Rows[0].Activate();
                _toolBar.Tools["DELETE"].SharedProps.Enabled = AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
                _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));
                _toolBar.Tools["MOVEUP"].SharedProps.Enabled = false;
            }
        }

        //END==
        //=======================================================================
        //Function   :  SaveRecord
        protected override bool SaveRecord(int action)
        {
            var flag = false;

            try
            {
                // Leaving edit mode commits a half-typed cell into its bound object before the
                // record is read and checked.
                grdDisplayChannel.PerformAction(UltraGridAction.ExitEditMode);

                this.ReadProperties();
                // When the record fails its own Validation, the form is brought forward and
                // nothing is saved.
                if (!BO.current.Validation())
                    this.Activate();
                else
                {
                    bool Valid = true;
                    if (grdDisplayChannel.Rows.Count > 0)
                    {
                        // Stops at the first row whose URL cell (index 3) is blank, puts that cell
                        // into edit mode, shows MSG_CHECKURL and skips the save.
                        for (int i = 0; i < grdDisplayChannel.Rows.Count; i++)
                        {
                            string SearchString = Convert.ToString(grdDisplayChannel.Rows[i].Cells[3].Value);
                            if (string.IsNullOrWhiteSpace(SearchString))
                            {
                                UltraGridCell oActiveCell = grdDisplayChannel.Rows[i].Cells[3];
                                grdDisplayChannel.ActiveCell = oActiveCell;
                                grdDisplayChannel.Focus();
                                grdDisplayChannel.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                Valid = false;
                                GlobalRMS.HandleError(AppResource.MSG_CHECKURL);
                                break;
                            }
                        }
                    }
                    if (Valid)
                    {
                        BO.Save(BO.current);
                        return true;
                    }
                }
            }
            catch (RMSPOP.Common.CancellException)
            {
            }
            catch (RMSPOP.Common.ValidationException e)
            {
                // Validation errors move focus to the name box before the message is shown.
                this.ActiveControl = txtChannelName;
                GlobalRMS.HandleError(e.Message);
            }

            return flag;
        }
        //END==
        //=======================================================================
        //Function   :  ReadProperties
        private void ReadProperties()
        {
            this.BO.current.Name = txtChannelName.Text;

            // Only a fully Checked state sets ShowCurrentItem to true; an Indeterminate state
            // stores false.
            if (chkDisplayItemPic.CheckState == CheckState.Checked)
                this.BO.current.ShowCurrentItem = chkDisplayItemPic.Checked;
            else
                this.BO.current.ShowCurrentItem = false;
            this.BO.current.LastUpdated = DateTime.Now;
            return;
        }
        //END==
        //Function   :  grdDisplayChannel_InitializeLayout
        private void grdDisplayChannel_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
       
            // External sorting means a header click does not reorder the rows themselves, so row
            // order stays tied to OrderPosition.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.ViewStyle = ViewStyle.SingleBand;

            foreach (UltraGridColumn col in grdDisplayChannel.DisplayLayout.Bands[0].Columns)
            {
                switch (col.Key)
                {
                    case "OrderPosition":
                        col.Header.Caption = AppResource.NETDISPLAYCHANNEL_POS;
                        // Positions are set only by the add, delete and move code, so the column
                        // cannot be edited and is greyed out.
                        col.CellActivation = Activation.Disabled;
                        col.CellAppearance.BackColor = Color.Gainsboro;
                        col.Width = 70;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width ;
                        break;

                    case "URL":
                        col.Header.Caption = AppResource.COL_URL;
                        col.Width = 320;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width ;
                        // The URL length is capped at 255 characters in the grid.
                        col.MaxLength = 255;

                        break;

                    case "Seconds":
                        col.Header.Caption = AppResource.COL_SECONDS;
                        col.Width = 80;
                        col.MinWidth = col.Width;
                        col.MaxWidth = col.Width;
                        col.Tag = col.Width ;
                        col.MaxLength = 10;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }
            }
        }
        //END  :  grdDisplayChannel_InitializeLayout
        //Function   :  grdDisplayChannel_Click
        private void grdDisplayChannel_Click(object sender, EventArgs e)
        {
            if (AccessManager != null && (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)))
                return;
            if (grdDisplayChannel.CurrentState == 0)
            {
                _toolBar.Tools["MOVEUP"].SharedProps.Enabled = false;
            }
            else if (grdDisplayChannel.ActiveRow.Index == grdDisplayChannel.Rows.Count - 1)
            {
                _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = false;
            }
            else
            {
                _toolBar.Tools["MOVEUP"].SharedProps.Enabled = true;
                _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = true;

            }
        }
        //END  :  grdDisplayChannel_Click
        //Function   :  btnMoveUp_Click
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (grdDisplayChannel.ActiveRow.Index != 0)
            {
                grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value = grdDisplayChannel.ActiveRow.Index;
                grdDisplayChannel.Rows[grdDisplayChannel.ActiveRow.Index - 1].Cells["OrderPosition"].Value = Convert.ToInt16(grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value) + 1;
                grdDisplayChannel.Rows.Move(grdDisplayChannel.ActiveRow, grdDisplayChannel.ActiveRow.Index - 1);
            }
            if (grdDisplayChannel.ActiveRow.Index == 0)
            {
                _toolBar.Tools["MOVEUP"].SharedProps.Enabled = false;
            }
        }
        //END  :  btnMoveUp_Click
        //Function   :  btnMoveDown_Click
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (grdDisplayChannel.ActiveRow.Index < grdDisplayChannel.Rows.Count - 1)
            {
                grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value = grdDisplayChannel.ActiveRow.Index + 2;
                grdDisplayChannel.Rows[grdDisplayChannel.ActiveRow.Index + 1].Cells["OrderPosition"].Value = Convert.ToInt16(grdDisplayChannel.ActiveRow.Cells["OrderPosition"].Value) - 1;
                grdDisplayChannel.Rows.Move(grdDisplayChannel.ActiveRow, grdDisplayChannel.ActiveRow.Index + 1);
                if (grdDisplayChannel.ActiveRow.Index == (grdDisplayChannel.Rows.Count - 1))
                {
                    _toolBar.Tools["MOVEDOWN"].SharedProps.Enabled = false;
                    _toolBar.Tools["MOVEUP"].SharedProps.Enabled = true;
                }
            }
        }
        //END  :  btnMoveDown_Click
        //Function   :  btnAdd_Click
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (grdDisplayChannel.Rows.Count > 0)
                gridIndex = grdDisplayChannel.Rows.Count;
            else
                gridIndex = 0;
            gridIndex = gridIndex + 1;
            BO.current.DisplayURL.Add(BO.current.AddDisplayURL(gridIndex));
            grdDisplayChannel.DataSource = BO.current.DisplayURL;
            grdDisplayChannel.DataBind();
            if (grdDisplayChannel.Rows.Count > 0)
                grdDisplayChannel.Rows[grdDisplayChannel.Rows.Count - 1].Activate();
            if (grdDisplayChannel.Rows.Count > 1)
            {
                _toolBar.Tools["MOVEUP"].SharedProps.Enabled = true;
            }
        }
        //END  :  btnAdd_Click
        //Function   :  btnDelete_Click
        private void btnDelete_Click(object sender, EventArgs e)
        {

        }
        //END  :  btnDelete_Click

        private void btnPreview_Click(object sender, EventArgs e)
        {

        }
         
        /// <summary>
        /// Returns true for an http or https address that matches the pattern below; null or empty
        /// gives false.
        /// </summary>
        static public bool IsValidURL(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url.Length > 8 && (url.Substring(0, 7).ToLower() != "http://" && url.Substring(0, 8).ToLower() != "https://"))
            {
                return false;
            }

            // The pattern needs the scheme, a host of letters, digits, hyphens and dots ending in
            // a dot and letters, optional :port parts and optional /path segments.
            string strRegex = @"(http://|https://)(www.|[a-zA-Z].)[a-zA-Z0-9\-\.]+\.([a-zA-Z]+)(\:[0-9]+)*(/($|[a-zA-Z0-9\.\,\;\?\'\\\+&amp;%\$#\=~_\-]+))*$";

            Regex re = new Regex(strRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (re.IsMatch(url))
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }
    }
}
