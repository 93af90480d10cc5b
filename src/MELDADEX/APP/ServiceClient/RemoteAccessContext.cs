using MELDADEX.APP.BO;

namespace MELDADEX.APP.ServiceClient
{
    /// <summary>How the program reaches the central service: the session's access and the proxy that calls it.</summary>
    public class RemoteAccessContext : ISessionContext
    {
        public RemoteAccessContext(SessionAccess access, RemoteAccessProxy proxy)
        {
            Access = access;
            Proxy = proxy;
        }

        public SessionAccess Access { get; private set; }

        public RemoteAccessProxy Proxy { get; private set; }
    }
}
