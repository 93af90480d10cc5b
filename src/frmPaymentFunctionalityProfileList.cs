using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Payment functionality profile list: browse functionality profiles and open their card, or
    /// pick one in lookup mode.
    /// </summary>
    public class frmPaymentFunctionalityProfileList : frmPaymentSetupProfileList
    {
        public frmPaymentFunctionalityProfileList()
            : base("frmPaymentFunctionalityProfileList", AppResource.LBL_PAYMENT_FUNCTIONALITY, AppResource.PAYMENTFUNCTIONALITY,
                " A.ID, A.PROFILEID, A.PROCESSORTYPE FROM PSEFTFUNCTIONALITYPROFILE A ")
        {
        }

        protected override frmBaseCard NewCard()
        {
            return new frmPaymentFunctionalityProfile();
        }

        protected override bool DeleteProfile(int id)
        {
            PaymentFunctionalityProfile bo = new PaymentFunctionalityProfile();
            return bo.Load(id) && bo.Delete(id);
        }
    }
}
