/*
 * Lists payment processor profiles from PSEFTPROFILE in a grid and uses one card dialog to add,
 * edit, copy and delete them. InitForm gives the inherited list view its query and sort column,
 * and LayOutGrid shows only the profile id and processor type columns. LayoutForm adds a ribbon
 * group with TOKENS and RECEIPTS buttons; ToolbarClicked turns their clicks into events that carry
 * the active row's ID. The card dialog is created on first use by InitCardForm, reused by every
 * row action, and disposed in FormUnloaded. The processor type of the activated row decides
 * whether TOKENS is enabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
  public class frmPaymentProfileList : frmBaseList
  {
    System.Action _showRecord;

    #region SQL

    /// <summary>
    /// ISNULL turns null text columns into '' and null numeric columns into 0, so grid cells and
    /// the Convert calls below always get a value. The aliases are the column keys that LayOutGrid,
    /// ToolbarClicked and RowToObject look up.
    /// </summary>
    const string SQL_QUERY = " ID , ISNULL(PROFILEID,'') As PROFILEID , PROCESSORTYPE,  ISNULL(SERVERADDRESS,'') As SERVERADDRESS , ISNULL(SERVERPORTNUM,0) As SERVERPORTNUM" +
                             ",ISNULL(MERCHANTID,'') As MERCHANTID,ISNULL(APISERIALNUMBER,'') As APISERIALNUMBER,  ISNULL(APISERIALPASSWORD,'') As APISERIALPASSWORD" +
                             ",ISNULL(GLOBALMERCHANTID,'') As GLOBALMERCHANTID, ISNULL(GLOBALAPISERIALNUMBER,'') As GLOBALAPISERIALNUMBER" +
                             ",  ISNULL(GLOBALAPISERIALPASSWORD,'') As GLOBALAPISERIALPASSWORD, ISNULL(DESTINATIONZIPCODE,'') As DESTINATIONZIPCODE" +
                             ",  ISNULL(GLOBALTOKEN,0) As GLOBALTOKEN , ISNULL(USERID,'') As USERID, ISNULL(PASSWORD,'') As PASSWORD" +
                             ",  ISNULL(TRANSACTIONMODE,0) As TRANSACTIONMODE, ISNULL(EMV,0) As EMV, ISNULL(CurrencyCode,'') As CurrencyCode" +
                             ",  ISNULL(POSTURL,'') As POSTURL, ISNULL(LINEDISPLAY,0) As LINEDISPLAY, ISNULL(PROTOCOL,0) As PROTOCOL FROM PSEFTPROFILE A";

    #endregion SQL

    #region frmPaymentProfile

    /// <summary>
    /// Raised by ToolbarClicked with the ID of the active grid row, or 0 when no row is active.
    /// </summary>
    public event Action<int> onOpenAccountInfo;
    public event Action<int> onOpenReceiptHistory;

    #endregion frmPaymentProfile

    #region Member

    private System.ComponentModel.IContainer components = null;

    private int intPaymentProfileID = 0;

    #endregion Member

    #region Protected

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion Protected

    private void InitializeComponent()
    {
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			this.pnlGrid.SuspendLayout();
			this.pnlSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGrid
			// 
			this.pnlGrid.Size = new System.Drawing.Size(720, 205);
			// 
			// pnlCommand
			// 
			this.pnlCommand.Location = new System.Drawing.Point(8, 398);
			this.pnlCommand.Size = new System.Drawing.Size(720, 32);
			// 
			// pnlEditCard
			// 
			this.pnlEditCard.Location = new System.Drawing.Point(8, 386);
			this.pnlEditCard.Size = new System.Drawing.Size(720, 12);
			// 
			// pnlSearch
			// 
			this.pnlSearch.Size = new System.Drawing.Size(720, 30);
			// 
			// ultraGrid
			// 
			appearance32.BackColor = System.Drawing.SystemColors.Window;
			appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid.DisplayLayout.Appearance = appearance32;
			this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance8.BackColor = System.Drawing.SystemColors.Highlight;
			appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance8;
			this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.CopyWithHeaders;
			this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance6;
			appearance1.BorderColor = System.Drawing.Color.Silver;
			appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance1;
			this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
			this.ultraGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.ultraGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.ultraGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance27.BackColor = System.Drawing.SystemColors.Control;
			appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance27.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance27;
			appearance31.TextHAlignAsString = "Left";
			this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance31;
			this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
			appearance28.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance28;
			this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
			this.ultraGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGrid.DisplayLayout.UseFixedHeaders = true;
			this.ultraGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGrid.Size = new System.Drawing.Size(720, 205);
			this.ultraGrid.AfterRowActivate += new System.EventHandler(this.ultraGrid_AfterRowActivate);
			this.ultraGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_ClickCellButton);
			// 
			// ultraSB
			// 
			this.ultraSB.Location = new System.Drawing.Point(0, 430);
			this.ultraSB.Size = new System.Drawing.Size(736, 20);
			// 
			// frmPaymentProfileList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(736, 450);
			this.Name = "frmPaymentProfileList";
			this.Text = "Payment Profile";
			this.pnlGrid.ResumeLayout(false);
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSB)).EndInit();
			this.ResumeLayout(false);

    }

    #region Constructors

    public frmPaymentProfileList()
    {
      InitializeComponent();
      // Replaces the designer title "Payment Profile" with the resource text.
      this.Text = AppResource.FRM_PAYMENT_PROFILE_LIST;
    }

    public frmPaymentProfileList(Action showAccountRecord)
    : this()
    {
      _showRecord = showAccountRecord;
    }

    #endregion Constructors

    #region Overrides

    protected override void LayoutForm(bool lookup)
    {
      // The base layout runs first because it creates the toolbar and the HOME tab used below.
      base.LayoutForm(lookup);

       _toolBar.Tools["FltAdd"].SharedProps.Visible = true;

       _toolBar.Tools["FltDel"].SharedProps.Visible = true;

       RibbonGroup _group_FUNC = new RibbonGroup("FUNC");
       // Index 1 places the new group second in the HOME tab.
       _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(1, _group_FUNC);

       ButtonTool cmdAccountInfo = new ButtonTool("TOKENS");
       cmdAccountInfo.SharedProps.Caption = AppResource.LBL_TOKENS;

       cmdAccountInfo.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.token_list_3_48a;
       cmdAccountInfo.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.token_list_3_24a;

       ButtonTool cmdHistory = new ButtonTool("RECEIPTS");
       cmdHistory.SharedProps.Caption = AppResource.LBL_RECEIPTS;

       cmdHistory.SharedProps.AppearancesLarge.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Receipt_enquiry_1_48;
       cmdHistory.SharedProps.AppearancesSmall.Appearance.Image = global::MELDADEX.RMSPOP.Forms.Properties.Resources.Receipt_enquiry_1_24;

       // The group refers to its tools by key, so the tools must be in the toolbar's collection
       // before AddToolRange names them.
       _toolBar.Tools.AddRange(new ToolBase[] {cmdAccountInfo, cmdHistory});

       _group_FUNC.Tools.AddToolRange(new String[] {"TOKENS", "RECEIPTS"});
       _group_FUNC.PreferredToolSize = RibbonToolSize.Large;

       _group_FUNC.Caption = "";
    }

    /// <summary>
    /// The row ID is read before the switch, so both custom buttons receive 0 when no row is
    /// active. Any other tool key goes to the base handler.
    /// </summary>
    protected override void ToolbarClicked(ToolClickEventArgs e)
    {
      //Get Id Of Current Row
      int mobRowId = 0;
      if (ultraGrid.ActiveRow != null)
        mobRowId = Convert.ToInt32(ultraGrid.ActiveRow.Cells["ID"].Value);
      switch (e.Tool.Key)
      {
      case "TOKENS":
        onOpenAccountInfo(mobRowId);

        break;
      case "RECEIPTS":
        onOpenReceiptHistory(mobRowId);

        break;
      default:
        base.ToolbarClicked(e);

        break;
      }
    }

    protected override void InitForm()
    {
      // setup query
      rrQuery query = new rrQuery(SQL_QUERY);
      _listView.Query = query;

      // The list is sorted by profile id. The index name and row limit are handed to the base list
      // view, which uses them.
      _listView.SortColumn = "PROFILEID";
      _listView.DatabaseIndex = "IX_ID";
      _listView.WithLimit = true;
    }

    public void ShowTokenList()
    {
    }

    /// <summary>
    /// TOKENS and RECEIPTS start enabled only when the grid has at least one row.
    /// </summary>
    protected override void LayOutGrid(InitializeLayoutEventArgs e)
    {
      _toolBar.Tools["TOKENS"].SharedProps.Enabled = ultraGrid.Rows.Count > 0;
      _toolBar.Tools["RECEIPTS"].SharedProps.Enabled = ultraGrid.Rows.Count > 0;
      e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortMulti;
      e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
      e.Layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

      foreach (UltraGridColumn ugc in e.Layout.Bands[0].Columns)
      {
        switch (ugc.Key)
        {
        case "PROFILEID":
          ugc.Header.Caption = AppResource.PAYMENTPROFILE;

          break;
        case "PROCESSORTYPE":
          ugc.Header.Caption = AppResource.LBL_PROCESSOR_TYPE;
          // Stored processor type values are shown through the value list from EftProcessorCommon.
          ugc.ValueList = EftProcessorCommon.GetProcessorTypeValueList();

          break;
        default:
          // Every other column, including the server, merchant and credential fields, is still
          // loaded but hidden. It is also left out of the column chooser, so users cannot show it.
          ugc.Width = 450;
          ugc.MinWidth = ugc.Width;
          ugc.MaxWidth = ugc.Width;
          ugc.Hidden = true;
          ugc.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

          break;
        }
      }
      GridAutoResize(e.Layout);
    }

    /// <summary>
    /// Creates the dialog only once and makes this list its record owner and navigator. Add, edit,
    /// copy and delete all share this one instance.
    /// </summary>
    private void InitCardForm()
    {
      if (_frmPaymentProfile == null)
      {
        _frmPaymentProfile = new frmPaymentProfile();
        _frmPaymentProfile.RecordOwner = this;
        _frmPaymentProfile.Navigator = this;
      }
    }

    frmPaymentProfile _frmPaymentProfile = null;

    protected override void FormUnloaded()
    {
      base.FormUnloaded();

      // Setting the field to null after disposal lets InitCardForm build a new dialog if the form
      // is loaded again.
      if (_frmPaymentProfile != null)
      {
        _frmPaymentProfile.Dispose();
        _frmPaymentProfile = null;
      }
    }

    protected override bool AddRow()
    {
      bool bDataChanged = false;

      InitCardForm();

      /// show Payment Profile Document...
      if (_frmPaymentProfile == null) _frmPaymentProfile = new frmPaymentProfile();
      // The dialog is shown only when OpenRecord succeeds. The add counts as a change only when
      // the dialog closes with OK.
      if (_frmPaymentProfile.OpenRecord(CardFormAction.Add, 0))
      if (_frmPaymentProfile.ShowDialog() == DialogResult.OK)
      {
        bDataChanged = true;
      }

      // Reopens the list whatever the dialog result, so a new row appears in the grid.
      Open();

      return bDataChanged;
    }

    protected override bool EditRow(DataRow dr)
    {
      bool bDataChanged = false;

      // The row ID is read from the column that _listView.Table.Key names.
      int id = (int)dr[_listView.Table.Key];

      InitCardForm();

      /// show Payment Profile Document...
      if (_frmPaymentProfile == null) _frmPaymentProfile = new frmPaymentProfile();
      if (_frmPaymentProfile.OpenRecord(CardFormAction.Edit, id))
      if (_frmPaymentProfile.ShowDialog() == DialogResult.OK)
      {
        bDataChanged = true;
      }

      return bDataChanged;
    }

    protected override bool CopyRow(DataRow dr)
    {
      InitCardForm();

      /// show Payment Profile Document...
      if (_frmPaymentProfile == null) _frmPaymentProfile = new frmPaymentProfile();
      int id = (int)dr[_listView.Table.Key];
      // Copy opens the source record by its ID. The method returns true whether or not the dialog
      // is confirmed.
      if (_frmPaymentProfile.OpenRecord(CardFormAction.Copy, id))
      if (_frmPaymentProfile.ShowDialog() == DialogResult.OK)
      {
      }

      Open();

      return true;
    }

    protected override bool DelRow(DataRow dr)
    {
      bool bDataChanged = false;

      int id = (int)dr[_listView.Table.Key];
      InitCardForm();
      /// show Payment Profile Document...
      if (_frmPaymentProfile == null) _frmPaymentProfile = new frmPaymentProfile();
      // Deletes through the dialog's CBO without showing the dialog. Delete runs only when the
      // record loads, and its result is what the method returns.
      if (_frmPaymentProfile.CBO.Load(id))
      {
        bDataChanged = _frmPaymentProfile.CBO.Delete(id);
      }

      Open();

      // Runs after Open so the buttons match the refreshed row count; both are disabled once the
      // last profile is deleted.
      _toolBar.Tools["RECEIPTS"].SharedProps.Enabled = ultraGrid.Rows.Count > 0;
      _toolBar.Tools["TOKENS"].SharedProps.Enabled = ultraGrid.Rows.Count > 0;
      return bDataChanged;
    }

    protected override void RowToObject(ILookupable lookup, System.Data.DataRowView drv)
    {
      // Maps the row into the lookup: profile id becomes Code, and the raw processor type value
      // becomes Name.
      lookup.ID = Convert.ToInt32(drv["ID"]);
      lookup.Code = drv["ProfileID"].ToString();
      lookup.Name = drv["ProcessorType"].ToString();
    }

    #endregion Overrides

    #region Event Handlers

    private void ultraGrid_ClickCellButton(object sender, CellEventArgs e)
    {
    }

    /// <summary>
    /// RECEIPTS depends only on whether the grid has rows. TOKENS depends on the active row's
    /// processor type.
    /// </summary>
    private void ultraGrid_AfterRowActivate(object sender, System.EventArgs e)
    {
      _toolBar.Tools["RECEIPTS"].SharedProps.Enabled = ultraGrid.Rows.Count > 0;
      UltraGridRow obj = ultraGrid.ActiveRow;
      if (obj.Cells == null) return;
      // The cell value goes through Int16 before the enum cast. A row whose type is Shift4 enables
      // TOKENS, while any type outside the six listed disables it.
      EftProcessorType processorType = (EftProcessorType)Convert.ToInt16(obj.Cells["PROCESSORTYPE"].Value);
      switch (processorType)
      {
      case EftProcessorType.Vantiv:
      case EftProcessorType.Heartland:
      case EftProcessorType.SmartMerchants:
      case EftProcessorType.VeriFone:
      case EftProcessorType.Shift4:
      case EftProcessorType.Elavon:
        _toolBar.Tools["TOKENS"].SharedProps.Enabled = true;

        break;
      default:
        _toolBar.Tools["TOKENS"].SharedProps.Enabled = false;

        break;
      }
    }

    #endregion Event Handlers
  }
}
