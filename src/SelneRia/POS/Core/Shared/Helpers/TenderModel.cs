namespace SelneRia.POS.Core.Shared.Helpers
{
    /// <summary>
    /// A tender type (cash, cheque, card …) by its code.
    /// </summary>
    public class TenderModel
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}
