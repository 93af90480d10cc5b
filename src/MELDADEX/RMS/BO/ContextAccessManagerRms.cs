using MELDADEX.APP.Forms.Common;

namespace MELDADEX.RMS.BO
{
    /// <summary>
    /// The access manager the lookups ask (GlobalRMS.Lookup.AccessManager): the signed-in user's
    /// rights as that user's role stores them.
    /// </summary>
    public class ContextAccessManagerRms : ContextAccessManager
    {
        public ContextAccessManagerRms(string connectionString, int userID)
            : base(connectionString, userID)
        {
        }
    }
}
