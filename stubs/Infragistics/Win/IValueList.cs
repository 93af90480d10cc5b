// Stand-in for the Infragistics WinForms suite (Infragistics.Win.IValueList), written from this program's callers only.
namespace Infragistics.Win
{
    /// <summary>A list that maps data values to display texts (used by grid columns and cells).</summary>
    public interface IValueList
    {
        /// <summary>The data value at the given position.</summary>
        object GetValue(int index);

        /// <summary>The position of the item last picked from the list, or -1.</summary>
        int SelectedItemIndex { get; set; }

        /// <summary>The display text for a data value (null when no item has it).</summary>
        string GetText(object dataValue);
    }
}
