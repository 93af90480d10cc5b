namespace MELDADEX.APP.Common.ManagerRights
{
    // Keys of the manager rights a role grants (see ContextAccessManager). A key is a path of
    // parts joined by '.', so a role token naming a group ("SETUP.HARDWARE") covers every key in
    // it. Keys never contain '-' or ':', which separate and qualify the tokens of a role.

    /// <summary>Rights of the Setup area, by section.</summary>
    public class Setup
    {
        /// <summary>Holds constants only; derived only for the program's name of it.</summary>
        protected Setup()
        {
        }

        public static class Hardware
        {
            public const string REGISTERS = "SETUP.HARDWARE.REGISTERS";
            public const string RECEIPT_FORMATS = "SETUP.HARDWARE.RECEIPT_FORMATS";
            public const string POS_PROFILE = "SETUP.HARDWARE.POS_PROFILE";
            public const string POSTASKPAD = "SETUP.HARDWARE.POSTASKPAD";
            public const string POLE_DISP_MESSAGES = "SETUP.HARDWARE.POLE_DISP_MESSAGES";
            public const string NET_DISP_CHANNELS = "SETUP.HARDWARE.NET_DISP_CHANNELS";
            public const string CUSTOM_POS_BUTTON = "SETUP.HARDWARE.CUSTOM_POS_BUTTON";
        }

        public static class Financial
        {
            public const string MERCH_ITEM_TAXES = "SETUP.FINANCIAL.MERCH_ITEM_TAXES";
            public const string MERCH_SALES_TAXES = "SETUP.FINANCIAL.MERCH_SALES_TAXES";
            public const string MERCH_TENDER_TYPES = "SETUP.FINANCIAL.MERCH_TENDER_TYPES";
        }

        public static class PeopleAndSecurity
        {
            public const string SALES_REPS = "SETUP.PEOPLE.SALES_REPS";
            public const string TIME_CLOCK = "SETUP.PEOPLE.TIME_CLOCK";
            public const string Manager_User_Roles = "SETUP.PEOPLE.MANAGER_USER_ROLES";
        }

        public static class InventoryAndPurchasing
        {
            public const string MERCH_SHIP_CARRIERS = "SETUP.INVENTORY.MERCH_SHIP_CARRIERS";
        }

        public static class Miscellaneous
        {
            public const string ITEM_PROPERTIES = "SETUP.MISC.ITEM_PROPERTIES";
        }
    }

    /// <summary>Rights of the Customers area.</summary>
    public class Customer
    {
        /// <summary>Holds constants only; derived only for the program's name of it.</summary>
        protected Customer()
        {
        }

        public const string CUSTOMERS = "CUSTOMER.CUSTOMERS";
        public const string ACCOUNT = "CUSTOMER.ACCOUNT";
    }

    /// <summary>Rights of the Merchandising area.</summary>
    public class Merchandising
    {
        /// <summary>Holds constants only; derived only for the program's name of it.</summary>
        protected Merchandising()
        {
        }

        public const string ITEM = "MERCHANDISING.ITEM";
        public const string MERCH_DEPT = "MERCHANDISING.MERCH_DEPT";
        public const string MERCH_CATEGORY = "MERCHANDISING.MERCH_CATEGORY";
    }

    /// <summary>Item rights of a role; KEY is their group.</summary>
    public class ItemsPrivileges
    {
        /// <summary>Holds constants only; derived only for the program's name of it.</summary>
        protected ItemsPrivileges()
        {
        }

        public const string KEY = "ITEMS";
        public const string ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY = "ITEMS.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY";
    }

    /// <summary>Kind of role (UserRoles.PrivilegesType): manager roles 0, cashier (POS) roles 1.</summary>
    public enum RolesPrivilegesType
    {
        ManagerRoles = 0,
        CashierRoles = 1
    }

    /// <summary>
    /// The POS options of a cashier role, as one number whose bits are the options
    /// (UserRoles.Privileges of a cashier role).
    /// </summary>
    public class CashierPrivileges
    {
        public int Privileges { get; set; }

        /// <summary>True when the option at the bit position is on.</summary>
        public bool IsSet(int bit)
        {
            return bit >= 0 && bit < 32 && (Privileges & (1 << bit)) != 0;
        }
    }
}
