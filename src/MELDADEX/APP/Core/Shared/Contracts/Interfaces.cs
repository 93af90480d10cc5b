using System.Collections.Generic;

namespace MELDADEX.APP.Core.Shared.Contracts
{
    // Contracts the program's business objects implement so that the session's events
    // (ApplicationSession.RaiseEvent_…) can hand them on without knowing the classes.

    /// <summary>A customer record.</summary>
    public interface ICustomer
    {
        IEnumerable<ICustomerAlias> Aliases { get; }
    }

    /// <summary>Further customer data beyond ICustomer.</summary>
    public interface ICustomerExtended { }

    /// <summary>One alias (alternative account number) of a customer.</summary>
    public interface ICustomerAlias { }

    /// <summary>One ship-to address of a customer.</summary>
    public interface IShippingAddress { }

    /// <summary>An item record.</summary>
    public interface IItemModel
    {
        IEnumerable<IItemAlias> Aliases { get; }
    }

    /// <summary>One alias (alternative lookup code) of an item.</summary>
    public interface IItemAlias { }

    /// <summary>
    /// The price columns of an item. Its properties are read by reflection to name the columns
    /// whose change is reported after a save.
    /// </summary>
    public interface IItemPrices { }

    /// <summary>Purchase data of an item.</summary>
    public interface IItemPurchase { }

    /// <summary>One serial-number row of an item.</summary>
    public interface IItemSerial { }

    /// <summary>An item message.</summary>
    public interface IItemMessage { }

    /// <summary>A reason code.</summary>
    public interface IReasonCode { }

    /// <summary>A register (POS workstation).</summary>
    public interface IRegister
    {
        int Printer1Type { get; }
        int Printer2Type { get; }
    }

    /// <summary>One entry of the inventory transfer log.</summary>
    public interface IInventoryTransferLog { }

    /// <summary>A list that can bring one record back in step with the database.</summary>
    public interface IRecordResync
    {
        bool Resync();
    }

    /// <summary>
    /// A parent (list) form that also answers the second generation of parent-form calls.
    /// </summary>
    public interface IParentFormV2 : MELDADEX.APP.Forms.IParentForm { }
}
