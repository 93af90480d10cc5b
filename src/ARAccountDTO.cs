/*
 * Carries a customer, its account link and its account model together as one plain object.
 */
using MELDADEX.AR.BO;
using MELDADEX.Store.Core.EntityFramework.Models;

namespace MELDADEX.RMSPOP.Forms
{
    public class ARAccountDTO
    {
        public CustomerModel Customer { get; set; }
        public ARAccountLinkModel Link { get; set; }
        public ARAccountModel AccountModel { get; set; }
    }
}
