// Stand-in for the Infragistics WinForms suite (Infragistics.Win.ValueListItem), written from this program's callers only.
using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>One entry of a value list: the value stored (DataValue) and the text shown (DisplayText).</summary>
    [Serializable]
    public class ValueListItem
    {
        private object dataValue;
        private string displayText;
        private CheckState checkState;

        public ValueListItem()
        {
        }

        public ValueListItem(object dataValue)
        {
            this.dataValue = dataValue;
        }

        public ValueListItem(object dataValue, string displayText)
        {
            this.dataValue = dataValue;
            this.displayText = displayText;
        }

        public object DataValue
        {
            get { return dataValue; }
            set { dataValue = value; NotifyOwner(); }
        }

        /// <summary>The text shown; when never set it is the data value's text.</summary>
        public string DisplayText
        {
            get { return displayText ?? (dataValue == null || dataValue is DBNull ? string.Empty : Convert.ToString(dataValue)); }
            set { displayText = value; NotifyOwner(); }
        }

        public object Tag { get; set; }

        /// <summary>Checked checks the item in the option set holding it.</summary>
        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; NotifyOwner(); }
        }

        /// <summary>The collection holding this item (null while it is in none).</summary>
        public ValueListItemsCollection Collection { get; internal set; }

        public override string ToString()
        {
            return DisplayText;
        }

        private void NotifyOwner()
        {
            if (Collection != null) Collection.OnItemChanged(this);
        }
    }
}
