/*
 * Lets the user view and edit the mask options held in GlobalRMS.MaskOption: nine mandatory-field
 * flags and seven calculation strings. On load, OK is disabled when the session's store is
 * HQ-controlled, and SetMaskOptions then copies the shared values into the controls. OK copies the
 * control values back with GetMaskOptions, calls SaveMaskOptions and closes. Cancel closes without
 * writing anything, so the shared object keeps its earlier values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
   public partial class frmMaskOptions : Form
   {
      public frmMaskOptions()
      {
         InitializeComponent();
      }

      private void frmMaskOptions_Load(object sender, EventArgs e)
      {
         // The controls stay editable when OK is disabled, but any edits are lost on close,
         // because only cmdOK_Click writes back to the shared options.
         cmdOK.Enabled = GlobalRMS.DbRms.Session.Store.IsHQControlled ? false : true;
         SetMaskOptions();
      }

      /// <summary>
      /// Only reads from GlobalRMS.MaskOption, so opening and cancelling the form never changes the
      /// stored options.
      /// </summary>
      void SetMaskOptions()
      {
         // mandatory
         chkDesc.Checked = GlobalRMS.MaskOption.Mandatory.Description;
         chkExtDesc.Checked = GlobalRMS.MaskOption.Mandatory.ExtendedDescription;
         chkDept.Checked = GlobalRMS.MaskOption.Mandatory.Department;
         chkCategory.Checked = GlobalRMS.MaskOption.Mandatory.Category;
         chkSubDesc1.Checked = GlobalRMS.MaskOption.Mandatory.SubDescription1;
         chkSubDesc2.Checked = GlobalRMS.MaskOption.Mandatory.SubDescription2;
         chkSubDesc3.Checked = GlobalRMS.MaskOption.Mandatory.SubDescription3;
         chkWeight.Checked = GlobalRMS.MaskOption.Mandatory.Weight;
         chkBinLoc.Checked = GlobalRMS.MaskOption.Mandatory.BinLocation;
         // calculation
         txtCost.Text = GlobalRMS.MaskOption.Calculation.Cost;
         txtRCost.Text = GlobalRMS.MaskOption.Calculation.ReplacementCost;
         txtPrice.Text = GlobalRMS.MaskOption.Calculation.Price;
         txtPriceA.Text = GlobalRMS.MaskOption.Calculation.PriceA;
         txtPriceB.Text = GlobalRMS.MaskOption.Calculation.PriceB;
         txtPriceC.Text = GlobalRMS.MaskOption.Calculation.PriceC;
         txtCalcOrder.Text = GlobalRMS.MaskOption.Calculation.CalculationOrder;
      }

      private void cmdOK_Click(object sender, EventArgs e)
      {
         // GetMaskOptions must run before SaveMaskOptions, or the save would persist the values
         // from before this edit.
         GetMaskOptions();
         GlobalRMS.MaskOption.SaveMaskOptions();
         this.Close();
      }

      /// <summary>
      /// Each checkbox maps to one flag; text is trimmed, so a field holding only spaces is stored
      /// as an empty string.
      /// </summary>
      void GetMaskOptions()
      {
         // mandatory
         GlobalRMS.MaskOption.Mandatory.Description = chkDesc.Checked;
         GlobalRMS.MaskOption.Mandatory.ExtendedDescription = chkExtDesc.Checked;
         GlobalRMS.MaskOption.Mandatory.Department = chkDept.Checked;
         GlobalRMS.MaskOption.Mandatory.Category = chkCategory.Checked;
         GlobalRMS.MaskOption.Mandatory.SubDescription1 = chkSubDesc1.Checked;
         GlobalRMS.MaskOption.Mandatory.SubDescription2 = chkSubDesc2.Checked;
         GlobalRMS.MaskOption.Mandatory.SubDescription3 = chkSubDesc3.Checked;
         GlobalRMS.MaskOption.Mandatory.Weight = chkWeight.Checked;
         GlobalRMS.MaskOption.Mandatory.BinLocation = chkBinLoc.Checked;

         // calculations
         GlobalRMS.MaskOption.Calculation.Cost = txtCost.Text.Trim();
         GlobalRMS.MaskOption.Calculation.ReplacementCost = txtRCost.Text.Trim();
         GlobalRMS.MaskOption.Calculation.Price = txtPrice.Text.Trim();
         GlobalRMS.MaskOption.Calculation.PriceA = txtPriceA.Text.Trim();
         GlobalRMS.MaskOption.Calculation.PriceB = txtPriceB.Text.Trim();
         GlobalRMS.MaskOption.Calculation.PriceC = txtPriceC.Text.Trim();
         GlobalRMS.MaskOption.Calculation.CalculationOrder = txtCalcOrder.Text.Trim();
      }

      private void cmdCancel_Click(object sender, EventArgs e)
      {
         this.Close();
      }
   }
}
