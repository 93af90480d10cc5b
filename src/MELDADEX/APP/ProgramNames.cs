// Framework classes under the names that files of the program's own namespace reach them by.
// Those files do not import the framework's namespaces, so these names join them to the one
// implementation without a copy.

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The manager rights (MELDADEX.APP.Common.ManagerRights) as the program's files name them:
    /// ManagerRights.Setup.Hardware.REGISTERS and the like.
    /// </summary>
    public static class ManagerRights
    {
        public sealed class Setup : MELDADEX.APP.Common.ManagerRights.Setup
        {
            private Setup()
            {
            }
        }

        public sealed class Customer : MELDADEX.APP.Common.ManagerRights.Customer
        {
            private Customer()
            {
            }
        }

        public sealed class Merchandising : MELDADEX.APP.Common.ManagerRights.Merchandising
        {
            private Merchandising()
            {
            }
        }

        public sealed class ItemsPrivileges : MELDADEX.APP.Common.ManagerRights.ItemsPrivileges
        {
            private ItemsPrivileges()
            {
            }
        }
    }

    /// <summary>The framework's wait cursor (MELDADEX.APP.Forms.WaitCursor).</summary>
    public class WaitCursor : MELDADEX.APP.Forms.WaitCursor
    {
        public WaitCursor()
        {
        }

        public WaitCursor(System.Windows.Forms.Control control)
            : base(control)
        {
        }
    }
}

namespace MELDADEX.RMSPOP.Forms.Resources
{
    /// <summary>
    /// The framework's texts (MELDADEX.APP.Resources.AppResource), reached as Resources.AppResource
    /// from the program's namespace, where Resources is this namespace.
    /// </summary>
    public sealed class AppResource : MELDADEX.APP.Resources.AppResource
    {
        private AppResource()
        {
        }
    }
}
