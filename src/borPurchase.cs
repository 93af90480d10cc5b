/*
 * Carries one item's purchase unit-of-measure record and writes it inside a transaction the caller
 * owns and must commit or roll back. save either deletes the row by ID when Deleted is nonzero, or
 * packs the fields into the hsPurchase Hashtable. It then runs the CommandItem kit update and
 * falls back to an insert when no row was updated.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using JaldeVia.DbRms.DO;

namespace MELDADEX.RMSPOP.Forms
{
    class borPurchase
    {
        int _ID;
        private DateTime _LastUpdated;
        private string _ExtCode;
        private int _TaxGroupID;
        private int _ChildReorder;
        private int _UnitOfMeasure;
        private int _PurchaseUOM;
        private int _PurchUOMID1;
        private float _PurchQtyUOM1;
        private int _PurchUOMID2;
        private float _PurchQtyUOM2;
        private int _PurchUOMID3;
        private float _PurchQtyUOM3;
        private string _Key;
        private short _Deleted;

        public borPurchase()
        {
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public DateTime LastUpdated
        {
            get { return _LastUpdated; }
            set { _LastUpdated = value; }
        }

        public string ExtCode
        {
            get { return _ExtCode; }
            set { _ExtCode = value; }
        }

        public int TaxGroupID
        {
            get { return _TaxGroupID; }
            set { _TaxGroupID = value; }
        }

        public int ChildReorder
        {
            get { return _ChildReorder; }
            set { _ChildReorder = value; }
        }

        public int UnitOfMeasure
        {
            get { return _UnitOfMeasure; }
            set { _UnitOfMeasure = value; }
        }

        public int PurchaseUOM
        {
            get { return _PurchaseUOM; }
            set { _PurchaseUOM = value; }
        }

        public int PurchUOMID1
        {
            get { return _PurchUOMID1; }
            set { _PurchUOMID1 = value; }
        }

        public float PurchQtyUOM1
        {
            get { return _PurchQtyUOM1; }
            set { _PurchQtyUOM1 = value; }
        }

        public int PurchUOMID2
        {
            get { return _PurchUOMID2; }
            set { _PurchUOMID2 = value; }
        }

        public float PurchQtyUOM2
        {
            get { return _PurchQtyUOM2; }
            set { _PurchQtyUOM2 = value; }
        }

        public int PurchUOMID3
        {
            get { return _PurchUOMID3; }
            set { _PurchUOMID3 = value; }
        }

        public float PurchQtyUOM3
        {
            get { return _PurchQtyUOM3; }
            set { _PurchQtyUOM3 = value; }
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

        /// <summary>
        /// Parameter set rebuilt by AddPurchaseDetails on each save; Key and Deleted are not part
        /// of it.
        /// </summary>
        private Hashtable hsPurchase;
        private void AddPurchaseDetails()
        {
            hsPurchase = new Hashtable();

            hsPurchase.Add("ID", _ID);
            hsPurchase.Add("LastUpdated", _LastUpdated); 
            hsPurchase.Add("ExtCode", _ExtCode);
            hsPurchase.Add("TaxGroupID", _TaxGroupID);
            hsPurchase.Add("ChildReorder", _ChildReorder);
            hsPurchase.Add("UnitOfMeasure", _UnitOfMeasure);
            hsPurchase.Add("PurchaseUOM", _PurchaseUOM);
            hsPurchase.Add("PurchUOMID1", _PurchUOMID1);
            hsPurchase.Add("PurchQtyUOM1", _PurchQtyUOM1);
            hsPurchase.Add("PurchUOMID2", _PurchUOMID2);
            hsPurchase.Add("PurchQtyUOM2", _PurchQtyUOM2);
            hsPurchase.Add("PurchUOMID3", _PurchUOMID3);
            hsPurchase.Add("PurchQtyUOM3", _PurchQtyUOM3);
        }

        /// <summary>
        /// Any nonzero Deleted value, not only 1, takes the delete branch, which sends only the ID.
        /// </summary>
        public void save(SqlTransaction tran)
        {
            if (_Deleted == 0)
            {
                AddPurchaseDetails();
                // An update that affects 0 rows means no row has this ID, so the same parameters
                // are inserted.
                if (JaldeVia.DbRms.DO.CommandItem.UpdateKit(tran, hsPurchase) == 0)
                {
                    JaldeVia.DbRms.DO.CommandItem.InsertKit(tran, hsPurchase);
                }

            }
            else
            {
                JaldeVia.DbRms.DO.CommandItem.DeleteKit(tran, _ID);
            }
        }
    }
}
