/*
 * Recalculates the wizard's cost and price boxes from formulas held in the global calculation
 * options. When a replacement cost or price editor leaves edit mode, its handler passes that
 * field's code to CalculateField. CalculateField finds the code in the semicolon-separated
 * calculation order and evaluates each later field's formula in turn. CalCulateExpression
 * evaluates one formula with an expression parser, exposing the six boxes' current values as
 * constants named C, RC, P, PA, PB and PC. Each result is written back to its box before the next
 * formula runs, so later fields see values computed earlier in the same pass.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using MELDADEX.RMS.BO;
using MELDADEX.APP.BO;
using MELDADEX.RMSPOP.Common;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.RMSPOP.DB;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.RMS.BO.Interface;
using MELDADEX.RMS.AR.BO;
using MELDADEX.APP.ServiceClient;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmItemWizard : Form
    {
        private void CalculateField(string fldCode)
        {
            string calcOrder;
            string costFormula;
            string replCostFormula;
            string priceFormula;
            string priceAFormula;
            string priceBFormula;
            string priceCFormula;
            string calcFormula;
            int fldCodeIdx = 0;
            string[] ar;
            int i;

            calcOrder = GlobalRMS.MaskOption.Calculation.CalculationOrder;
            costFormula = GlobalRMS.MaskOption.Calculation.Cost;
            replCostFormula = GlobalRMS.MaskOption.Calculation.ReplacementCost;
            priceFormula = GlobalRMS.MaskOption.Calculation.Price;
            priceAFormula = GlobalRMS.MaskOption.Calculation.PriceA;
            priceBFormula = GlobalRMS.MaskOption.Calculation.PriceB;
            priceCFormula = GlobalRMS.MaskOption.Calculation.PriceC;
            calcFormula = costFormula + replCostFormula + priceFormula + priceAFormula + priceBFormula + priceCFormula;
            // If the code occurs anywhere in the combined formula text, the start index becomes -1
            // and the second loop would begin at the first entry; this is a plain substring test,
            // so "P" also matches inside "PA".
            if (calcFormula.IndexOf(fldCode) >= 0)
            {
                fldCodeIdx = -1;
            }

            // A null or empty order means nothing is recalculated.
            if ((calcOrder == null)) return;
            if ((calcOrder == string.Empty)) return;

            // Example: order "C;RC;P;PA" with code "RC" sets the index to 1, so P and then PA are
            // recalculated while C and RC keep their values.
            ar = calcOrder.Split(";".ToCharArray());
            // 1 Find where we are in the parsing order based on the starting pos sent in
            for (i = 0; i <= ar.Length - 1; i++)
            {
                if (ar.ElementAt(i).ToString() == fldCode)
                {
                    fldCodeIdx = i;
                    break;
                }
            }

            // 2 now parse the rest of the string to make sure all the cost calc's get parsed based on the starting pos sent in
            for (i = fldCodeIdx + 1; i <= ar.Length - 1; i++)
            {
                // Codes other than the six cases are passed over; each case stores its result in
                // its box, which the next CalCulateExpression call reads as a constant.
                switch (ar.ElementAt(i).ToString())
                {
                    case ("C"):
                        // Cost
                        txtCost.Value = CalCulateExpression(costFormula);
                        break;
                    case ("RC"):
                        // Replacement Cost
                        txtReplaceMe.Value = CalCulateExpression(replCostFormula);
                        break;
                    case ("P"):
                        // Price
                        txtPrice.Value = CalCulateExpression(priceFormula);
                        break;
                    case ("PA"):
                        // Price A
                        txtPriceA.Value = CalCulateExpression(priceAFormula);
                        break;
                    case ("PB"):
                        // Price B
                        txtPriceB.Value = CalCulateExpression(priceBFormula);
                        break;
                    case ("PC"):
                        // Price C
                        txtPriceC.Value = CalCulateExpression(priceCFormula);
                        break;
                }
            }
        }

        private double CalCulateExpression(string Expression)
        {
            double retVal = 0;

            // A new parser is created for every evaluation and given its constants below.
            VBExpressionParserInterop.cbExpressionParserClass ep = new VBExpressionParserInterop.cbExpressionParserClass();

            string strcstKiwi = "C";
            string strcstReplacement_Cost = "RC";
            string strcstPrice = "P";
            string strcstSale_Price = "PA";
            string strcstPriceB = "PB";
            string strcstLPrice = "PC";

            // These return a value of the field on the form

            // Costs
            double dblcstKiwi = Convert.ToDouble(txtCost.Value);
            double dblcstReplacement_Cost = Convert.ToDouble(txtReplaceMe.Value);
            double dblcstPrice = Convert.ToDouble(txtPrice.Value);
            double dblcstSale_Price = Convert.ToDouble(txtPriceA.Value);
            double dblcstPriceB = Convert.ToDouble(txtPriceB.Value);
            double dblcstLPrice = Convert.ToDouble(txtPriceC.Value);

            // The parser is told to use the decimal separator it reports itself, before any
            // constant is added or expression parsed.
            string DecimalSeparator = ep.DecimalSeparator();
            ep.SetDecimalPoint(ref DecimalSeparator);

            // Each constant's name matches a code in the calculation order, so a formula such as
            // "C*1.2" refers to the Cost box's current value.
            ep.AddConstant(ref strcstKiwi, ref dblcstKiwi);
            ep.AddConstant(ref strcstReplacement_Cost, ref dblcstReplacement_Cost);
            ep.AddConstant(ref strcstPrice, ref dblcstPrice);
            ep.AddConstant(ref strcstSale_Price, ref dblcstSale_Price);
            ep.AddConstant(ref strcstPriceB, ref dblcstPriceB);
            ep.AddConstant(ref strcstLPrice, ref dblcstLPrice);

            retVal = ep.ParseExpression(ref Expression);

            return retVal;
        }

        /// <summary>
        /// Leaving an editor recalculates only the fields that follow its code in the calculation
        /// order, and the other handlers below work the same way.
        /// </summary>
        private void txtReplaceMe_AfterExitEditMode(object sender, EventArgs e)
        {
            CalculateField("RC");
        }

        private void txtPrice_AfterExitEditMode(object sender, EventArgs e)
        {
            CalculateField("P");
        }

        private void txtPriceA_AfterExitEditMode(object sender, EventArgs e)
        {
            CalculateField("PA");
        }

        private void txtPriceB_AfterExitEditMode(object sender, EventArgs e)
        {
            CalculateField("PB");
        }

        private void txtPriceC_AfterExitEditMode(object sender, EventArgs e)
        {
            CalculateField("PC");
        }

        private void ctlItemLookupCode_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only on an explicit dispose, then the
            // base form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
