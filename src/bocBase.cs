/*
 * Base for collections of business records backed by an array of DataRows. Derived classes supply
 * the rows and a factory for the record wrapper, and foreach walks the rows through one reused
 * borBase instance.
 */
using System.Data;
using System.Collections;

namespace MELDADEX.RMSPOP.Forms
{
    public abstract class bocBase : IEnumerable
    {
        class bocEnumerator : IEnumerator
        {
            bocBase parent;
            borBase entry;
            DataRow[] drs;
            int index;

            public bocEnumerator(bocBase boc)
            {
                parent = boc;
                // The array is taken once, so the number of items is fixed when enumeration
                // starts.
                drs = parent.Rows;
                index = -1;
            }

            #region IEnumerator implementation
            void IEnumerator.Reset()
            {
                index = -1;
            }

            bool IEnumerator.MoveNext()
            {
                if (++index >= drs.Length)
                    return false;

                return true;
            }

            object IEnumerator.Current
            {
                get
                {
                    // The first read creates the wrapper and later reads repoint that same object
                    // at the current row, so a reference kept from an earlier step shows the
                    // latest row.
                    if (entry == null)
                        entry = parent.NewRec(drs[index]);
                    else
                        entry.Load(drs[index]);
                    return entry;
                }
            }
            #endregion
        }

        internal abstract DataRow[] Rows { get; }
        internal abstract borBase NewRec(DataRow dr);

        /// <summary>
        /// Number of hits.
        /// </summary>
        public int Count
        {
            get { return Rows.Length; }
        }

        #region IEnumerable implementation
        public IEnumerator GetEnumerator()
        {
            return new bocEnumerator(this);
        }
        #endregion
    }
}
