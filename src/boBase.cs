/*
 * Abstract base for business objects that keep their data in the DataSet returned by the derived
 * GetSchema, expose its first table, and raise ColumnChanged and ConfirmAction events to
 * listeners.
 */
using System;
using System.Data;
using MELDADEX.RMSPOP.Common;   


namespace MELDADEX.RMSPOP.Forms
{
    public abstract class boBase
    {
        DataSet _ds;

        public abstract DataSet GetSchema();
        /// <summary>
        /// Constructor.
        /// </summary>
        public boBase()
        {
            // GetSchema is called from the base constructor, so the override runs before the
            // derived constructor body and must not depend on state that body sets.
            _ds = GetSchema();
        }
        /// <summary>
        /// Storage in-memory database
        /// </summary>
        public DataSet Storage
        {
            get { return _ds; }
        }
        /// <summary>
        /// In-memory table
        /// </summary>
        internal DataTable Table
        {
            get
            {
                DataTable tb = _ds.Tables[0];
                if (tb == null)
                    throw new Exception("Invalid storage object.");
                return tb;
            }
        }

        #region Public property

        public int RecordCount
        {
            get { return Table.Rows.Count; }
        }

        public bool HasChanges
        {
            get { return _ds.HasChanges(); }
        }
        #endregion

        #region Public method

        public virtual void Clear()
        {
            _ds.Clear();
        }

        public event ColumnChangeEventHandler ColumnChanged;

        protected virtual void OnColumnChange(string table, string column)
        {
            if (ColumnChanged != null)
                ColumnChanged(this, new boColumnChangeEventArgs(table, column));
        }

        public event ConfirmActionHandler ConfirmAction;

        /// <summary>
        /// Handlers get the same args object, so any Result they set is visible to the caller after
        /// this returns.
        /// </summary>
        internal virtual void OnConfirmAction(boConfirmActionEventArgs e)
        {
            if (ConfirmAction != null)
                ConfirmAction(this, e);
        }

        /// <summary>
        /// Raises one ColumnChanged for each column name, in the order given; passing no names
        /// raises nothing.
        /// </summary>
        internal void NotifyChange(string table, params string[] columns)
        {
            if (columns == null)
                return;

            foreach (string col in columns)
                OnColumnChange(table, col);
        }

        #endregion
    }

}
