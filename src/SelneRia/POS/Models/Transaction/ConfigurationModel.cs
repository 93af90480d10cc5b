using SelneRia.POS.Core.Shared.Contracts.Models;
using SelneRia.POS.Core.Shared.Enumerations;

namespace SelneRia.POS.Models.Transaction
{
    /// <summary>
    /// Receipt settings: a register whose ZZ report counts from batch 1, and sales tax added on
    /// top of prices, until set otherwise.
    /// </summary>
    public class ConfigurationModel : IConfiguration
    {
        public ConfigurationModel()
        {
            Register = new RegisterConfiguration { ZZBatchNumber = 1 };
            TaxSystem = TaxSystem.SalesTax;
        }

        public RegisterConfiguration Register { get; set; }

        public TaxSystem TaxSystem { get; set; }
    }
}
