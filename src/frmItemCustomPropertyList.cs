/*
 * Lists item custom properties in a grid and opens one shared card form to add, copy and edit
 * them. InitForm gives the base list its query, sort, filter and record limit. LayOutGrid shows
 * only Name, Type and Inactive. Each row action calls InitCardForm first, then opens the card in
 * the matching mode; DelRow uses the card's business object without showing the card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.DB;

using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
  public partial class frmItemCustomPropertyList : frmBaseList
  {

    #region Variables
    /// <summary>
    /// The CASE turns the stored numeric Type into a readable label for the grid, so 2 shows as
    /// Price. A value outside 0 to 5 matches no branch and yields NULL.
    /// </summary>
    const String SQL_QUERY = " ID, Name, Case A.Type \r\n" +
                                                "                                                When 0 Then 'Text'\r\n" +
                                                "                                                When 1 Then 'Date'\r\n" +
                                                "                                                When 2 Then 'Price'\r\n" +
                                                "                                                When 3 Then 'Number' \r\n" +
                                                "                                                When 4 Then 'Boolean' \r\n" +
                                                "                                                When 5 Then 'List' End As 'Type', Inactive from ItemCustomProperty A";

    private  frmItemCustomPropertyCard _frmItemCustomPropertyCard = null;
    #endregion Variables

    #region Constructors
    public frmItemCustomPropertyList()
    {
      InitializeComponent();

      this.Text = AppResource.FRM_ITEMPROPERTIES;
      this.FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
      this.Shown +=new EventHandler(FrmItemPropertyList_Shown);
    }
    #endregion Constructors

    #region Properties
    protected override String GetManagerRightKey
    {
      get
      {
        return ManagerRights.Setup.Miscellaneous.ITEM_PROPERTIES;
      }
    }
    #endregion Properties

    #region Methods
    protected override void InitForm()
    {
      MELDADEX.RMSPOP.DB.rrQuery _query = new MELDADEX.RMSPOP.DB.rrQuery(SQL_QUERY);

      _listView.Query = _query;
      _listView.SortColumn = "Name";
      _listView.FilterColumn = "Inactive";
      // The row limit comes from the session's setting for the CustomButtons table, and WithLimit
      // is switched on with it.
      _listView.MaxRecords = GlobalRMS.DbRms.Session.TableMaxRecords("CustomButtons");
      _listView.WithLimit = true;

      // Any ListValue column is left out of searches.
      foreach (rrTableColumn column in _listView.Table.Columns.Values)
      {
        if (column.Name.Equals("ListValue"))
        {
          column.IsExcludeSearch = true;
        }
      }
    }

    protected override Boolean AddRow()
    {
      InitCardForm();

      Boolean result = false;

      // Add with ID 0 makes the card start a blank record. The result stays false if the card
      // fails to open or the dialog ends without OK.
      if (_frmItemCustomPropertyCard.OpenRecord(CardFormAction.Add, 0))
      {
        if (_frmItemCustomPropertyCard.ShowDialog() == DialogResult.OK)
        {
          result = true;
        }
      }

      return result;
    }

    protected override Boolean CopyRow(DataRow dr)
    {
      InitCardForm();

      if (_frmItemCustomPropertyCard == null)
        _frmItemCustomPropertyCard = new frmItemCustomPropertyCard();

      Int32 id = (Int32)dr[_listView.Table.Key];

      // The card opens in Add mode with the source ID and treats it as a copy: it loads the record
      // and zeroes its ID.
      if (_frmItemCustomPropertyCard.OpenRecord(_lookupMode ? CardFormAction.Add : CardFormAction.Add, id))
      {
        if (_frmItemCustomPropertyCard.ShowDialog() == DialogResult.OK)
        {
        }
      }
      // The list reloads after the dialog whatever its result, and the method reports true.
      Open();

      return true;
    }

    protected override Boolean EditRow(DataRow dr)
    {
      Int32 id = (Int32)dr[_listView.Table.Key];

      InitCardForm();

      Boolean result = false;

      // In lookup mode the card opens in View mode; otherwise it opens for Edit.
      if (_frmItemCustomPropertyCard.OpenRecord(_lookupMode ? CardFormAction.View : CardFormAction.Edit, id))
      {
        if (_frmItemCustomPropertyCard.ShowDialog() == DialogResult.OK)
        {
          result = true;
        }
      }

      return result;
    }

    protected override Boolean DelRow(DataRow dr)
    {
      Int32 id = (Int32)dr[_listView.Table.Key];

      InitCardForm();

      Boolean result = false;

      // The record is loaded before deletion; if loading fails, nothing is deleted and false is
      // returned.
      if (_frmItemCustomPropertyCard.Current.Load(id))
      {
        result = _frmItemCustomPropertyCard.Current.Delete(id);
      }

      return result;
    }

    protected override void LayOutGrid(InitializeLayoutEventArgs e)
    {
      // With ExternalSortSingle, a header click sorts one column, but the grid leaves reordering
      // the rows to the list.
      e.Layout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
      e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

      foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
      {
        switch (column.Key)
        {
          case "Name":
            column.Header.Caption = AppResource.LBL_PROPERTYNAME;
            // Setting MaxWidth and MinWidth equal to Width pins each visible column to a fixed
            // width.
            column.Width = 300;
            column.MaxWidth = column.Width;
            column.MinWidth = column.Width;
            break;
          case "Type":
            column.Header.Caption = AppResource.COL_CAPTION_TYPE;
            column.Width = 250;
            column.MaxWidth = column.Width;
            column.MinWidth = column.Width;
            break;
          case "Inactive":
            column.Header.Caption = AppResource.LBL_INACTIVE;
            column.Width = 250;
            column.MaxWidth = column.Width;
            column.MinWidth = column.Width;
            break;
          default:
            // Every other column, such as ID, is hidden and kept out of the column chooser.
            column.Hidden = true;
            column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            break;
        }
      }

      GridAutoResize(e.Layout);
    }
    #endregion Methods

    #region Event Methods
    private void InitCardForm()
    {
      // One card instance is created on first use and reused by every row action.
      if (_frmItemCustomPropertyCard == null)
      {
        _frmItemCustomPropertyCard = new frmItemCustomPropertyCard();
        _frmItemCustomPropertyCard.RecordOwner = this;
      }

      // The navigator is set on every call, not only at creation.
      _frmItemCustomPropertyCard.Navigator = this;
    }

    private void FrmItemPropertyList_Shown(object sender, EventArgs e)
    {
      // View-only rights, whether global or for this screen's right key, disable adding, deleting
      // and copying and relabel the edit tool.
      if (AccessManager.HasViewOnlyAccess || AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey))
      {
        _toolBar.Tools["RecAdd"].SharedProps.Enabled = false;
        _toolBar.Tools["RecDel"].SharedProps.Enabled = false;
        _toolBar.Tools["RecCopy"].SharedProps.Enabled = false;
        _toolBar.Tools["RecEdit"].SharedProps.Caption = "Properties";
      }
    }
    #endregion Event Methods
  }
}
