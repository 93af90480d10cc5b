/*
 * Edits the denominations of a tender type's current record in a grid bound directly to
 * BO1.current._Denominations, so grid edits change that list in place. The constructor builds the
 * controls, swaps in resource labels, hooks the grid events and binds the list, and InitRecord
 * binds it again in Add mode. Add appends a denomination only to an empty grid or after a last row
 * with a positive value. Delete removes the active row's object and adds its ID to
 * _dtTenderDenDeleteRow. SaveRecord commits the pending cell edit, then fails if any denomination
 * has a blank description.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using System.ComponentModel;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Infragistics.Win.Misc;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmRMSDenominationCard : frmBaseCard
    {
        /// <summary>
        /// Tender type whose current record supplies both the denomination list and the table of
        /// deleted IDs; set only in the constructor and read by every handler.
        /// </summary>
        private TenderTypes BO1;
        /// <summary>
        /// Index of the last grid row, recomputed by each handler before use; it is -1 when the
        /// grid is empty.
        /// </summary>
        private int index;

        public frmRMSDenominationCard(TenderTypes BO)
        {
            InitializeComponent();
            BO1              = BO;
            AssignLabel();
            // Handlers are attached after InitializeComponent creates the grid and before FillGrid
            // binds it, so the layout event raised by binding already reaches
            // grdTenderDenomination_InitializeLayout.
            grdTenderDenomination.InitializeLayout      += grdTenderDenomination_InitializeLayout;
            grdTenderDenomination.BeforeCellDeactivate  += grdTenderDenomination_BeforeCellDeactivate;
            FillGrid();
        }

        #region grid event

        private void grdTenderDenomination_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            try
            {
                // Only the last row's description is checked, and only when that cell is being left.
                index = grdTenderDenomination.Rows.Count - 1;
                UltraGridCell cell = grdTenderDenomination.ActiveCell;
                if (cell != null && cell.Column.Key == "TenderDiscription" && cell.Row.Index == index &&
                    Convert.ToString(grdTenderDenomination.Rows[index].Cells["TenderDiscription"].Value) == "")
                {
                    // Example: with 3 rows the index is 2, so leaving an empty description in row
                    // 2 shows this message and cancels, keeping the cursor in that cell. A blank
                    // in row 0 passes here and is caught by grid_Validating at save.
                    MessageBox.Show(ResAppText.Text("MSG_TENDER_BLANKDESC"),
                                    AppResource.STORE_OPR_MANAGER,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception e1)
            {
                throw new NotImplementedException(e1.Message);
            }
        }

        /// <summary>
        /// Shows only the description and value columns of the first band and hides every other
        /// column.
        /// </summary>
        private void grdTenderDenomination_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                foreach (var column in grdTenderDenomination.DisplayLayout.Bands[0].Columns)
                {                  
                    switch (column.Key)
                    {
                        case "TenderDiscription":
                            column.Width                            = 175;
                            // Setting MinWidth and MaxWidth equal to Width stops the user from
                            // resizing the column.
                            column.MinWidth                         = column.Width;
                            column.MaxWidth                         = column.Width;
                            column.Header.Caption                   = AppResource.TENDER_COLUMN_DESC;
                            column.MaxLength                        = 40;
                            break;


                        case "TenderValue":
                            column.Width                            = 90;
                            column.MinWidth                         = column.Width;
                            column.MaxWidth                         = column.Width;
                            // The mask accepts up to ten integer digits and two decimals, and
                            // format "C" displays the value as currency in the current culture.
                            column.MaskInput                        = "nnnnnnnnnn.nn";
                            column.Format                           = "C";
                            break;

                        default:
                            column.Hidden                           = true;
                            break;
                    }
                }

                // A single band keeps any child lists of a denomination out of the grid.
                e.Layout.ViewStyle = ViewStyle.SingleBand;

            }
            catch (Exception)
            {
                throw new NotImplementedException();
            }
        }


        #endregion

        #region UI
        private void InitializeComponent()
        {
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.grbTenderDenomination = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdTenderDenomination = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnDelete = new Infragistics.Win.Misc.UltraButton();
            this.btnAdd = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbTenderDenomination)).BeginInit();
            this.grbTenderDenomination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTenderDenomination)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;

            appearance19.Image = ((object)("SelneRia_Large 32.ico"));
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance19;
            appearance20.Image = ((object)("SelneRia_Large 32.ico"));
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance20;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // grbTenderDenomination
            // 
            this.grbTenderDenomination.Controls.Add(this.grdTenderDenomination);
            this.grbTenderDenomination.Controls.Add(this.btnDelete);
            this.grbTenderDenomination.Controls.Add(this.btnAdd);
            this.grbTenderDenomination.Location = new System.Drawing.Point(15, 153);
            this.grbTenderDenomination.Name = "grbTenderDenomination";
            this.grbTenderDenomination.Size = new System.Drawing.Size(394, 234);
            this.grbTenderDenomination.TabIndex = 9;
            this.grbTenderDenomination.Text = "Tender Denomination";
            // 
            // grdTenderDenomination
            // 
            this.grdTenderDenomination.Location = new System.Drawing.Point(13, 23);
            this.grdTenderDenomination.Name = "grdTenderDenomination";
            this.grdTenderDenomination.Size = new System.Drawing.Size(289, 196);
            this.grdTenderDenomination.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(312, 53);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(312, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmRMSDenominationCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 403);
            this.Controls.Add(this.grbTenderDenomination);
            this.Name = "frmRMSDenominationCard";
            this.Text = "";
            this.Controls.SetChildIndex(this.grbTenderDenomination, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbTenderDenomination)).EndInit();
            this.grbTenderDenomination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTenderDenomination)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #endregion
        
        private UltraGroupBox grbTenderDenomination;
        private UltraButton btnDelete;
        private UltraButton btnAdd;
        private UltraGrid grdTenderDenomination;
        
        
        #region form Initialization


        /// <summary>
        /// Replaces the designer captions with resource text, so it must run after
        /// InitializeComponent.
        /// </summary>
        private void AssignLabel()
        {
            grbTenderDenomination.Text              = ResAppText.Text("GRB_DENOMINATION");
            btnAdd.Text                             = ResAppText.Text("CMD_ADD");
            btnDelete.Text                          = ResAppText.Text("ATN_Delete");
        }


        private void FillGrid()
        {
            // Binds the live list rather than a copy, so adds and deletes on the list show up
            // after a rebind.
            grdTenderDenomination.DataSource        = BO1.current._Denominations;
        }

        #endregion  

        #region save & initialize record

        /// <summary>
        /// Returns true when the data is invalid, meaning some denomination has a null or empty
        /// description. An exception is reported through GlobalRMS and yields false.
        /// </summary>
        public bool grid_Validating()
        {
            bool flag = false;
            try
            {

                if (BO1.current._Denominations.Exists(x => string.IsNullOrEmpty(x.TenderDiscription)))
                {
                    MessageBox.Show(ResAppText.Text("MSG_TENDER_BLANKDESC"),
                                        AppResource.STORE_OPR_MANAGER,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return true;
                }


            }
            catch (CancellException) { }
            catch (ValidationException e) { GlobalRMS.HandleValidation(e.Message); flag = false; }
            catch (Exception e) { GlobalRMS.HandleError(this, e); }
            return flag;
        }

        protected override bool SaveRecord(int action)
        {
            bool flag = false;
            try
            {
                // Tabbing back one cell deactivates the active cell, which commits its pending
                // edit to the bound object before the list is checked and also runs the last-row
                // check in BeforeCellDeactivate.
                grdTenderDenomination.PerformAction(UltraGridAction.PrevCellByTab);
                if (grid_Validating())
                    return false;

                return true; 
            }
            
            catch (CancellException) { }
            catch (ValidationException e) { GlobalRMS.HandleError(e.Message); }
            return flag;
        }

        /// <summary>
        /// Only the Add action focuses the Add button, binds the grid again and sets the caption.
        /// Every action returns true.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            if (action == CardFormAction.Add)
                ActiveControl       = btnAdd;

            if (action == CardFormAction.Add)
            {
                FillGrid();
                this.Text = AppResource.TENDER_DEN_FORM_CAPTION;
            }
            return true;

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: with 4 rows the index is 3. If row 3 has a value above 0, a new
                // denomination from AddDenomination is appended and the grid rebinds. If the value
                // is 0 or below, a validation message appears and that value cell is selected.
                index = grdTenderDenomination.Rows.Count - 1;
                if (grdTenderDenomination.Rows.Count > 0)
                {
                    if (Convert.ToDecimal(grdTenderDenomination.Rows[index].Cells["TenderValue"].Value) > 0)
                    {
                        BO1.current._Denominations.Add(BO1.current.AddDenomination());
                        grdTenderDenomination.DataSource = BO1.current._Denominations;
                        grdTenderDenomination.DataBind();
                    }
                    else
                    {
                        GlobalRMS.HandleValidation(AppResource.VAL_DENOMINATION_NOT_ZERO);
                        grdTenderDenomination.Rows[index].Cells["TenderValue"].Selected = true;
                    }
                }
                else
                {
                    // An empty grid has no last value to check, so the first denomination is
                    // always added.
                    BO1.current._Denominations.Add(BO1.current.AddDenomination());
                    grdTenderDenomination.DataSource = BO1.current._Denominations;
                    grdTenderDenomination.DataBind();
                }

            }
            catch (Exception ex) { GlobalRMS.HandleError(ex.Message); }
        }


        /// <summary>
        /// ListObject yields the bound TenderDenominations behind the active row. If there is no
        /// active row, or the object is not that type, nothing happens.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            TenderDenominations c = null;
            if (grdTenderDenomination.ActiveRow != null)
                c = grdTenderDenomination.ActiveRow.ListObject as TenderDenominations;
            if (c == null)
                return;

            BO1.current._Denominations.Remove(c);
            BO1.current._dtTenderDenDeleteRow.NewRow();
            // Adds the removed denomination's ID as a new row of the deleted-rows table.
            BO1.current._dtTenderDenDeleteRow.Rows.Add(c.ID);
            // Clearing and then reassigning the data source makes the grid rebuild its rows from
            // the list after the removal.
            grdTenderDenomination.DataSource = null;
            grdTenderDenomination.DataSource = BO1.current._Denominations;

        }
        #endregion

    }
}
