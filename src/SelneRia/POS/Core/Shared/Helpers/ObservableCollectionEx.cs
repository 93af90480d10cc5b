using System.Collections.ObjectModel;

namespace SelneRia.POS.Core.Shared.Helpers
{
    /// <summary>
    /// The observable collection the transaction models keep their lines in.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
