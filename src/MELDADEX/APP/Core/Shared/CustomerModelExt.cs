using MELDADEX.Entities.ExtendedProperties;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// Extended properties of a customer, kept as XML in CustomerExt.XmlData (one row per
    /// CustomerID): the base class reads them and gives their XML, which the customer save writes.
    /// </summary>
    public class CustomerModelExt : EntityExtendedProperties
    {
    }
}
