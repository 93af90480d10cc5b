/*
 * Edits one item custom property: a name, one of six types, a pipe-separated list of values for
 * the List type, and an inactive flag. The base card drives the steps. InitRecord loads or creates
 * the record in _bo, and InitRecordControl shows it in the controls. On save, ReadProperties
 * copies the controls back before validation and _bo.Save. Add mode with a nonzero ID acts as a
 * copy: the source record is loaded, its ID is zeroed and its name is cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
  public partial class frmItemCustomPropertyCard : frmBaseCard
  {

    #region Constants    
    /// <summary>
    /// InitControls applies this to txtName, so typing stops at 255 characters.
    /// </summary>
    private const Int32 NameMaxLength = 255;
    #endregion Constants

    #region Variables
    /// <summary>
    /// Stays zero until a save succeeds; SaveRecord then stores the saved record's ID here for
    /// RecordID to report.
    /// </summary>
    private   Int32 _recordID = 0;
    private   ItemCustomProperty _bo = null;
    borItemCustomProperty _borItemCustomProperty = new borItemCustomProperty();
    #endregion Variables

    #region Constructors
    public frmItemCustomPropertyCard()
    {
      InitializeComponent();

      _bo = new ItemCustomProperty();
      InitControls();
      AssignLabel();
    }
    #endregion Constructors

    #region Properties
    public override int RecordID
    {
      get
      {
        var recID = _recordID;

        return recID;
      }
    }

    public ItemCustomProperty Current
    {
      get
      {
        return _bo;
      }
    }

    protected override String GetManagerRightKey
    {
      get
      {
        return ManagerRights.Setup.Miscellaneous.ITEM_PROPERTIES;
      }
    }
    #endregion Properties

    #region Methods    
    protected override Boolean InitForm(Boolean readOnly)
    {
      base.InitForm(readOnly);

      this.ShowInTaskbar = !readOnly;
      _toolBar.Tools["REFRESH"].SharedProps.Visible = false;

      // Resets the type to the first item, Text, on every initialisation.
      cmbType.SelectedIndex = 0;

      return true;
    }

    protected override Boolean InitRecord(CardFormAction action, Int32 ID)
    {
      _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
      _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = true;

      Boolean result;

      // Add with ID 0 starts a blank record. Add with a nonzero ID loads that record as a copy
      // source: for example, CopyRow passes ID 7, record 7 is loaded, and InitRecordControl then
      // zeroes its ID so saving creates a new row.
      if (action == CardFormAction.Add)
      {
        this.Text = AppResource.FRM_ITEM_PROPERTY + " : " + AppResource.TXT_NEW;

        if (ID == 0)
          result = _bo.InitRec();
        else
          result = _bo.Load(ID);
      }
      else
      {
        result = _bo.Load(ID);
        this.Text = AppResource.FRM_ITEM_PROPERTY + " : " + _bo.Current.Name;
      }

      // A failed InitRec or Load stops here, before the base card and the controls are touched.
      if (!result)
        return false;

      base.InitRecord(action, ID);

      InitRecordControl();

      return true;
    }

    protected override void InitRecordControl()
    {
      _borItemCustomProperty = _bo.Current;
      // The type can only be chosen for new records, including copies; it is fixed once a property
      // exists.
      cmbType.Enabled        = Action == CardFormAction.Add ? true : false;

      if (Action == CardFormAction.Add)
      {
        // Zeroing the ID makes a copied record save as a new one instead of overwriting its
        // source.
        if (_borItemCustomProperty.ID != 0)
        {
          _borItemCustomProperty.ID = 0;
        }
      }

      SetItemCustomPropertyDetails(_bo.Current);
    }

    protected override void ToolbarClicked(ToolClickEventArgs e)
    {
      switch (e.Tool.Key)
      {
        case "SAVE1":
        case "SAVE2":
        case "SAVE3":
          // Editing an existing property asks for confirmation first, and answering No skips the
          // base save; Add mode saves without asking.
          if (Action == CardFormAction.Edit)
          {
            if (MessageBox.Show(AppResource.CONFIRM_ITEMCUSTOMPROPERTY_SAVE, AppResource.STORE_OP_MANAGER, MessageBoxButtons.YesNo) == DialogResult.Yes)
              base.ToolbarClicked(e);
          }

          else
            base.ToolbarClicked(e);
          // Returning here keeps the save keys from reaching the base handler a second time below.
          return;
      }

      base.ToolbarClicked(e);
    }

    protected override Boolean SaveRecord(Int32 action)
    {
      var result = false;

      try
      {
        // Copies the controls into _bo.Current first. Convert.ToInt32 on the type throws
        // FormatException when text typed into the editable combo is not a number; the catch below
        // then focuses cmbType.
        ReadProperties();

        borItemCustomProperty bor = GetDetails();
        // Validation failures are reported through this handler, which shows the message and
        // focuses the failing field.
        bor.ValidationResult      = new CommonEvents.ValidatonResultHandler(borItemCustomProperty_ValidationResult);

        if (bor.Validate())
        {
          _bo.Save(_bo.Current);
          _recordID = _bo.Current.ID;
          // Success is the only path that returns true; each caught exception falls through to the
          // false result below.
          return true;
        }

      }

      catch (CancellException)  { /*Do Nothing*/ }

      catch (ValidationException e)
      {
        base.ActiveControl = txtName;
        GlobalRMS.HandleError(e.Message);
      }

      catch (FormatException e)
      {
        base.ActiveControl = cmbType;
        GlobalRMS.HandleError(e.Message);
      }

      return result;
    }

    protected override void Navigate(Int32 action)
    {
      Navigator.Navigate(action, this);
    }

    private void SetItemCustomPropertyDetails(borItemCustomProperty borItemCustomProperty)
    {
      // Type is set before ListValue so that any text written by cmbType_ValueChanged on a type
      // change is overwritten by the stored list value.
      cmbType.Value   =               borItemCustomProperty.Type;
      txtListValue.Text = borItemCustomProperty.ListValue;

      if (Action != CardFormAction.Add)
      {
        txtName.Text    = Convert.ToString(borItemCustomProperty.Name);
        chkInactive.Checked = borItemCustomProperty.Inactive;
      }

      else
      {
        txtName.Text        = String.Empty;
        chkInactive.Checked = false;
      }
    }

    private borItemCustomProperty GetDetails()
    {
      // Only ID, Type and Inactive are copied from _bo.Current; the returned object is what
      // SaveRecord validates.
      _borItemCustomProperty.ID       = _bo.Current.ID;
      _borItemCustomProperty.Type     = _bo.Current.Type;
      _borItemCustomProperty.Inactive = _bo.Current.Inactive;

      return _borItemCustomProperty;
    }

    private void ReadProperties()
    {
      _bo.Current.Name      = txtName.Text;
      _bo.Current.Type      = Convert.ToInt32(cmbType.Value);
      _bo.Current.ListValue = txtListValue.Text;
      _bo.Current.Inactive  = chkInactive.Checked;
    }
    #endregion Methods

    #region Init Control
    private void InitControls()
    {
      cmbType.Items.Clear();
      // Item order sets the default type: SelectedIndex 0 here and in InitForm picks Text.
      cmbType.Items.Add(new ValueListItem(ItemCustomPropertyTypeEnum.Text, AppResource.LBL_ITEMCUSTPROPERTY_TEXT_TYPE));
      cmbType.Items.Add(new ValueListItem(ItemCustomPropertyTypeEnum.Date, AppResource.LBL_ITEMCUSTPROPERTY_DATE_TYPE));
      cmbType.Items.Add(new ValueListItem(ItemCustomPropertyTypeEnum.Price, AppResource.LBL_ITEMCUSTPROPERTY_PRICE_TYPE));
      cmbType.Items.Add(new ValueListItem(ItemCustomPropertyTypeEnum.Number, AppResource.LBL_ITEMCUSTPROPERTY_NUMBER_TYPE));
      cmbType.Items.Add(new ValueListItem(ItemCustomPropertyTypeEnum.Boolean, AppResource.LBL_ITEMCUSTPROPERTY_BOOLEAN_TYPE));
      cmbType.Items.Add(new ValueListItem(ItemCustomPropertyTypeEnum.List, AppResource.LBL_ITEMCUSTPROPERTY_LIST_TYPE));
      cmbType.SelectedIndex = 0;

      txtName.MaxLength = NameMaxLength;      
    }

    private void AssignLabel()
    {
      lblName.Text          = AppResource.LBL_PROPERTYNAME;
      lblType.Text          = AppResource.COL_CAPTION_TYPE;
      chkInactive.Text      = AppResource.LBL_INACTIVE;
      lblListValueExample.Text = AppResource.LBL_DESC_LISTVALUE_EXAMPLE;
    }
    #endregion Init Control

    #region UI Events
    private void cmbType_ValueChanged(object sender, EventArgs e)
    {
      var cmbTaxType = sender as UltraComboEditor;

      // The SelectedIndex check skips the cast when no list item is selected. For List, the list
      // fields appear and start empty; for any other type they are hidden and the list value
      // becomes "0".
      if (cmbTaxType.SelectedIndex >= 0 && (ItemCustomPropertyTypeEnum) cmbTaxType.Value == ItemCustomPropertyTypeEnum.List)
      {
        lblListValue.Visible        = true;
        txtListValue.Visible        = true;
        lblListValueExample.Visible = true;

        txtListValue.Text = String.Empty;
      }

      else
      {
        lblListValue.Visible        = false;
        txtListValue.Visible        = false;
        lblListValueExample.Visible = false;

        txtListValue.Text = "0";
      }
    }

    private void borItemCustomProperty_ValidationResult(RREventArgs e)
    {
      GlobalRMS.HandleValidation(e.CustomMessage);

      // CustomStatus names the failing field: Name and ListValue get focus, and any other status
      // only shows the message.
      switch (e.CustomStatus)
      {
        case (int)ValidationResult.Name:
          txtName.Focus();
          break;
        case (int)ValidationResult.ListValue:
          txtListValue.Focus();
          break;
      }
    }
    #endregion UI Events
  }
}
