namespace SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter
{
    /// <summary>One department row of a register report's sales by department.</summary>
    public class DepartmentSales : ParameterBase
    {
    }
}
