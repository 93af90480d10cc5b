/*
 * Fills Infragistics value-list item collections from option text. Each item's data value is the
 * entry's position, and its display text is the trimmed entry. Each string overload passes the
 * text through OptionText.GetList and hands the resulting array to one of two
 * ArrayToValueListCollection workers. The plain worker adds every non-empty entry in range. The
 * Type worker converts each position to a member of an enum and keeps only defined members.
 * Overloads without clear, start or stop default to clearing the list and covering the whole
 * array.
 */
using System;
using Infragistics.Win;
using rrM = MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public static class FormOptionText
    {
        public static void StringToValueListCollection(ValueListItemsCollection list, string items)
        {
            StringToValueListCollection(list, items, true, 0, -1);
        }

        public static void StringToValueListCollection(ValueListItemsCollection list, string items, bool clear, int start)
        {
            StringToValueListCollection(list, items, clear, start, -1);
        }

        public static void StringToValueListCollection(ValueListItemsCollection list, string items, bool clear, int start, int stop)
        {
            ArrayToValueListCollection(list, OptionText.GetList(items), clear, start, stop);
        }

        /// <summary>
        /// Adds items[start..stop] with the index as the item's value. A stop that is negative or
        /// past the end is clamped to the last index, so -1 means "to the end". For example,
        /// {"Cash", "", "#"} with start 0 and stop -1 adds (0, "Cash"), skips index 1 and adds (2,
        /// " ") or (2, "").
        /// </summary>
        public static void ArrayToValueListCollection(ValueListItemsCollection list, string[] items, bool clear, int start, int stop)
        {
            if (list == null) throw new ArgumentNullException("list");
            if (clear) list.Clear();
            // The list is already cleared by this point, so a null items array with clear set
            // leaves an empty list.
            if (items == null) return;
            if (stop < 0 || stop >= items.Length) stop = items.Length - 1;
            string str;
            for (int i = start; i <= stop; i++)
            {
                if (items[i].Length > 0)
                {
                    str = items[i].Trim();
                    // A lone "#" marks a blank entry, and a bindable value list gets a single
                    // space in place of an empty string.
                    if (str == "#")
                    {
                        if (list.ValueList is Infragistics.Win.BindableValueList)
                            str = " ";
                        else
                            str = string.Empty;
                    }
                    list.Add(i, str);
                }
            }
        }

        public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items)
        {
            StringToValueListCollection(type, list, items, true, 0, -1);
        }

        public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, object start)
        {
            StringToValueListCollection(type, list, items, clear, start, -1);
        }

        public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, int start)
        {
            StringToValueListCollection(type, list, items, clear, Convert.ToInt32(start), -1);
        }

        public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, object start, object stop)
        {
            ArrayToValueListCollection(type, list, OptionText.GetList(items), clear, Convert.ToInt32(start), Convert.ToInt32(stop));
        }

        public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, int start, int stop)
        {
            ArrayToValueListCollection(type, list, OptionText.GetList(items), clear, start, stop);
        }


        public static void ArrayToValueListCollection(Type type, ValueListItemsCollection list, string[] items, bool clear, int start, int stop)
        {
            // The enum check runs before list is checked for null or cleared.
            rrM.ConvertExt.CheckEnumType(type);
            if (list == null) throw new ArgumentNullException("list");
            if (clear) list.Clear();
            if (items == null) return;
            if (stop < 0 || stop >= items.Length) stop = items.Length - 1;
            object val;
            string str;
            for (int i = start; i <= stop; i++)
            {
                if (items[i].Length > 0)
                {
                    // Enum.IsDefined needs a value of the enum's underlying type, so the index is
                    // converted first. Positions without a member are skipped, such as index 1 for
                    // an enum that has only 0 and 2.
                    val = Convert.ChangeType(i, Enum.GetUnderlyingType(type));
                    if (Enum.IsDefined(type,val))
                    {
                        str = items[i].Trim();
                        if (str == "#")
                        {
                            if (list.ValueList is Infragistics.Win.BindableValueList)
                                str = " ";
                            else
                                str = string.Empty;
                        }
                        list.Add(Enum.ToObject(type, val), str);
                    }
                }
            }
        }
    }
}
