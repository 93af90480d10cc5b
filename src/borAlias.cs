/*
 * Holds one item alias and writes it within the caller's transaction. A live alias is updated and
 * then inserted if the update returns zero; a flagged one is deleted by ID.
 */
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared.Contracts;
using static GlobalRMS.DbRms;

namespace MELDADEX.RMSPOP.Forms
{
    public class borAlias : IItemAlias
    {
        private int _ID;
        private int _ItemID;
        private string _Alias;
        private string _Key;
        private short _Deleted;
        private System.Collections.Hashtable hsAlias;

        public string SyncGuid { get; }

        public borAlias()
        {
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        public short Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }
        private void AddAliasDetails()
        {
            // A new Hashtable each time keeps repeated saves from failing on duplicate keys; Key
            // and Deleted are not included.
            hsAlias = new System.Collections.Hashtable();
            hsAlias.Add("ID", _ID);
            hsAlias.Add("ItemID", _ItemID);
            hsAlias.Add("Alias", _Alias);
        }
        public void Save(SqlTransaction tran)
        {
            // Any non-zero Deleted value takes the delete branch.
            if (_Deleted == 0)
            {
                AddAliasDetails();
                if (GlobalRMS.DbRms.DO.CommandItem.UpdateAlias(tran, hsAlias) == 0)
                {
                    // The insert's return value becomes _ID, so later saves and deletes send that
                    // ID.
                    _ID = GlobalRMS.DbRms.DO.CommandItem.InsertAlias(tran, hsAlias);
                }
            }
            else
            {
                GlobalRMS.DbRms.DO.CommandItem.DeleteAlias(tran, _ID);
            }
        }


    }
}
