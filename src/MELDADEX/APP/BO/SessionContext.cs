using System;

namespace MELDADEX.APP.BO
{
    /// <summary>A session's way to its data: the database connection, and whether it is run from a remote site.</summary>
    public class SessionAccess
    {
        public SessionAccess(string connectionString, bool remote)
        {
            ConnectionString = connectionString;
            Remote = remote;
        }

        public string ConnectionString { get; private set; }

        public bool Remote { get; private set; }
    }

    /// <summary>The context business objects of the framework run in.</summary>
    public interface ISessionContext
    {
        SessionAccess Access { get; }
    }

    /// <summary>The context of this desktop program: the store database it is connected to.</summary>
    public class DesktopContext : ISessionContext
    {
        public DesktopContext(string connectionString, bool remote)
        {
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentNullException("connectionString");
            Access = new SessionAccess(connectionString, remote);
        }

        public SessionAccess Access { get; private set; }
    }
}
