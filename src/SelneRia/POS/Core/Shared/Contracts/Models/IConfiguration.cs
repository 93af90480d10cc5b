using SelneRia.POS.Core.Shared.Enumerations;

namespace SelneRia.POS.Core.Shared.Contracts.Models
{
    /// <summary>
    /// The register and store settings a receipt is printed with.
    /// </summary>
    public interface IConfiguration
    {
        RegisterConfiguration Register { get; }

        TaxSystem TaxSystem { get; }
    }
}
