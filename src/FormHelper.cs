using System;
using MELDADEX.APP.Common;
using Infragistics.Win;

namespace MELDADEX.RMSPOP.Forms
{
	/// <summary>
	/// Item list helper. 
	/// </summary>
	public class FormHelper
	{
		private FormHelper (){}

		/// <summary>
		/// One-entry cache that all callers share. Repeating the same string reuses the split,
		/// while alternating between strings re-splits on every call.
		/// </summary>
		private static String[] _temp_list = null;
		private static String   _temp_text = null;

		public static String GetOptionText(string items, int index)
		{
			String result=null;

			if (items!=null)
			{
				if (_temp_text != items) 
				{
					_temp_text = items; 
					_temp_list = _temp_text.Split(new Char[]{';'});
				}
		
				// An index past the end yields null, and a negative index throws.
				if (_temp_list!=null) if (index < _temp_list.Length) result = _temp_list[index];
			}
			return result;
		}


		/// <summary>
		/// Split a singel string to a list of strings optionally hen populate a given valuelist items collection. 
		/// </summary>
		public static void StringToValueListCollection(ValueListItemsCollection list, String items)
		{
			// Example: "a;;c" gives items 0="a" and 2="c". Empty parts are skipped but still use
			// up an index.
			if (list!=null && items!=null) ArrayToValueListCollection(list, items.Split(new Char[]{';'}));
		}


		/// <summary>
		/// Populate a given valuelist items collection with an array of string options. 
		/// </summary>
		public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items)
		{
			StringToValueListCollection(type, list, items, true, 0,-1);
		}

		/// <summary>
		/// Populate a given valuelist items collection with an array of string options. 
		/// </summary>
		public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, object start)
		{	
			// The cast sends -1 to the object overload, where it means "up to the last item".
			StringToValueListCollection(type, list, items, clear, start,(object)(-1));
		}

		/// <summary>
		/// Populate a given valuelist items collection with an array of string options. 
		/// </summary>
		public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, int start)
		{
			StringToValueListCollection(type, list, items, clear, Convert.ToInt32(start),-1);
		}

		/// <summary>
		/// Convert a string to a valuelist items collection.
		/// </summary>
		public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, object start, object stop)
		{
			ArrayToValueListCollection(type, list, OptionText.GetList(items), clear, Convert.ToInt32(start), Convert.ToInt32(stop) );
		}
		
		/// <summary>
		/// Convert a string to a valuelist items collection.
		/// </summary>
		public static void StringToValueListCollection(Type type, ValueListItemsCollection list, string items, bool clear, int start, int stop)
		{
			ArrayToValueListCollection(type,list, OptionText.GetList(items), clear, start, stop );
		}

		/// <summary>
		/// Convert an Array to a valuelist collection, the index is used as the item value. 
		/// </summary>
		public static void ArrayToValueListCollection(ValueListItemsCollection list, String[] items)
		{
			list.Clear();

			if (items != null) 
			{
				for (int i=0; i<items.Length; i++) if (items[i].Length > 0) list.Add(i, items[i]);
			}
		}

		/// <summary>
		/// Takes collection of strings optionally in this format: 1:one,2:two or just one,two
		/// </summary>
		public static void ConvertToValueListCollection(ValueListItemsCollection list, params String[] items)
		{
			list.Clear();

			if (items != null) 
			{
				// Example: {"1:one","two"} adds key "1" (a string) → "one" and key 1 (an int) →
				// "two". Any text after a second colon is dropped.
				for (int i=0; i<items.Length; i++) if (items[i].Length > 0) 
				{
					String[] temp = items[i].Split(new Char[]{':'});
					if (temp.Length>1) list.Add(temp[0], temp[1]); 
					else list.Add(i, items[i]);
				}
			}
		}

		/// <summary>
		/// Populate a given valuelist items collection with enum values labelled from an array of strings.
		/// </summary>
		public static void ArrayToValueListCollection(Type type, ValueListItemsCollection list, string[] items, bool clear, int start, int stop)
		{
			RMSPOP.Common.ConvertExt.CheckEnumType(type);
			if (list == null) throw new ArgumentNullException("list");

			if (clear) list.Clear();

		    if (items == null) return;
			// A negative or too-large stop means "through the last item". start is not checked and
			// must be between 0 and stop.
			if ((stop < 0) || (stop >= items.Length)) stop = items.Length -1;

			object val;
			string lbl;
			for (int i=start; i<=stop; i++)
			{
				if (items[i].Length > 0)
				{
					// Converting to the enum's underlying type lets Enum.IsDefined compare it.
					// Positions that are not defined enum values are skipped. Example: enum {A=0,
					// C=2} with "a;b;c" adds A "a" and C "c".
					val = Convert.ChangeType(i, Enum.GetUnderlyingType(type));
					if (Enum.IsDefined(type, val))
					{
						lbl = items[i].Trim();
						// "#" stands for a blank label. A BindableValueList gets a single space
						// instead of an empty string.
						if (lbl == "#") 
						{
							if (list.ValueList is BindableValueList) lbl = " ";
							else lbl = String.Empty;
						}
						list.Add(Enum.ToObject(type, val), lbl);
					}
				}
			}
		}
	}
}
