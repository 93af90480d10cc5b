using System;
using System.Globalization;
using MELDADEX.APP.BO;
using MELDADEX.APP.ServiceClient;

namespace MELDADEX.RMS.AR.BO
{
    /// <summary>
    /// Receivables accounts of the central service, reached through the card's remote-access
    /// context.
    /// </summary>
    public class boAccount
    {
        private readonly RemoteAccessContext _context;

        public boAccount(RemoteAccessContext context)
        {
            if (context == null) throw new ArgumentNullException("context");
            _context = context;
        }

        /// <summary>
        /// The account with the given ID, read from the central service; a new, empty account for
        /// ID 0. Throws when the service has no such account.
        /// </summary>
        public borAccountEdit Edit(int accountID, borAccountEditMode mode)
        {
            if (!Enum.IsDefined(typeof(borAccountEditMode), mode)) throw new ArgumentOutOfRangeException("mode");
            if (accountID <= 0)
            {
                borAccountEdit created = new borAccountEdit();
                created.DateOpened = DateTime.Now;
                return created;
            }

            doaAccount answer = _context.Proxy.Get(null, typeof(aoAccount), accountID.ToString(CultureInfo.InvariantCulture)) as doaAccount;
            if (answer == null || answer.REC == null || answer.REC.ID != accountID)
                throw new InvalidOperationException("The central service has no receivables account " + accountID + ".");
            return answer.REC;
        }
    }
}
