namespace SelneRia.POS.Core.Shared.Contracts.Models
{
    /// <summary>
    /// The settings of the register a receipt is printed on.
    /// </summary>
    public class RegisterConfiguration
    {
        /// <summary>
        /// The batch number a ZZ report (the one that closes the day over all batches) counts to.
        /// </summary>
        public int ZZBatchNumber { get; set; }
    }
}
