/*
 * Holds default grid-list settings for a form, and reads and writes per-user list records through
 * GlobalRMS.DbRms.DO.CommandSettings. Records are keyed by the session user ID and an object id.
 * The record Type tells the kinds apart: 1 is the record limit, 2 the list settings, and 3 a
 * numbered layout. GetListData turns the stored records back into an rrListData. The Save methods
 * insert records, and the Restore methods delete them; both go through PostRecord.
 */
using System;
using System.Collections.Generic;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Exception=System.Exception;
using Convert=System.Convert;
using Enum=System.Enum;

namespace MELDADEX.RMSPOP.Forms
{
	public class FormLayoutSettings
	{
		private int _maxlistrows = 0;
		private rrListSettings _settings;
		private rrListPrinting _printing;
		private rrListLayout _layouts;

		/// <summary>
		/// Defaults are auto-fit on all columns, search box on, and printing built from (0, false).
		/// MaxListRows stays 0 and Layouts stays null, because nothing in this class assigns them.
		/// </summary>
		public FormLayoutSettings()
		{
			_settings = new rrListSettings();
			_settings.AutoFit = (rrGridAutoFit.All);
			_settings.SearchBox = true;
			_printing = new rrListPrinting(0, false);
		}

		public int MaxListRows
		{
			get { return _maxlistrows; }
		}

		public rrListSettings Settings
		{
			get { return _settings; }
		}

		public rrListLayout Layouts
		{
			get { return _layouts; }
		}

		public rrListPrinting Printing
		{
			get { return _printing; }
		}

		////////////////////////// DATABASE

		public rrListData GetListData(string objectid)
		{
			string key = objectid;
			List<rrListLayout> _layoutlist = new List<rrListLayout>();
			rrListLayout rll;

			rrListData result = new rrListData();

			// Records of an unknown Type are ignored. For types 1 and 2 a later record replaces an
			// earlier one, and a settings record that TryParse cannot decode leaves Settings set
			// to its returned value.
			recSysLoginData[] recs = GlobalRMS.DbRms.DO.CommandSettings.GetList(GlobalRMS.DbRms.Session.UserID, objectid);
			foreach(recSysLoginData r in recs) {
				switch (r.Type) {
					case 1 :
						result.RecLimit = new rrListRecLimit(r.Text);
						break;
					case 2 :
						result.Settings = (rrListSettings)MELDADEX.RMSPOP.Common.ObjectEncoder.TryParse(r.Data, typeof(rrListSettings), null);
						break;
					case 3 :
						rll = (rrListLayout)MELDADEX.RMSPOP.Common.ObjectEncoder.TryParse(r.Data, typeof(rrListLayout),null);
						// Each layout is stored at the index given by its Number; missing numbers
						// are left as null entries.
						if (rll != null) {
							while (_layoutlist.Count <= (int)r.Number) _layoutlist.Add(null);
							// Layouts are placed at their Number, with null padding for gaps;
							// numbers 0 and 2 give [L0, null, L2], and a layout that fails to
							// parse leaves its slot as is.
							_layoutlist[(int)r.Number] = rll;
						}
						break;
				}
			}
			// With no parsed layouts, result.Layouts keeps the value rrListData gives it.
			if (_layoutlist.Count > 0) result.Layouts = _layoutlist.ToArray();
			return result;           
		}

		public void SaveRecLimit(string objectid, rrListRecLimit reclimit)
		{
			if (reclimit == null) throw new ArgumentNullException("reclimit");
			recSysLoginData r = new recSysLoginData();
			r.Type = 1;
			r.Text = reclimit.ToString();
			// A null param makes PostRecord insert rather than delete.
			PostRecord(objectid, r, null);
		}

		public void SaveSettings(string objectid, rrListSettings settings)
		{
			if (settings == null) throw new ArgumentNullException("settings");
			recSysLoginData r = new recSysLoginData();
			r.Type = 2;
			r.Data = MELDADEX.RMSPOP.Common.ObjectEncoder.ToString(settings);
			PostRecord(objectid, r, null);
		}

		public void RestoreSettings(string objectid)
		{
			recSysLoginData r = new recSysLoginData();
			r.Type = 2;
			// Only Type is set, so the delete is identified by user, object id and Type 2.
			PostRecord(objectid, r, "D");
		}

		public void SaveLayout(string objectid, byte number, rrListLayout layout)
		{
			if (layout == null) throw new ArgumentNullException("layout");
			recSysLoginData r = new recSysLoginData();
			r.Type = 3;
			r.Number = number;
			r.Data = MELDADEX.RMSPOP.Common.ObjectEncoder.ToString(layout);
			PostRecord(objectid, r, null);
		}

		public void RestoreLayout(string objectid, byte number)
		{
			recSysLoginData r = new recSysLoginData();
			r.Type = 3;
			r.Number = number;
			// Here Number is also set, so only that one numbered layout is deleted.
			PostRecord(objectid, r, "D");
		}


		private void PostRecord(string objectid, recSysLoginData rec, string param)
		{
			// Only the exact string "D" deletes; any other value, including null, inserts.
			if (param == "D")
				GlobalRMS.DbRms.DO.CommandSettings.Delete(GlobalRMS.DbRms.Session.UserID, objectid, rec);
			else
				GlobalRMS.DbRms.DO.CommandSettings.Insert(GlobalRMS.DbRms.Session.UserID, objectid, rec);
		}

		private string BuildKey(string objectid)
		{
			// Builds "userID:objectid", e.g. "42:orders" for user 42.
			return string.Format("{0}:{1}",GlobalRMS.DbRms.Session.UserID, objectid);
		}
	}
}
