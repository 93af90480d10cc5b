using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Forms.Common;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// Static access to the rights of the signed-in user, through the ContextAccessManager the
    /// program registered in ServiceProvider.Instance. Without one, nobody has rights: nothing is
    /// granted and everything is view-only.
    /// </summary>
    public static class AccessManager
    {
        private static ContextAccessManager Current
        {
            get { return ServiceProvider.Instance.GetObject(typeof(ContextAccessManager)) as ContextAccessManager; }
        }

        public static bool Probe(string key)
        {
            ContextAccessManager m = Current;
            return m != null && m.Probe(key);
        }

        public static bool CheckHasViewOnlyAccess(string key)
        {
            ContextAccessManager m = Current;
            return m == null || m.CheckHasViewOnlyAccess(key);
        }
    }
}
