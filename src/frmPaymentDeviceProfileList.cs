using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Payment device profile list: browse device profiles and open their card, or pick one in
    /// lookup mode.
    /// </summary>
    public class frmPaymentDeviceProfileList : frmPaymentSetupProfileList
    {
        public frmPaymentDeviceProfileList()
            : base("frmPaymentDeviceProfileList", AppResource.LBL_PAYMENT_DEVICE, AppResource.PAYMENTDEVICE,
                " A.ID, A.PROFILEID, A.PROCESSORTYPE, A.GATEWAYCONTROL FROM PSEFTDEVICEPROFILE A ")
        {
        }

        protected override frmBaseCard NewCard()
        {
            return new frmPaymentDeviceProfile();
        }

        protected override bool DeleteProfile(int id)
        {
            PaymentDeviceProfile bo = new PaymentDeviceProfile();
            return bo.Load(id) && bo.Delete(id);
        }
    }
}
