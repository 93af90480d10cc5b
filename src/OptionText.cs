/*
 * Maps an integer index to an entry of a semicolon-separated option string; "Open;Closed;#" gives
 * "Closed" for index 1, an empty string for 2 because "#" marks an empty entry, and null for 3 or
 * -1. The most recent string and its split parts are kept in static fields, so repeated lookups on
 * the same items skip the Split. OptionTextBuffer only creates an empty dictionary.
 */
using System;
using System.Collections.Generic;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public static class OptionText
    {
        private static string _text = null;
        private static string[] _list = null;

        public static string GetText(string items, object val) 
        {
            // A null value throws; any other value is converted with Convert.ToInt32 before the
            // lookup.
            if (val == null) throw new ArgumentNullException("value");
            return GetText(items, Convert.ToInt32(val));
        }

        public static string GetText(string items, int index) 
        {    
            // String != compares contents, so an equal string reuses the cached split even when it
            // is a different instance.
            if (_text != items) {
                _text = items;
                _list = GetList(items);
            }                               
            if (_list != null) {                
                if (index >= 0 && index < _list.Length) {
                    // Entries are trimmed, so "Open; Closed" still yields "Closed".
                    string t = _list[index].Trim();
                    return t == "#" ? string.Empty : t;
                }
            }
            return null;
        }
        
        public static string[] GetList(string items)
        {
            // A null string gives a null list, and GetText then returns null.
            if (items == null) return null;
            return items.Split(new char[]{';'});
        }
    }

    public class OptionTextBuffer
    {
        private Dictionary<string, string[]> _dict;

        public OptionTextBuffer()
        {
            _dict = new Dictionary<string, string[]>();
        }
    }
}
