namespace MELDADEX.APP.Core.Shared.Contracts.Models
{
    /// <summary>A closed register batch posted to the ledger.</summary>
    public interface IBatchModel
    {
        int BatchNumber { get; }
    }

    /// <summary>The receipt side's batch (SelneRia.POS.Models.Transaction.BatchModel) as a posted batch.</summary>
    public class BatchModel : SelneRia.POS.Models.Transaction.BatchModel, IBatchModel
    {
    }
}
