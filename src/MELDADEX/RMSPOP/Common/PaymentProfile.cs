namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// The payment-profile business object under the name the payment-profile card uses; the
    /// work is done by MELDADEX.RMSPOP.Forms.PaymentProfile.
    /// </summary>
    public class PaymentProfile : global::MELDADEX.RMSPOP.Forms.PaymentProfile
    {
    }
}
