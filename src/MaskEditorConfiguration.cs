/*
 * Holds two process-wide static settings, Matrix and Dimension, both starting at 0. Every caller
 * reads and writes the same values, without locking.
 */
using System;

namespace MELDADEX.RMSPOP.Forms
{
    public class MaskEditorConfiguration
    {
        #region Variables
        private static short _matrix = 0;
        private static Int16 _Dimension = 0;
        public static short Matrix
        {
            get { return _matrix; }
            set { _matrix = value; }
        }
        public static short Dimension
        {
            get { return _Dimension; }
            set { _Dimension = value; }
        }

       #endregion
    }
}
