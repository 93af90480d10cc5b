namespace MELDADEX.APP.Core.Shared
{
    /// <summary>The customer policy: which customer fields are mandatory.</summary>
    public interface ICustomerPolicyHolder
    {
        MELDADEX.RMSPOP.Forms.IOptions Options { get; }
    }
}
