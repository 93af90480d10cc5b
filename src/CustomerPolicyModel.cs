/*
 * Holds a customer policy: a MandatoryOptions value and a phone number mask.
 */
using MELDADEX.APP.Core.Shared;

namespace MELDADEX.RMSPOP.Forms
{
    public class CustomerPolicyModel
    {
        public int MandatoryOptions { get; set; }
        public string PhoneMask { get; set; }
    }
}
