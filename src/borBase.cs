/*
 * Wraps one DataRow for a record object. Load repoints it, Loaded reports whether a row is set,
 * and CheckModify and CheckDelete are empty hooks that derived classes may override.
 */
using System.Data;

namespace MELDADEX.RMSPOP.Forms
{
    public abstract class borBase
    {
        DataRow _dr;
        internal borBase(DataRow dr)
        {
            _dr = dr;
        }

        internal virtual void Load(DataRow dr)
        {
            _dr = dr;
        }

        internal DataRow Rec
        {
            get { return _dr; }
        }

        public virtual void CheckModify()
        {
        }

        public virtual void CheckDelete()
        {
        }

        public bool Loaded
        {
            get { return _dr != null; }
        }
    }
}
