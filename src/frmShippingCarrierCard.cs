/*
 * A WinForms card for viewing, adding and editing one shipping carrier record held in BO.current,
 * with a General tab for name and URLs and a Services tab listing its services in a grid. The base
 * card calls InitRecord to load or start a record. InitRecord then calls FillServices to bind the
 * services list and SetShippingCarrier to copy carrier fields into the editors. SaveRecord
 * reverses this through ReadProperties before validating and saving through BO. The Add,
 * Properties and Delete buttons change BO.current.ServicesList in memory through a modal
 * frmShippingServicesCard and rebind the grid after each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Common.ValueObjects;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.APP.Resources;
using ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle;

namespace MELDADEX.RMSPOP.Forms
{
	public class frmShippingCarrierCard : frmBaseCard
	{
		#region private variables
		/// <summary>
		/// The modal service editor, created fresh for each Add or Properties action.
		/// </summary>
		private frmShippingServicesCard _frmShippingServicesCard = null;
		private IBindingList _serivceList;
		#endregion		
		/// <summary>
		/// Owns the carrier being edited; every field read and write in this form goes through
		/// BO.current.
		/// </summary>
		public ShippingCarrier BO = null;

		private UltraTabControl tabShippingCarrier;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShippingCarName;
		private Infragistics.Win.Misc.UltraLabel lblShippingCarName;
		private UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraGroupBox grbShippingCar;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShippingCar_TrackingURL;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShippingCar_ShippingURL;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShippingCar_MainURL;
		private Infragistics.Win.Misc.UltraLabel lblShippingCar_TrackingURL;
		private Infragistics.Win.Misc.UltraLabel lblShippingCar_ShippingURL;
		private Infragistics.Win.Misc.UltraLabel lblShippingCar_MainURL;
		private Infragistics.Win.Misc.UltraLabel lblShippingCarService;
		private UltraGrid grdShippingCarServices;
		private Infragistics.Win.Misc.UltraButton btnProperties;
		private Infragistics.Win.Misc.UltraButton btnDelete;
		private Infragistics.Win.Misc.UltraButton btnAdd;
		private Panel panel1;
		private Panel panel2;
		#region Public Members
		public ShippingCarrier CBO
		{
			get
			{
				return BO;
			}
		}
		#endregion

		protected override string GetManagerRightKey 
		{
			get { return ManagerRights.Setup.InventoryAndPurchasing.MERCH_SHIP_CARRIERS; }
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private borShippingCarrier _borShippingCarrier = new borShippingCarrier();

		#region public members
		public int Count;
		public frmShippingCarrierCard()
		{			
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Builds the FormName from the assembly name and the designer-assigned form name, so
			// it must follow InitializeComponent.
			this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
			BO = new ShippingCarrier();
			grdShippingCarServices.InitializeLayout+=new InitializeLayoutEventHandler(grdShippingCarServices_InitializeLayout);
			Count =0;

			// Replaces the designer's fixed English texts with localized resource strings.
			this.AssignLabel();
			
		}

		protected override void Navigate(int action)
		{
			this.Navigator.Navigate(action, this);
		}

		public override int RecordID
		{
			get
			{
				return BO.current.ID;
			}
		}

		#endregion

		/// <summary>
		/// Shows only the ServiceName column and hides ID and any other column. Min and max width
		/// both equal 290, so users cannot resize it, and the width is also kept in Tag.
		/// </summary>
		private void grdShippingCarServices_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
            e.Layout.ViewStyle = ViewStyle.SingleBand;

            foreach (UltraGridColumn col in grdShippingCarServices.DisplayLayout.Bands[0].Columns)
			{
				switch (col.Key)
				{
					case "ID":
						col.Hidden = true;
						break;
					case "ServiceName":
						col.Width = 290;
						col.MinWidth = col.Width;
						col.MaxWidth = col.Width;
						col.Tag = col.Width;
						col.Header.Caption = AppResource.TENDER_COLUMN_SERVICENAME;
						break;
					default:
						col.Hidden = true;
						break;
					
				}
			}
		}
		#region Windows Form Designer generated code

		#region Dispose Method
		/// <summary>
		/// Cleans up all resources the form is using  
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShippingCarrierCard));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grbShippingCar = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtShippingCar_TrackingURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtShippingCar_ShippingURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtShippingCar_MainURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblShippingCar_TrackingURL = new Infragistics.Win.Misc.UltraLabel();
            this.lblShippingCar_ShippingURL = new Infragistics.Win.Misc.UltraLabel();
            this.lblShippingCar_MainURL = new Infragistics.Win.Misc.UltraLabel();
            this.txtShippingCarName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblShippingCarName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnProperties = new Infragistics.Win.Misc.UltraButton();
            this.btnDelete = new Infragistics.Win.Misc.UltraButton();
            this.btnAdd = new Infragistics.Win.Misc.UltraButton();
            this.grdShippingCarServices = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblShippingCarService = new Infragistics.Win.Misc.UltraLabel();
            this.tabShippingCarrier = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grbShippingCar)).BeginInit();
            this.grbShippingCar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar_TrackingURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar_ShippingURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar_MainURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCarName)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdShippingCarServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabShippingCarrier)).BeginInit();
            this.tabShippingCarrier.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(365, 305);
            // 
            // grbShippingCar
            // 
            this.grbShippingCar.Controls.Add(this.txtShippingCar_TrackingURL);
            this.grbShippingCar.Controls.Add(this.txtShippingCar_ShippingURL);
            this.grbShippingCar.Controls.Add(this.txtShippingCar_MainURL);
            this.grbShippingCar.Controls.Add(this.lblShippingCar_TrackingURL);
            this.grbShippingCar.Controls.Add(this.lblShippingCar_ShippingURL);
            this.grbShippingCar.Controls.Add(this.lblShippingCar_MainURL);
            this.grbShippingCar.Location = new System.Drawing.Point(12, 45);
            this.grbShippingCar.Name = "grbShippingCar";
            this.grbShippingCar.Size = new System.Drawing.Size(342, 194);
            this.grbShippingCar.TabIndex = 1;
            // 
            // txtShippingCar_TrackingURL
            // 
            this.txtShippingCar_TrackingURL.Location = new System.Drawing.Point(16, 150);
            this.txtShippingCar_TrackingURL.MaxLength = 100;
            this.txtShippingCar_TrackingURL.Name = "txtShippingCar_TrackingURL";
            this.txtShippingCar_TrackingURL.Size = new System.Drawing.Size(288, 21);
            this.txtShippingCar_TrackingURL.TabIndex = 7;
            // 
            // txtShippingCar_ShippingURL
            // 
            this.txtShippingCar_ShippingURL.Location = new System.Drawing.Point(16, 87);
            this.txtShippingCar_ShippingURL.MaxLength = 100;
            this.txtShippingCar_ShippingURL.Name = "txtShippingCar_ShippingURL";
            this.txtShippingCar_ShippingURL.Size = new System.Drawing.Size(288, 21);
            this.txtShippingCar_ShippingURL.TabIndex = 5;
            // 
            // txtShippingCar_MainURL
            // 
            this.txtShippingCar_MainURL.Location = new System.Drawing.Point(16, 34);
            this.txtShippingCar_MainURL.MaxLength = 100;
            this.txtShippingCar_MainURL.Name = "txtShippingCar_MainURL";
            this.txtShippingCar_MainURL.Size = new System.Drawing.Size(288, 21);
            this.txtShippingCar_MainURL.TabIndex = 3;
            // 
            // lblShippingCar_TrackingURL
            // 
            this.lblShippingCar_TrackingURL.Location = new System.Drawing.Point(16, 130);
            this.lblShippingCar_TrackingURL.Name = "lblShippingCar_TrackingURL";
            this.lblShippingCar_TrackingURL.Size = new System.Drawing.Size(288, 23);
            this.lblShippingCar_TrackingURL.TabIndex = 6;
            this.lblShippingCar_TrackingURL.Text = "Tracking URL";
            // 
            // lblShippingCar_ShippingURL
            // 
            this.lblShippingCar_ShippingURL.Location = new System.Drawing.Point(16, 68);
            this.lblShippingCar_ShippingURL.Name = "lblShippingCar_ShippingURL";
            this.lblShippingCar_ShippingURL.Size = new System.Drawing.Size(288, 22);
            this.lblShippingCar_ShippingURL.TabIndex = 4;
            this.lblShippingCar_ShippingURL.Text = "Shipping URL";
            // 
            // lblShippingCar_MainURL
            // 
            this.lblShippingCar_MainURL.Location = new System.Drawing.Point(16, 14);
            this.lblShippingCar_MainURL.Name = "lblShippingCar_MainURL";
            this.lblShippingCar_MainURL.Size = new System.Drawing.Size(288, 23);
            this.lblShippingCar_MainURL.TabIndex = 2;
            this.lblShippingCar_MainURL.Text = "Main URL";
            // 
            // txtShippingCarName
            // 
            this.txtShippingCarName.Location = new System.Drawing.Point(69, 14);
            this.txtShippingCarName.MaxLength = 255;
            this.txtShippingCarName.Name = "txtShippingCarName";
            this.txtShippingCarName.Size = new System.Drawing.Size(247, 21);
            this.txtShippingCarName.TabIndex = 1;
            // 
            // lblShippingCarName
            // 
            this.lblShippingCarName.Location = new System.Drawing.Point(20, 12);
            this.lblShippingCarName.Name = "lblShippingCarName";
            this.lblShippingCarName.Size = new System.Drawing.Size(43, 23);
            this.lblShippingCarName.TabIndex = 0;
            this.lblShippingCarName.Text = "Name";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(365, 305);
            // 
            // btnProperties
            // 
            this.btnProperties.Location = new System.Drawing.Point(284, 268);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(66, 23);
            this.btnProperties.TabIndex = 3;
            this.btnProperties.Text = "Properties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(221, 268);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(61, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(156, 268);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(64, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grdShippingCarServices
            // 
            this.grdShippingCarServices.Location = new System.Drawing.Point(12, 34);
            this.grdShippingCarServices.Name = "grdShippingCarServices";
            this.grdShippingCarServices.Size = new System.Drawing.Size(328, 228);
            this.grdShippingCarServices.TabIndex = 0;
            this.grdShippingCarServices.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grdShippingCarServices_DoubleClickRow);
            // 
            // lblShippingCarService
            // 
            this.lblShippingCarService.Location = new System.Drawing.Point(12, 10);
            this.lblShippingCarService.Name = "lblShippingCarService";
            this.lblShippingCarService.Size = new System.Drawing.Size(324, 18);
            this.lblShippingCarService.TabIndex = 0;
            // 
            // tabShippingCarrier
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            this.tabShippingCarrier.Appearance = appearance3;
            this.tabShippingCarrier.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabShippingCarrier.Controls.Add(this.ultraTabPageControl1);
            this.tabShippingCarrier.Controls.Add(this.ultraTabPageControl2);
            this.tabShippingCarrier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabShippingCarrier.Location = new System.Drawing.Point(8, 151);
            this.tabShippingCarrier.Name = "tabShippingCarrier";
            this.tabShippingCarrier.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabShippingCarrier.Size = new System.Drawing.Size(369, 331);
            this.tabShippingCarrier.TabIndex = 9;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "&General";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "&Services";
            this.tabShippingCarrier.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(365, 305);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbShippingCar);
            this.panel1.Controls.Add(this.txtShippingCarName);
            this.panel1.Controls.Add(this.lblShippingCarName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(365, 305);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblShippingCarService);
            this.panel2.Controls.Add(this.btnProperties);
            this.panel2.Controls.Add(this.grdShippingCarServices);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(365, 305);
            this.panel2.TabIndex = 4;
            // 
            // frmShippingCarrierCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 490);
            this.Controls.Add(this.tabShippingCarrier);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmShippingCarrierCard";
            this.Text = "ShippingCarrier Card";
            this.Controls.SetChildIndex(this.tabShippingCarrier, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grbShippingCar)).EndInit();
            this.grbShippingCar.ResumeLayout(false);
            this.grbShippingCar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar_TrackingURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar_ShippingURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCar_MainURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingCarName)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdShippingCarServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabShippingCarrier)).EndInit();
            this.tabShippingCarrier.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		private void AssignLabel()
		{
			this.lblShippingCarName.Text = AppResource.LBL_NAME;
			this.lblShippingCar_MainURL.Text = AppResource.LBL_SHIPPINGCAR_MAINURL;
			this.lblShippingCar_ShippingURL.Text = AppResource.LBL_SHIPPINGCAR_SHIPPINGURL;
			this.lblShippingCar_TrackingURL.Text = AppResource.LBL_SHIPPINGCAR_TRACKINGURL;
			this.tabShippingCarrier.Tabs[0].Text = AppResource.LBL_TENDER_TAB_0;
			this.lblShippingCarService.Text = AppResource.LBL_SHIPPINGCAR_SERVICE + ":";
			this.btnAdd.Text = AppResource.CMD_ADD ;
			this.btnDelete.Text = AppResource.ATN_Delete;
			this.btnProperties.Text = AppResource.CMD_PROPERTY;
			this.tabShippingCarrier.Tabs[1].Text = AppResource.LBL_SHIPPINGCAR_SERVICE;
			
		}

		protected override bool InitForm(bool readOnly)
		{			
			base.InitForm(readOnly);
			// A read-only card is kept off the taskbar, and an editable one is shown there.
			this.ShowInTaskbar = !readOnly;
			// The refresh tool is hidden for this card whatever the read-only mode.
			_toolBar.Tools["REFRESH"].SharedProps.Visible = false;
			return true;
		}

		private void BlankControl()
		{
			txtShippingCarName.Text = string.Empty;
			txtShippingCar_MainURL.Text = string.Empty;
			txtShippingCar_ShippingURL.Text = string.Empty;
			txtShippingCar_TrackingURL.Text = string.Empty;
		}
		/// <summary>
		/// There are three cases. Add with ID 0 starts a blank record. Add with a nonzero ID loads
		/// that carrier as a template, and SetShippingCarrier later turns it into a new one. Any
		/// other action loads the carrier for editing and puts its name in the caption. If the init
		/// or load fails, the method returns false before base.InitRecord runs.
		/// </summary>
		protected override bool InitRecord(CardFormAction action, int ID)
		{

			if (action == CardFormAction.Add) 	this.ActiveControl = this.txtShippingCarName;

			bool ret;
			if (action == CardFormAction.Add)
			{
				if (ID == 0)
				{
					ret = BO.InitRec();
					BlankControl();
					FillServices();
					
					this.Text = AppResource.SHIPPING_CARRIER_NEW  + " : " + AppResource.TXT_NEW;
				}
				else
				{
					ret = BO.Load(ID);
					FillServices();
					this.Text = AppResource.SHIPPING_CARRIER_NEW + " : " + AppResource.TXT_NEW;
				}
			}
			else
			{
				ret = BO.Load(ID);
				FillServices();
				this.Text = AppResource.SHIPPING_HEADER_CAPTION + " " + BO.current.Name;
			}

			if (!ret)
				return false;
			

			base.InitRecord(action, ID);
			this.ActiveControl = txtShippingCarName;
            // SetShippingCarrier runs last so the editors show values after any Add-mode resets to
            // BO.current.
            SetShippingCarrier(BO.current);
			return ret;
		}

		private void FillServices()
		{					
			// BindingList wraps ServicesList rather than copying it, so grid edits made through
			// this binding reach the carrier's list.
			this._serivceList = new BindingList<ShippingService>(BO.current.ServicesList);
			grdShippingCarServices.DataSource = _serivceList;  
		}

		/// <summary>
		/// In Add mode with a loaded ID, the record becomes a copy. The carrier ID and every
		/// service Serv_ID are zeroed and the name is cleared. For example, adding from carrier 7
		/// yields a record with ID 0 and the same services. In Add mode with ID 0, the name
		/// defaults to a resource caption.
		/// </summary>
		private void SetShippingCarrier(borShippingCarrier borShippingCarrier)
		{
			if (this.Action == CardFormAction.Add)
				if (BO.current.ID != 0)
				{
					BO.current.ID = 0;
					borShippingCarrier.Name ="";
					foreach(ShippingService service in borShippingCarrier.ServicesList)
						service.Serv_ID = 0;
				}
				else
				{
					borShippingCarrier.Name = AppResource.SHIPPING_FORM_CAPTION;					
				}
			

			txtShippingCarName.Text = borShippingCarrier.Name;
            txtShippingCar_MainURL.Text = borShippingCarrier.URL;
            txtShippingCar_ShippingURL.Text = borShippingCarrier.ShippingURL;
            txtShippingCar_TrackingURL.Text = borShippingCarrier.TrackingURL;
        }

		private void ReadProperties()
		{			
			BO.current.Name = txtShippingCarName.Text;
			BO.current.URL = txtShippingCar_MainURL.Text;
            BO.current.ShippingURL = txtShippingCar_ShippingURL.Text;
            BO.current.TrackingURL = txtShippingCar_TrackingURL.Text;
            // LastUpdated is stored as a short date string of the local time at save.
            BO.current.LastUpdated = DateTime.Now.ToShortDateString();
		}
		
		/// <summary>
		/// Returns true only after a successful Save. Failed validation reactivates the form, a
		/// CancellException is swallowed silently, and a ValidationException message is shown. All
		/// three cases return false, so the base form treats the save as not done.
		/// </summary>
		protected override bool SaveRecord(int action)
		{		
			bool result = false;

            try
            {
                ReadProperties();
                if (!BO.current.Validation()) { this.Activate(); }
                else
                {
                    BO.Save(BO.current);
                    return true;
                }
            }
            catch(CancellException){}
            catch(ValidationException ve){GlobalRMS.HandleError(ve.Message);}
                
            return result;
        }
        


        /// <summary>
        /// Calls FormUnloaded and disposes any service editor left from a previous Add before a new
        /// one is created.
        /// </summary>
        private void InitCardForm()
        {
			this.FormUnloaded();
            
            if (_frmShippingServicesCard != null)
            {
                _frmShippingServicesCard.Dispose();
                _frmShippingServicesCard = null;
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            this.InitCardForm();
			
            ShippingService borShippingService = new ShippingService();
            
           	// New services start with ChargeByWeight set.
           	borShippingService.ChargeByWeight = true;
			
            this._frmShippingServicesCard = new frmShippingServicesCard(borShippingService);
            if (this._frmShippingServicesCard.ShowDialog() == DialogResult.OK)
			{
				// The service is added only when the dialog returns OK; on cancel the new object
				// is dropped.
				BO.current.ServicesList.Add(borShippingService);
				// Setting DataSource to null and back forces the grid to rebuild its rows from the
				// changed list.
				grdShippingCarServices.DataSource = null;
				grdShippingCarServices.DataSource = BO.current.ServicesList;				
			}
		}

        private void btnProperties_Click(object sender, System.EventArgs e)
        {
                ShowShippingService();
        }

		/// <summary>
		/// Edits a copy of the active row's service so a cancelled dialog leaves the original
		/// untouched. On OK the original is removed and the copy appended, which moves the edited
		/// service to the end of the list. Returns silently when no row is active.
		/// </summary>
		private void ShowShippingService()
		{
			ShippingService borShippingService = null;

			if (grdShippingCarServices.ActiveRow != null)
				borShippingService = grdShippingCarServices.ActiveRow.ListObject as ShippingService;
			if (borShippingService == null)
				return;
            ShippingService borShipping = borShippingService.Copy();

			this._frmShippingServicesCard = new frmShippingServicesCard(borShipping);

			if (this._frmShippingServicesCard.ShowDialog() == DialogResult.OK)
			{
				BO.current.ServicesList.Remove(borShippingService);
				BO.current.ServicesList.Add
					(borShipping);
			}

			grdShippingCarServices.DataSource=null;
			grdShippingCarServices.DataSource=BO.current.ServicesList;

            
		}

		private void grdShippingCarServices_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			ShowShippingService();
		}

		/// <summary>
		/// Removes the active service from the list and records its Serv_ID as a new row in
		/// _ServiceTable. Nothing happens when no row is active.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			ShippingService borShippingService = null;

			if (grdShippingCarServices.ActiveRow != null)
				borShippingService = grdShippingCarServices.ActiveRow.ListObject as ShippingService;
			if (borShippingService == null)
				return;	
			
			BO.current.ServicesList.Remove(borShippingService);
			BO.current._ServiceTable.NewRow();
			BO.current._ServiceTable.Rows.Add(new object[]{borShippingService.Serv_ID});
		
			grdShippingCarServices.DataSource = null;
			grdShippingCarServices.DataSource=BO.current.ServicesList;


		}
		

	}
}
