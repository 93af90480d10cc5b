/*
 * Holds one dimension with its attribute list loaded from the database by dimension ID, plus a
 * settings class for file imports and the entry type that class collects. borDimension's
 * attributes can be flattened into a DataTable. CreateAttributeTableSchema must run first to build
 * one column per DimensionAttribute property; FillDataTable then copies each attribute from
 * DimensionAttributes.DataSource into a row. Assigning 0 to ID turns on a copy mode that zeroes
 * attribute IDs during that copy. Validate checks the name, the description and the attributes in
 * turn and reports the first failure through the ValidationResult delegate.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data.SqlClient;

using System.Data;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.CalcEngine;


using Infragistics.Shared;
using System.Windows.Forms;

using MELDADEX.POP.Common;
using GlobalRMS = MELDADEX.RMSPOP.Common.SC.ApplicationService;
using MELDADEX.APP.Resources;


namespace MELDADEX.RMSPOP.Forms
{
    public class borDimension
    {
        private int _ID;
        private string _DimensionName;
        private string _Description;
        private DimensionAttributes _dimensionattributes;
        private enumDimensionCount _dimensionCount;
        private string _key;
        private int _deleted;
        // Non business properties
        private DataTable dtAttributes;
        /// <summary>
        /// Set to true whenever ID is assigned 0 and never set back to false in this class, so once
        /// it is on it stays on for the life of the object.
        /// </summary>
        private bool CheckCopyMode;
        public CommonEvents.ValidatonResultHandler ValidationResult;


        public borDimension()
        {
            _dimensionattributes = new DimensionAttributes();
        }

        public int Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        public enumDimensionCount DimensionCount
        {
            get { return _dimensionCount; }
            set { _dimensionCount = value; }
        }

        public DimensionAttributes DimensionAttributes
        {
            get { return _dimensionattributes; }
            set { _dimensionattributes = value; }
        }
        public int ID
        {
            get { return _ID; }
            // Assigning 0 turns on copy mode. Load writes _ID directly instead of using this
            // setter, so loading a dimension never changes the flag.
            set
            {
                _ID = value;
                if (_ID == 0)
                {
                    CheckCopyMode = true;
                }
            }
        }
        public string DimensionName
        {
            get { return _DimensionName; }
            set { _DimensionName = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Opens its own connection inside a using block, so the connection is disposed as soon as
        /// the DataSet is returned. The ID is passed to the data command along with the
        /// description.
        /// </summary>
        public DataSet CheckDuplicateDimensionName(string Description, int ID)
        {
            DataSet dst;
            using (SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cn.Open();
                dst = GlobalRMS.DbRms.DO.CommandMatrixItem.CheckDuplicateDimensionName(cn, Description, ID);
                return dst;
            }
        }

        /// <summary>
        /// Same lookup pattern as above, but an explicit finally disposes the connection whether
        /// the query returns or throws.
        /// </summary>
        public DataSet CheckDuplicateDimensionName2(string Name, string Description)
        {
            DataSet dst;
            var cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            try
            {
                cn.Open();
                dst = GlobalRMS.DbRms.DO.CommandMatrixItem.CheckDuplicateDimensionName2(cn, Name, Description);
                return dst;
            }
            finally
            {
                if (cn != null) cn.Dispose();
            }
        }

        public void Load(int DimensionID)
        {
            DataSet ds = null;
            try
            {

                // A DimensionID of 0 returns before any query, leaving the object as constructed,
                // with an empty attribute list.
                if (DimensionID == 0) return;
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                cn.Open();
                // Every row repeats the dimension columns and carries one attribute. The first row
                // fills the dimension fields and LoadDimensionAttributes then walks all rows. An
                // exception from any step goes to HandleError instead of propagating to the
                // caller.
                ds = GlobalRMS.DbRms.DO.CommandMatrixItem.SelectDimensionFromID(cn, DimensionID);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    //populate dimension details
                    DataRow dr = ds.Tables[0].Rows[0];
                    _ID = Convert.ToInt32(dr["DID"]);
                    _DimensionName = Convert.ToString(dr["DimensionName"]);
                    _Description = Convert.ToString(dr["Description"]);
                    LoadDimensionAttributes(ds);
                }
                cn.Close();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        private void LoadDimensionAttributes(DataSet dsDim)
        {
            //populate Dimension Attributes
            for (int i = 0; i <= dsDim.Tables[0].Rows.Count - 1; i++)
            {

                DimensionAttribute bDimensionAttribute = new DimensionAttribute();
                DataRow dr = dsDim.Tables[0].Rows[i];

                bDimensionAttribute.ID = Convert.ToInt32(dr["ATID"]);
                bDimensionAttribute.Attribute = Convert.ToString(dr["Attribute"]);
                bDimensionAttribute.Code = Convert.ToString(dr["Code"]);
                bDimensionAttribute.DisplayOrder = Convert.ToInt32(dr["DisplayOrder"]);
                bDimensionAttribute.DimensionID = Convert.ToInt32(dr["DID"]);
                // These three values are not read from the row; each loaded attribute gets 0 for
                // all of them.
                bDimensionAttribute.MatrixDisplayOrderID = 0;
                bDimensionAttribute.ItemClassID = 0;
                bDimensionAttribute.Inactive = 0;
                // Attributes are appended to the existing collection, so loading twice on the same
                // object adds them again.
                _dimensionattributes.Add(bDimensionAttribute);

            }
        }

        public void CreateAttributeTableSchema()
        {
            dtAttributes = new DataTable();
            DimensionAttribute newAttribute = new DimensionAttribute();
            
            // One untyped column is added for each public property of DimensionAttribute, named
            // after that property, so the table's shape follows that class and its column order is
            // the order GetProperties returns.
            System.Reflection.PropertyInfo[] objPropInfo = newAttribute.GetType().GetProperties();
            foreach (System.Reflection.PropertyInfo objPInfo in objPropInfo)
            {
                dtAttributes.Columns.Add(objPInfo.Name.ToString());
            }
        }

        public DataTable FillDataTable()
        {
            // Requires CreateAttributeTableSchema to have run first. Rows are appended to the
            // existing table, so repeated calls without rebuilding the schema keep the rows from
            // earlier calls.
            foreach (DimensionAttribute bDimensionAttribute in _dimensionattributes.DataSource)
            {
                // In copy mode the attribute objects themselves get ID and DimensionID of 0, not
                // just the rows, so the change remains on the collection after this method
                // returns.
                if (CheckCopyMode)
                {
                    bDimensionAttribute.ID = 0;
                    bDimensionAttribute.DimensionID = 0;
                }
                // For each entry in the DimensionAttribute collection, a new row is created
                DataRow _ItemRow = dtAttributes.NewRow();

                // Each propert of the BO-item is assigned in the datatable
                foreach (DataColumn dtColumn in dtAttributes.Columns)
                {
                    // Each column name is looked up by reflection as a property of the same name.
                    // This works because the columns were created from exactly those property
                    // names.
                    _ItemRow[dtColumn.ColumnName] = bDimensionAttribute.GetType().GetProperty(dtColumn.ColumnName).GetValue(bDimensionAttribute, null);
                }

                // Add the new populated row to the datatable
                dtAttributes.Rows.Add(_ItemRow);
            }

            return dtAttributes;
        }

        public bool Validate()
        {
            //validate value provided for Dimension
            if (_DimensionName == string.Empty)
            {
                this.ValidationResult(new Forms.RREventArgs((int)CommonEvents.ValidatonField.DimensionName, AppResource.VAL_DIM_CANNOT_BLANK));
                return false;
            }
            //validate description
            if (_Description == string.Empty)
            {
                this.ValidationResult(new Forms.RREventArgs((int)CommonEvents.ValidatonField.Description, AppResource.VAL_DIM_DESC_CANNOT_BLANK));
                return false;
            }
            // A NonDeletedCount of 0 means the list is empty or every attribute is marked deleted,
            // and either case is rejected.
            if (_dimensionattributes.NonDeletedCount == 0)
            {
                this.ValidationResult(new Forms.RREventArgs((int)CommonEvents.ValidatonField.Attributes, AppResource.VAL_DIM_ATLEAST_ONE_ATTR));
                return false;
            }
            // Only non-deleted attributes are tested, and one with an empty Attribute or an empty
            // Code is enough to fail; deleted attributes with blanks are ignored.
            var nonDeletedDMAttr = from d in _dimensionattributes where (d.Attribute == "" || d.Code == "") && d.Deleted == 0 select d;
            if (nonDeletedDMAttr.Count() > 0)
            {

                this.ValidationResult(new Forms.RREventArgs((int)CommonEvents.ValidatonField.Attributes, AppResource.VAL_CELL_CANNOT_BLANK));
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Element type of borImportFile.DataFile. Quantity and CountTime are nullable, so an entry can
    /// exist without either value.
    /// </summary>
    public class DataFileEntry
    {
        public System.Drawing.Image Status1 { get; set; }
        public short Status { get; set; }
        public int Line { get; set; }
        public string ItemLookupCode { get; set; }
        public double? Quantity { get; set; }
        public DateTime? CountTime { get; set; }

    }

    public class borImportFile
    {
        public CommonEvents.ValidatonResultHandler ValidationResult;
        private string _FileToImport;
        private enumFileType _FileType;
        private enumFieldDelimiter _FieldDelimiter;
        /// <summary>
        /// The comment delimiter uses the same enum as the field delimiter, so GetDelimiterText
        /// maps either one to its character.
        /// </summary>
        private enumFieldDelimiter _CommentDelimiter;
        private int _ImportLine;
        /// <summary>
        /// Positions and lengths are stored exactly as given; nothing in this class checks them or
        /// relates them to FileType.
        /// </summary>
        private int _ItemLookUpFieldPosition;
        private int _CountDateFieldPosition;
        private int _QuantityFieldPosition;
        private int _ItemLookUplength;
        private int _CountDatelength;
        private int _Quantitylength;
        /// <summary>
        /// Both update choices start at their enum's value 0, update_matching_items_only and
        /// add_existing_counts, until a caller sets them.
        /// </summary>
        private enumItems _Items;
        private enumQuantities _Quantities;

        public borImportFile()
        {
            // DataFile starts as an empty list so entries can be added right away, though its
            // public setter can still replace it.
            DataFile = new System.Collections.Generic.List<DataFileEntry>();
        }
        public System.Collections.Generic.List<DataFileEntry> DataFile { get; set; }
        public string FileToImport
        {
            get { return _FileToImport; }
            set { _FileToImport = value; }
        }
        public enumFileType FileType
        {
            get { return _FileType; }
            set { _FileType = value; }

        }
        public enumFieldDelimiter FieldDelimiter
        {
            get { return _FieldDelimiter; }
            set { _FieldDelimiter = value; }
        }
        public enumFieldDelimiter CommentDelimiter
        {
            get { return _CommentDelimiter; }
            set { _CommentDelimiter = value; }
        }

        public char GetDelimiterText(enumFieldDelimiter delimiter)
        {
            // Comma has no case of its own, so it and any unlisted value fall to the default and
            // yield ','. For example, SemiColon returns ';' and Tab returns a tab character.
            switch (delimiter)
            {
                case enumFieldDelimiter.Ampersand:
                    return '&';
                case enumFieldDelimiter.Asterisk:
                    return '*';
                case enumFieldDelimiter.BackSlash:
                    return '\\';
                case enumFieldDelimiter.Slash:
                    return '/';
                case enumFieldDelimiter.SemiColon:
                    return ';';
                case enumFieldDelimiter.Period:
                    return '.';
                case enumFieldDelimiter.Percentage:
                    return '%';
                case enumFieldDelimiter.Tab:
                    return '\t';
                default:
                    return ',';
            }
        }
        public int ImportLine
        {
            get { return _ImportLine; }
            set { _ImportLine = value; }
        }
        public int ItemLookUpFieldPosition
        {
            get { return _ItemLookUpFieldPosition; }
            set { _ItemLookUpFieldPosition = value; }
        }
        public int CountDateFieldPosition
        {
            get { return _CountDateFieldPosition; }
            set { _CountDateFieldPosition = value; }
        }
        public int QuantityFieldPosition
        {
            get { return _QuantityFieldPosition; }
            set { _QuantityFieldPosition = value; }
        }
        public int ItemLookUplength
        {
            get { return _ItemLookUplength; }
            set { _ItemLookUplength = value; }
        }
        public int CountDatelength
        {
            get { return _CountDatelength; }
            set { _CountDatelength = value; }
        }
        public int Quantitylength
        {
            get { return _Quantitylength; }
            set { _Quantitylength = value; }
        }
        public enumItems UpdateItemMethod
        {
            get { return _Items; }
            set { _Items = value; }
        }
        public enumQuantities UpdateQuantitiesMethod
        {
            get { return _Quantities; }
            set { _Quantities = value; }
        }


        /// <summary>
        /// Fixed_length_field takes the value 1, following Charater_delimited at 0.
        /// </summary>
        public enum enumFileType
        {
            Charater_delimited = 0,
            Fixed_length_field
        }
        /// <summary>
        /// Members count up from Comma at 0 to Tab at 8, and GetDelimiterText gives the character
        /// for each.
        /// </summary>
        public enum enumFieldDelimiter
        {
            Comma = 0,
            Period,
            SemiColon,
            Slash,
            BackSlash,
            Asterisk,
            Percentage,
            Ampersand,
            Tab
        }
        public enum enumItems
        {
            update_matching_items_only = 0,
            update_matching_items_and_add_new_items
        }
        public enum enumQuantities
        {
            add_existing_counts = 0,
            replace_existing_count
        }

    }
}
