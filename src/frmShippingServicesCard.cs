/*
 * A card form for editing one shipping service. It shows a name box, a charge-by option set
 * (weight or total), an interpolation checkbox and a grid bound directly to the service's Charges
 * list. The constructor wires the grid events, copies the service into the controls, sets the
 * localized labels and pads the charge list with blank rows. The grid handlers let rows be filled
 * only from the top down. ReadProperties writes the control state back into the same service
 * object, and SaveRecord calls it before validating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    public class frmShippingServicesCard : frmBaseCard
    {
        /// <summary>
        /// Shared by every method. The grid is bound to its Charges list, so grid edits and the
        /// blank rows added by LoadGrid change this object's list directly.
        /// </summary>
        private ShippingService _service;
        /// <summary>
        /// These two values match the DataValue of the two items in optServiceCharge, where 1 means
        /// weight and 0 means total.
        /// </summary>
        private const Int32 ChargeByWeight = 1;
        private const Int32 ChargeByTotal = 0;
        private Infragistics.Win.Misc.UltraLabel lblServiceName;
        private Infragistics.Win.Misc.UltraGroupBox grbService;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServiceName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkServiceSchedule;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdServiceCharges;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optServiceCharge;
        private Infragistics.Win.Misc.UltraLabel lblServiceCharge;
        private System.ComponentModel.IContainer components = null;
        public frmShippingServicesCard(ShippingService BO)
            : base()
        {
            // Must run first, because every later step touches the controls it creates.
            InitializeComponent();
            _service = BO;
            // Hooked before FillServiceDetails sets the DataSource, so the layout handler is
            // already attached when the grid first binds.
            this.grdServiceCharges.InitializeLayout += new InitializeLayoutEventHandler(this.grdServiceCharges_InitializeLayout);
            this.grdServiceCharges.CellDataError += new CellDataErrorEventHandler(this.grdServiceCharges_CellDataError);
            // Only a default. FillServiceDetails replaces it when the service already has a name.
            txtServiceName.Text = AppResource.SHIPPING_SERVICE_CAPTION;
            FillServiceDetails();
            AssignLabel();
            // Runs after FillServiceDetails because LoadGrid pads the list the grid is already
            // bound to and then reads grid row 0.
            LoadGrid();
            // A nonzero CarrierID is treated as an existing service, whose name becomes the
            // caption.
            if (_service.CarrierID != 0)
                this.Text = _service.ServiceName;
            else
                this.Text = AppResource.SHIPPING_SERVICE_CAPTION + " : " + AppResource.TXT_NEW;
            this.OnFormLoadFinished();
        }
        void grdServiceCharges_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // On unparsable cell input, this puts back the old value, keeps the cell in edit mode
            // and suppresses the grid's own error message.
            e.RestoreOriginalValue = true;
            e.StayInEditMode = true;
            e.RaiseErrorEvent = false;
        }
        /// <summary>
        /// For a cell outside the Charge column, the text must parse as a double and must not equal
        /// the Value of any existing charge. For a Charge cell, its row must already have a Value.
        /// A failed check cancels the event.
        /// </summary>
        private void grdServiceCharges_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.grdServiceCharges.ActiveCell.Column.Key != "Charge")
                {
                    Int32 value = Convert.ToInt32(grdServiceCharges.Rows[0].Cells["Value"].Value);
                    Int32 ii = this.grdServiceCharges.ActiveRow.Index;
                    Double Values = 0;
                    if (Double.TryParse(Convert.ToString(grdServiceCharges.ActiveCell.Value), out Values))
                    {
                        // Example: if a charge already has Value 5 and the user types 5, Find
                        // returns that charge, so leaving the cell is cancelled and the duplicate
                        // message is shown.
                        if (_service.Charges.Find(x => x.Value == (double)grdServiceCharges.ActiveCell.Value) != null)
                        {
                            e.Cancel = true;
                            throw new ValidationException(ResAppText.Text("MSG_SHIPPING_DUPLICATE"));
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (grdServiceCharges.Rows[grdServiceCharges.ActiveRow.Index].Cells["Value"].Value == null)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (CancellException)
            {
                return;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(this, ex);
            }
        }
        private void FillServiceDetails()
        {
            // The grid is bound to the live list, not a copy, so LoadGrid and user edits act on
            // _service.Charges.
            grdServiceCharges.DataSource = _service.Charges;
            if (_service.ServiceName != null)
                txtServiceName.Text = _service.ServiceName;
            // Maps the boolean onto the option set's data values: weight is 1 and total is 0.
            if (_service.ChargeByWeight)
                optServiceCharge.Value = 1;
            else
                optServiceCharge.Value = 0;
            chkServiceSchedule.Checked = _service.Interpolate;
        }
        private void optServiceCharge_Click(object sender, EventArgs e)
        {
        }
        private void grdServiceCharges_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Value gets a weight caption with a number mask, or a currency format, depending on
            // ChargeByWeight. Both columns are fixed at 125 pixels by setting MinWidth and
            // MaxWidth equal, and the width is kept in Tag.
            foreach (UltraGridColumn column in this.grdServiceCharges.DisplayLayout.Bands[0].Columns)
            {
                switch (column.Key)
                {
                    case "Value":
                        if (_service.ChargeByWeight)
                        {
                            column.Header.Caption = ResAppText.Text("GRIDCAPTION_SHIP_SERVICE_W");
                            column.Format = FormHelper.GetWindowSetting_GridNumberMask();
                        }
                        else
                        {
                            column.Header.Caption = AppResource.VALUE;
                            column.Format = FormHelper.GetCurrencyFormat(0);
                        }

                        column.Width = 125;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        column.CellAppearance.BackColor = Color.Gainsboro;
                        break;
                    case "Charge":
                        column.Width = 125;
                        column.MinWidth = column.Width;
                        column.MaxWidth = column.Width;
                        column.Tag = column.Width;
                        column.CellAppearance.BackColor = Color.Gainsboro;
                        column.Format = FormHelper.GetCurrencyFormat(0);
                        column.Header.Caption = AppResource.CARD_FORM_CAPTION;
                        break;
                }
            }
            // Walks the charges in order and makes each row white and editable up to and including
            // the first row with no Value, then stops. Example: values in rows 0 and 1 and none in
            // row 2 unlock rows 0 to 2. This relies on grid row ii showing charge ii.
            for (int ii = 0; ii < this._service.Charges.Count; ii++)
            {
                if (_service.Charges[ii].Value.HasValue)
                {
                    this.grdServiceCharges.Rows[ii].CellAppearance.BackColor = Color.White;
                    this.grdServiceCharges.Rows[ii].Activation = Activation.AllowEdit;
                }
                else
                {
                    this.grdServiceCharges.Rows[ii].CellAppearance.BackColor = Color.White;
                    this.grdServiceCharges.Rows[ii].Activation = Activation.AllowEdit;
                    break;
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Code Generated by designer
        /// <summary>
        /// The option items are added as DataValue 1 and then 0, so Items[0] is weight and Items[1]
        /// is total. AssignLabel depends on that order.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShippingServicesCard));
            this.lblServiceName = new Infragistics.Win.Misc.UltraLabel();
            this.grbService = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkServiceSchedule = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grdServiceCharges = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.optServiceCharge = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblServiceCharge = new Infragistics.Win.Misc.UltraLabel();
            this.txtServiceName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbService)).BeginInit();
            this.grbService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkServiceSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdServiceCharges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optServiceCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance9.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance9;
            appearance8.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance8;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblServiceName
            // 
            this.lblServiceName.Location = new System.Drawing.Point(19, 156);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(84, 21);
            this.lblServiceName.TabIndex = 0;
            this.lblServiceName.Text = "Service Name";
            // 
            // grbService
            // 
            this.grbService.Controls.Add(this.chkServiceSchedule);
            this.grbService.Controls.Add(this.grdServiceCharges);
            this.grbService.Controls.Add(this.optServiceCharge);
            this.grbService.Controls.Add(this.lblServiceCharge);
            this.grbService.Location = new System.Drawing.Point(19, 184);
            this.grbService.Name = "grbService";
            this.grbService.Size = new System.Drawing.Size(339, 347);
            this.grbService.TabIndex = 2;
            this.grbService.Text = "Schedule of charge";
            // 
            // chkServiceSchedule
            // 
            this.chkServiceSchedule.Location = new System.Drawing.Point(14, 308);
            this.chkServiceSchedule.Name = "chkServiceSchedule";
            this.chkServiceSchedule.Size = new System.Drawing.Size(291, 20);
            this.chkServiceSchedule.TabIndex = 1;
            this.chkServiceSchedule.Text = "InterPolated schedule";
            // 
            // grdServiceCharges
            // 
            this.grdServiceCharges.Location = new System.Drawing.Point(14, 53);
            this.grdServiceCharges.Name = "grdServiceCharges";
            this.grdServiceCharges.Size = new System.Drawing.Size(314, 243);
            this.grdServiceCharges.TabIndex = 0;
            this.grdServiceCharges.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdServiceCharges_AfterCellUpdate);
            this.grdServiceCharges.AfterExitEditMode += new System.EventHandler(this.grdServiceCharges_AfterExitEditMode);
            this.grdServiceCharges.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.grdServiceCharges_BeforeEnterEditMode);
            // 
            // optServiceCharge
            // 
            this.optServiceCharge.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = 1;
            valueListItem2.DataValue = 0;
            this.optServiceCharge.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optServiceCharge.Location = new System.Drawing.Point(88, 24);
            this.optServiceCharge.Name = "optServiceCharge";
            this.optServiceCharge.Size = new System.Drawing.Size(222, 25);
            this.optServiceCharge.TabIndex = 0;
            this.optServiceCharge.ValueChanged += new System.EventHandler(this.optServiceCharge_ValueChanged);
            this.optServiceCharge.Click += new System.EventHandler(this.optServiceCharge_Click);
            // 
            // lblServiceCharge
            // 
            this.lblServiceCharge.Location = new System.Drawing.Point(15, 24);
            this.lblServiceCharge.Name = "lblServiceCharge";
            this.lblServiceCharge.Size = new System.Drawing.Size(63, 23);
            this.lblServiceCharge.TabIndex = 0;
            this.lblServiceCharge.Text = "Charge by";
            // 
            // txtServiceName
            // 
            this.txtServiceName.Location = new System.Drawing.Point(109, 156);
            this.txtServiceName.MaxLength = 50;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(251, 21);
            this.txtServiceName.TabIndex = 0;
            // 
            // frmShippingServicesCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 547);
            this.Controls.Add(this.lblServiceName);
            this.Controls.Add(this.txtServiceName);
            this.Controls.Add(this.grbService);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmShippingServicesCard";
            this.Text = "";
            this.Controls.SetChildIndex(this.grbService, 0);
            this.Controls.SetChildIndex(this.txtServiceName, 0);
            this.Controls.SetChildIndex(this.lblServiceName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbService)).EndInit();
            this.grbService.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkServiceSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdServiceCharges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optServiceCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region Custom
        private void LoadGrid()
        {
            // Pads the list to 15 entries. Example: Count 3 gives ii from 4 to 15, which adds 12
            // blanks. Count 0 adds 15. Count 15 or more adds none.
            for (int ii = _service.Charges.Count + 1; ii < 16; ii++)
            {
                _service.Charges.Add(new ShippingServiceCharge());
            }
            // Safe to index row 0 because the padding above leaves at least one row.
            this.grdServiceCharges.Rows[0].CellAppearance.BackColor = Color.White;
        }
        private void AssignLabel()
        {
            lblServiceName.Text = ResAppText.Text("LBL_SHIPPINGCARSERVICE_NAME");
            grbService.Text = ResAppText.Text("BRG_SHIPPINGCARSERVICE");
            lblServiceCharge.Text = ResAppText.Text("LBL_SHIPPINGCARSERVICE_CHARG");
            // The index order must match the DataValue order set in InitializeComponent.
            optServiceCharge.Items[0].DisplayText = ResAppText.Text("OPT_SHIPPINGCARSERVICE_WEIGHT");
            optServiceCharge.Items[1].DisplayText = ResAppText.Text("OPT_SHIPPINGCARSERVICE_TOTAL");
            chkServiceSchedule.Text = ResAppText.Text("CHK_SCHEDULE");
        }
        /// <summary>
        /// InitForm
        /// </summary>
        protected override Boolean InitForm(Boolean readOnly)
        {
            // Base setup runs first, so the toolbar tools exist before REFRESH is hidden.
            base.InitForm(readOnly);

            // A read-only card is kept off the taskbar.
            this.ShowInTaskbar = !readOnly;
            this._toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }
        /// <summary>
        /// InitRecord
        /// </summary>
        protected override Boolean InitRecord(CardFormAction action, Int32 ID)
        {
            int Id = ID;
            // A new service opens with focus in the name box.
            if (action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
                this.ActiveControl = txtServiceName;
            if (action == MELDADEX.RMSPOP.Forms.Base.CardFormAction.Add)
            {
                // An Add with ID 0 gets the generic shipping caption as both name and title,
                // replacing any name loaded in the constructor. An Add with another ID keeps the
                // service's name.
                if (ID == 0)
                {
                    txtServiceName.Text = AppResource.SHIPPING__CAPTION;
                    this.Text = AppResource.SHIPPING__CAPTION + " " + AppResource.SHIPPING_SERVICE_CAPTION;
                }
                else
                {
                    txtServiceName.Text = _service.ServiceName;
                }
            }
            else
            {
                    // Editing shows the stored name and puts it in the title after the shipping
                    // caption.
                    txtServiceName.Text = _service.ServiceName;
                    this.Text = AppResource.SHIPPING__CAPTION + " " + _service.ServiceName;
            }
                return true;
        }
        /// <summary>
        /// ReadProperties
        /// </summary>
        private void ReadProperties()
        {
            _service.ServiceName = txtServiceName.Text;
            // Option value 1 means weight; any other value is stored as charge by total.
            _service.ChargeByWeight = Convert.ToInt16(optServiceCharge.Value) == 1 ? true : false;
            _service.Interpolate = chkServiceSchedule.Checked;
            // Stored as a short date string, so its format follows the current culture.
            _service.Serv_LastUpdated = System.DateTime.Now.ToShortDateString();
        }
        /// <summary>
        /// SaveRecord
        /// </summary>
        protected override Boolean SaveRecord(int action)
        {
            bool result = false;
            try
            {
                // Ends any cell edit first, so a value still being typed is committed to Charges
                // before the service is read and validated.
                this.grdServiceCharges.PerformAction(UltraGridAction.ExitEditMode);
                ReadProperties();
                if (!_service.ValidationService())
                { 

                }
                return true;
            }
            catch (CancellException)
            {
                // False comes back only through the caught exceptions. Other exception types leave
                // this method.
                return result;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return result;
            }
        }
        private void grdServiceCharges_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            try
            {
                // Row 0 is always editable. Any later row is disabled while the first cell of the
                // row above is empty, which forces rows to be filled top to bottom. Example:
                // entering row 2 while row 1 is empty disables row 2.
                int idxRow = this.grdServiceCharges.ActiveRow.Index;
                if (idxRow == 0)
                {
                    this.grdServiceCharges.ActiveRow.Cells[0].Activation = Activation.AllowEdit;
                }
                else
                {
                    if (grdServiceCharges.Rows[this.grdServiceCharges.ActiveRow.Index - 1].Cells[0].Value == null)
                    {
                        this.grdServiceCharges.ActiveRow.Activation = Activation.Disabled;
                    }
                    else
                    {
                        this.grdServiceCharges.ActiveRow.Activation = Activation.AllowEdit;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        #endregion

        private void grdServiceCharges_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // A Charge is accepted only once its row has a Value. An update without one is
                // cancelled.
                if (this.grdServiceCharges.ActiveCell.Column.Key == "Charge")
                {
                    if (grdServiceCharges.Rows[this.grdServiceCharges.ActiveRow.Index].Cells["Value"].Value == null)
                    {
                        e.Cell.CancelUpdate();
                        return;
                    }
                    // Turns the next row white as a cue that it is now open for entry.
                    grdServiceCharges.Rows[this.grdServiceCharges.ActiveRow.Index + 1].CellAppearance.BackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        private void grdServiceCharges_AfterExitEditMode(object sender, EventArgs e)
        {
        }
        private void optServiceCharge_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Updates the Value column as the option changes. Weight uses a number mask, and
                // total uses a currency format with its own caption.
                if (Convert.ToInt16(this.optServiceCharge.Value) == 1)
                {
                    this.grdServiceCharges.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = ResAppText.Text("GRIDCAPTION_SHIP_SERVICE_W");
                    this.grdServiceCharges.DisplayLayout.Bands[0].Columns["Value"].Format = FormHelper.GetWindowSetting_GridNumberMask();
                }
                else
                {
                    this.grdServiceCharges.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = ResAppText.Text("GRIDCAPTION_SHIP_SERVICE_T");
                    this.grdServiceCharges.DisplayLayout.Bands[0].Columns["Value"].Format = FormHelper.GetCurrencyFormat(0);
                }
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }
        #endregion
    }
}
