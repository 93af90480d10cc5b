// Stand-in for a UI control suite's list helper (Telerik.Windows.Controls.Map.IListExtensions),
// which the POS task-pad card calls to empty a panel's control collection. The suite can't be
// had; RemoveAll removes every item of the list, last first.
using System.Collections;

namespace Telerik.Windows.Controls.Map
{
    public static class IListExtensions
    {
        public static void RemoveAll(this IList list)
        {
            if (list == null) return;
            for (int i = list.Count - 1; i >= 0; i--)
                list.RemoveAt(i);
        }
    }
}
