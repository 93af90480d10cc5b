using System;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Names the table and column of a business object whose value changed.
    /// </summary>
    public class boColumnChangeEventArgs : EventArgs
    {
        public readonly string Table;
        public readonly string Column;

        public boColumnChangeEventArgs(string table, string column)
        {
            Table = table;
            Column = column;
        }
    }

    public delegate void ColumnChangeEventHandler(object sender, boColumnChangeEventArgs e);

    public delegate void ConfirmActionHandler(object sender, boConfirmActionEventArgs e);
}
