/*
 * Plain data holder for one user field definition: its number, name, type, maximum length, format
 * settings, list values, flags and source type. The properties read and write their backing fields
 * directly with no checks, so each returns whatever the caller last set.
 */
using SelneRia.POS.Common;

namespace MELDADEX.RMSPOP.Forms
{
    public class borUserField
    {

        #region "private Variables"

        private enumID _ID;
        private short _Number;
        private string _FieldName;
        private enumFieldType _FieldType;
        private int _MaxLength;
        private string _Format;
        private short _Foramat1;
        private short _Foramat2;
        private string _ListValue;
        private enumID _UserField;
        private short _Deleted;
        private short _SourceType;

        #endregion
        #region Constructor
        public borUserField()
        {
            // Only FieldType is given a starting value, enumFieldType.None; the other fields keep
            // their type defaults, such as null for strings and zero for numbers.
            _FieldType = enumFieldType.None;
        }

        #endregion
        #region "public properties"

        public enumID ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public short Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public enumFieldType FieldType
        {
            get { return _FieldType; }
            set { _FieldType = value; }
        }

        public int MaxLength
        {
            get { return _MaxLength; }
            set { _MaxLength = value; }
        }

        public string Format
        {
            get { return _Format; }
            set { _Format = value; }
        }

        /// <summary>
        /// Format1 and Format2 are backed by _Foramat1 and _Foramat2 and are separate from the
        /// string Format.
        /// </summary>
        public short Format1
        {
            get { return _Foramat1; }
            set { _Foramat1 = value; }
        }

        public short Format2
        {
            get { return _Foramat2; }
            set { _Foramat2 = value; }
        }

        public enumID UserField
        {
            get { return _UserField; }
            set { _UserField = value; }
        }

        public string ListValue
        {
            get { return _ListValue; }
            set { _ListValue = value; }
        }

        /// <summary>
        /// Deleted and SourceType are stored as short values; this class gives them no meaning
        /// beyond storage.
        /// </summary>
        public short Deleted
        {
            get { return _Deleted; }
            set { _Deleted = value; }
        }

        public short SourceType
        {
            get { return _SourceType; }
            set { _SourceType = value; }
        }

        #endregion

    }
}
