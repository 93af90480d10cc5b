/*
 * Holds serial-numbered item records and a keyed in-memory list of them, and writes each record to
 * the database inside a transaction the caller supplies. ItemSerial.Save copies a subset of its
 * fields into a Hashtable and then updates, inserts or deletes the row, depending on its Deleted
 * flag. SerialNumbers gives each added item a string key in order of addition and marks removed
 * items as deleted rather than dropping them. Its DataSource exposes only undeleted items, while
 * its enumerator yields every item, deleted ones included, so a save pass over the list also
 * deletes flagged rows. RREventArgs carries a status code and a message for events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.Forms
{
    public class RREventArgs : EventArgs
    {
        private int _CustomStatus;
        private string _CustomMessage;
        public int CustomStatus
        {
            get { return _CustomStatus; }
            set { _CustomStatus = value; }
        }
        /// <summary>
        /// Read-only: the message can only be set through the two-argument constructor, and the
        /// parameterless one leaves it null with CustomStatus at 0.
        /// </summary>
        public string CustomMessage
        {
            get { return _CustomMessage; }
        }
        public RREventArgs() { }
        public RREventArgs(int Status, string Message) { _CustomStatus = Status; _CustomMessage = Message; }
    }
    public class ItemSerial : IItemSerial
    {
        private int _ID;
        private int _ItemID;
        private string _SerialNumber1;
        private string _SerialNumber2;
        private string _SerialNumber3;
        private string _Customer;
        private string _AccountNumber;
        private int _StoreID;
        private SerialNumberStatus _Status;
        /// <summary>
        /// Set by Save only when it inserts a new row; after an update or a delete it keeps
        /// whatever value it had before.
        /// </summary>
        public int DetailID;
        /// <summary>
        /// Rebuilt from scratch by AddSerialDetails at the start of each Save, then read by the
        /// update or insert call.
        /// </summary>
        private Hashtable hsSerial;
        private string _Key;
        /// <summary>
        /// 0 means the record is kept; any other value makes Save delete the row instead.
        /// SerialNumbers.Add sets it to 0 and SerialNumbers.Remove sets it to 1.
        /// </summary>
        private short _Deleted;

        public DateTime LastUpdated { get; set; } = DateTime.Now;

        public ItemSerial() { }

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

        public string SerialNumber
        {
            get { return _SerialNumber1; }
            set { _SerialNumber1 = value; }
        }

        public string SerialNumber2
        {
            get { return _SerialNumber2; }
            set { _SerialNumber2 = value; }
        }

        public string SerialNumber3
        {
            get { return _SerialNumber3; }
            set { _SerialNumber3 = value; }
        }

        public string Customer
        {
            get { return _Customer; }
            set { _Customer = value; }
        }

        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { _AccountNumber = value; }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }


        public SerialNumberStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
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
        public System.Guid SyncGuid { get; set; }
        public int TransactionEntryID { get; set; }

        /// <summary>
        /// Only these eight values reach the update and insert calls; Customer, AccountNumber, Key,
        /// Deleted, LastUpdated and TransactionEntryID are not passed. A new Hashtable is made on
        /// each call, so Add never meets a key left over from an earlier save.
        /// </summary>
        private void AddSerialDetails()
        {
            hsSerial = new Hashtable();
            hsSerial.Add("ID", _ID);
            hsSerial.Add("ItemID", _ItemID);
            hsSerial.Add("Status", _Status);
            hsSerial.Add("StoreID", _StoreID);
            hsSerial.Add("SerialNumber", _SerialNumber1);
            hsSerial.Add("SerialNumber2", _SerialNumber2);
            hsSerial.Add("SerialNumber3", _SerialNumber3);
            hsSerial.Add("SyncGuid", SyncGuid);
        }

        /// <summary>
        /// tran must already be open; this method neither commits nor rolls back, so the caller
        /// decides the outcome of every row it saves.
        /// </summary>
        public void Save(SqlTransaction tran)
        {
            AddSerialDetails();
            if (_Deleted == 0)
            {
                // An update is tried first. When it returns 0, the record is inserted and the
                // returned value becomes ID, so a second Save of the same object goes down the
                // update path.
                if (GlobalRMS.DbRms.DO.CommandItem.UpdateSerialNumber(tran, hsSerial) == 0)
                {
                    DetailID = GlobalRMS.DbRms.DO.CommandItem.InsertSerialNumber(tran, hsSerial);
                    ID = DetailID;
                }
            }
            else
            {
                GlobalRMS.DbRms.DO.CommandItem.DeleteSerialNumber(tran, _ID);
            }
        }
    }
    public class SerialNumbers : IEnumerable<ItemSerial>
    {
        #region Members
        private List<ItemSerial> _SerialNumbers;
        /// <summary>
        /// Static, so one value is shared by every SerialNumbers instance; Search writes it just
        /// before Find calls SearchSerialNumberByKey, which reads it.
        /// </summary>
        private static string _Key;
        /// <summary>
        /// Only ever grows, so keys are never reused. For example, adding three items gives keys
        /// "1", "2" and "3", and removing "2" does not free that key.
        /// </summary>
        private int _SNCount;
        #endregion

        #region Constructor
        public SerialNumbers()
        {
            _SerialNumbers = new List<ItemSerial>();
        }
        #endregion

        #region Methods
        private ItemSerial _SerialNumber;
        /// <summary>
        /// Overwrites any Key and Deleted value the item already had, then returns the same object
        /// it was given.
        /// </summary>
        public ItemSerial Add(ItemSerial SerialNumber)
        {
            _SNCount += 1;
            SerialNumber.Key = Convert.ToString(_SNCount);
            SerialNumber.Deleted = 0;
            _SerialNumbers.Add(SerialNumber);
            _SerialNumber = SerialNumber;
            return _SerialNumber;
        }

        /// <summary>
        /// Only flags the item; it stays in the list so that a later save can delete its row. An
        /// unknown key changes nothing.
        /// </summary>
        public void Remove(string SNKey)
        {
            try
            {
                ItemSerial cSerialNumber = null;

                cSerialNumber = Search(SNKey);
                if (cSerialNumber != null)
                    cSerialNumber.Deleted = 1;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first item whose Key matches, or null when none does or when Find throws, in
        /// which case the error is passed to HandleError.
        /// </summary>
        public ItemSerial Search(string SNKey)
        {
            try
            {
                _Key = SNKey;
                _SerialNumber = _SerialNumbers.Find(SearchSerialNumberByKey);
                return _SerialNumber;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
                return null;
            }
        }

        private static bool SearchSerialNumberByKey(ItemSerial SerialNumber)
        {
            if (_Key == SerialNumber.Key) return true;
            else return false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Includes items flagged as deleted: after three adds and one Remove, Count is 3 while
        /// DataSource has 2 items.
        /// </summary>
        public int Count
        {
            get { return _SerialNumbers.Count; }
        }

        /// <summary>
        /// Builds a new array on each read, so changes to the list after the read do not appear in
        /// it.
        /// </summary>
        public ItemSerial[] DataSource
        {
            get
            {
                IEnumerable<ItemSerial> query = from serailnumber in _SerialNumbers
                                                where serailnumber.Deleted == 0
                                                select serailnumber;
                return query.ToArray();
            }
        }
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Yields every item, deleted ones included.
        /// </summary>
        public IEnumerator<ItemSerial> GetEnumerator()
        {
            foreach (ItemSerial objSerialNumber in _SerialNumbers)
            {
                yield return objSerialNumber;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }//SerialNumbers
}
