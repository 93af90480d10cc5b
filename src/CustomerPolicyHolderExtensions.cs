using MELDADEX.POP.Helpers;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Whether the customer card may take a phone number as typed (CanProcess) or must first fit
    /// it to the store's phone mask.
    /// </summary>
    public sealed class CustomerPolicyHandlerResult
    {
        public bool CanProcess { get; set; }
    }

    /// <summary>What the customer policy says about the phone number (CustomerPolicyHolder.HandlerResult).</summary>
    public static class CustomerPolicyHolderExtensions
    {
        extension(CustomerPolicyHolder holder)
        {
            /// <summary>CanProcess is false when the policy sets a phone mask the number must match.</summary>
            public CustomerPolicyHandlerResult HandlerResult
            {
                get
                {
                    CustomerPolicyModel config = holder.Config;
                    return new CustomerPolicyHandlerResult { CanProcess = config == null || string.IsNullOrWhiteSpace(config.PhoneMask) };
                }
            }
        }
    }
}
