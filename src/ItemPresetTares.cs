/*
 * Manages the preset tares linked to one item: a header with base, open-tare flag and rounding,
 * plus a list of tare configurations keyed by label. Load reads the header and joins its detail
 * rows with the tare configuration table, which DSTareConfig fetches on first use. LinkNewTare and
 * UnlinkTare edit the list in memory by flipping a Deleted flag. Save writes the header and then
 * the remaining links inside the caller's transaction. DataSource lists every configuration with a
 * Select flag.
 */
#region Imports

using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.DB;

#endregion

namespace MELDADEX.RMSPOP.Forms
{
    public class ItemPresetTares
    {
        #region Private
        /// <summary>
        /// Current header and links. It is never null, since the constructor and Load both fall
        /// back to a new borPresetTare.
        /// </summary>
        private borPresetTare _tare;
        
        /// <summary>
        /// Cached tare configuration rows, filled by Init on first use.
        /// </summary>
        private DataSet _dsTareConfig;
        #endregion

        #region Ctor
        public ItemPresetTares()
        {
            _tare = new borPresetTare();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Labels act as the key. An existing link with the same label is revived instead of added
        /// again, so relinking an unlinked tare creates no duplicate.
        /// </summary>
        public void LinkNewTare(borPresetTareDetails newTare)
        {
            var match = _tare.TareDetails.FirstOrDefault(t => t.Label == newTare.Label);
            if (match == null)
                _tare.TareDetails.Add(newTare);
            else
                match.Deleted = false; 
        }

        /// <summary>
        /// Only marks the link deleted; it stays in the list but Save and DataSource skip it.
        /// Unknown labels are ignored.
        /// </summary>
        public void UnlinkTare(borPresetTareDetails tareToRemove)
        {
            var match = _tare.TareDetails.FirstOrDefault(t => t.Label == tareToRemove.Label);
            if (match != null)
                match.Deleted = true;
        }

        public borPresetTare ItemTares
        {
            get { return _tare; }
        }

        /// <summary>
        /// A null DataSet leaves the current tare untouched, and a missing PresetTare row resets it
        /// to an empty one. Only the first header row is used. The inner join drops detail rows
        /// whose configuration is not in TARECONFIG.
        /// </summary>
        public void Load(SqlConnection con, int itemID)
        {
            var ds = GlobalRMS.DbRms.DO.CommandItem.GetItemPresetTares(con, itemID);
            if (ds == null) return;

            _tare = ds.Tables["PresetTare"].AsEnumerable().Select(rec =>
                new borPresetTare
                {
                    Id = rec.Field<int>("ID"),
                    AllowOpenTare = rec.Field<short>("AllowOpenTare"),
                    BaseID = rec.Field<int>("BaseId"),
                    BaseType = rec.Field<short>("BaseType"),
                    Rounding = rec.Field<short>("Rounding")
                }).FirstOrDefault();

            if (_tare == null) { _tare = new borPresetTare(); return; }
            
            _tare.TareDetails =
                new List<borPresetTareDetails>(ds.Tables["PresetTareDetails"].AsEnumerable().Join(DSTareConfig.Tables["TARECONFIG"].AsEnumerable(),
                  rec => rec.Field<int>("TareConfigId"),
                  tcConfig => tcConfig.Field<int>("ID"),
                  (rec, tcConfig) => new borPresetTareDetails
                                            {
                                                PresetTareID = rec.Field<int>("PresetTareId"),
                                                TareConfigID = rec.Field<int>("TareConfigId"),
                                                Label = tcConfig.Field<string>("Label"),
                                                Percent = tcConfig.Field<double>("Percent"),
                                                Weight = tcConfig.Field<double>("Weight")
                                            }
                  ));

        }

        /// <summary>
        /// The header is written with the baseId argument rather than _tare.BaseID. The ID returned
        /// by UpdateItemPresetTare keys the detail rows, so a new header's details attach to it.
        /// Only links not marked deleted are sent, as TARECONFIGID rows.
        /// </summary>
        public void Save(SqlTransaction trn, int baseId)
        {
            Hashtable hs = new Hashtable();
            hs.Add("PRESETTAREID", _tare.Id);
            hs.Add("BASEID", baseId);
            hs.Add("BASETYPE", _tare.BaseType);
            hs.Add("ALLOWOPENTARE", _tare.AllowOpenTare);
            hs.Add("ROUNDING", _tare.Rounding);

            var presetTareId = GlobalRMS.DbRms.DO.CommandItem.UpdateItemPresetTare(trn, hs);
            var rows = new List<Hashtable>();
            foreach (var t in _tare.TareDetails.Where(td=>!td.Deleted))
            {
                hs = new Hashtable();
                hs["TARECONFIGID"] = t.TareConfigID;
                rows.Add(hs);
            }

            GlobalRMS.DbRms.DO.CommandItem.UpdateItemPresetTareDetails(trn, presetTareId, rows);

        }

        /// <summary>
        /// Opens a short-lived local connection just to read the tare configuration table.
        /// </summary>
        public void Init()
        {
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();
                _dsTareConfig = GlobalRMS.DbRms.DO.CommandItem.GetTareConfig(con);
                con.Close();
            }
        }
        #endregion

        #region Private Methods

        private DataSet DSTareConfig
        {
            // Calls Init on first access, so the configuration is read once per instance unless
            // Init is called again.
            get { if (_dsTareConfig == null) Init(); return _dsTareConfig; }
        }

        /// <summary>
        /// Left join of all configurations with the active links. Example: configurations 1, 2 and
        /// 3 with a link to 2 give three rows. Only row 2 is selected and carries its PresetTareID;
        /// the others have 0.
        /// </summary>
        public borPresetTareDetails[] DataSource
        {
            get
            {
                IEnumerable<borPresetTareDetails> css;

                css = from tareConfig in DSTareConfig.Tables["TARECONFIG"].AsEnumerable()
                              join itempreset in _tare.TareDetails
                                  .Where(it => !it.Deleted) on tareConfig.Field<int>("ID") equals itempreset.TareConfigID into g
                              from itempreset in g.DefaultIfEmpty()
                              select new borPresetTareDetails
                                         {
                                             Select = itempreset != null,
                                             Label = tareConfig.Field<string>("LABEL"),
                                             Weight = tareConfig.Field<double>("WEIGHT"),
                                             Percent = tareConfig.Field<double>("PERCENT"),
                                             TareConfigID = tareConfig.Field<int>("ID"),
                                             PresetTareID = itempreset != null? itempreset.PresetTareID:0
                                         };
                return css.ToArray();
            }
        }

        #endregion
    }

    /// <summary>
    /// Header of an item's preset tare. The constructor makes TareDetails an empty list rather than
    /// null.
    /// </summary>
    public class borPresetTare
    {
        public borPresetTare()
        {
            TareDetails = new List<borPresetTareDetails>();
        }
        public int Id { get; set; }
        public short BaseType { get; set; }
        public int BaseID { get; set; }
        public short AllowOpenTare { get; set; }
        public short Rounding { get; set; }
        public List<borPresetTareDetails> TareDetails { get; set; }


    }

    /// <summary>
    /// One tare configuration as linked to a header. Only DataSource sets Select, and Deleted marks
    /// a link removed in memory until Save.
    /// </summary>
    public class borPresetTareDetails
    {
        public bool Select { get; set; }
        public int PresetTareID { get; set; }
        public int TareConfigID { get; set; }
        public double Weight { get; set; }
        public double Percent { get; set; }
        public string Label { get; set; }
        public bool Deleted { get; set; }
    }
}
