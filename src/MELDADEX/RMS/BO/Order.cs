namespace MELDADEX.RMS.BO
{
    /// <summary>
    /// A purchase order. The lot/matrix preview form names the type (alias Order) but uses none
    /// of its members.
    /// </summary>
    public class Order
    {
    }
}
