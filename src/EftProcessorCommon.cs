/*
 * Builds the list of EFT payment processors offered for selection, pairing each processor value
 * with its localized display label in an Infragistics ValueList. The one static method holds no
 * state, so every call returns a fresh list that the caller owns and can bind to an editor or grid
 * column.
 */
using Infragistics.Win;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    public class EftProcessorCommon
    {
        /// <summary>
        /// Items are added in a fixed order, and a bound dropdown shows them in that order;
        /// offering another processor takes one more Add line here with its own resource label.
        /// </summary>
        public static ValueList GetProcessorTypeValueList()
        {
            // A new list per call means changes made to one returned list never show up in
            // another.
            ValueList valueListProcessor = new ValueList();
            // Each item stores the processor value as its data value, which is what a bound cell
            // keeps, and the resource string as the text the user sees.
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Vantiv, MELDADEX.APP.Resources.AppResource.LBL_VANTIV));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Cayan, MELDADEX.APP.Resources.AppResource.LBL_CAYAN));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.WorldPay, MELDADEX.APP.Resources.AppResource.LBL_WORLDPAY));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Heartland, MELDADEX.APP.Resources.AppResource.LBL_HEARTLAND));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Banctek, MELDADEX.APP.Resources.AppResource.LBL_BANCTEK));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.PceftPos, MELDADEX.APP.Resources.AppResource.LBL_PCEFTPOS));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Optomany, MELDADEX.APP.Resources.AppResource.LBL_OPTOMANY));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.TranServices, MELDADEX.APP.Resources.AppResource.LBL_TRX));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.SmartMerchants, MELDADEX.APP.Resources.AppResource.LBL_SMART_MERCHANTS));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.VeriFone, MELDADEX.APP.Resources.AppResource.LBL_VERIFONE));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Shift4, MELDADEX.APP.Resources.AppResource.LBL_SHIFT4));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.SoundPayment, MELDADEX.APP.Resources.AppResource.LBL_SOUNDPAYMENT));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Sterling, MELDADEX.APP.Resources.AppResource.LBL_STERLING));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Tdms, MELDADEX.APP.Resources.AppResource.LBL_TDMS));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.Elavon, MELDADEX.APP.Resources.AppResource.LBL_Elavon));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.SmartPayCA, MELDADEX.APP.Resources.AppResource.LBL_SmartPayCA));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.PaymentLogistics, MELDADEX.APP.Resources.AppResource.LBL_PaymentLogistics));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.AssemblyPayments, MELDADEX.APP.Resources.AppResource.LBL_AssemblyPayments));
            valueListProcessor.ValueListItems.Add(new ValueListItem(EftProcessorType.CardConnect, MELDADEX.APP.Resources.AppResource.LBL_CardConnect));
            // The list holds nineteen items, one per Add call above.
            return valueListProcessor;
        }
    }

}
