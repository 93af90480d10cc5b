/*
 * Holds one sales-tax record, loads it by ID and checks it before saving. Load fetches a single
 * row and passes it to SetValues. SetValues uses reflection to copy each column named by a
 * FieldIdentityAttribute into the matching private field. Load then calls SetParialTable, which
 * builds an eleven-entry bracket list from the Bracket columns. FillEmptyPartialTable builds the
 * same list shape without a database. Validate reports failures through the ValidationResult
 * delegate, so that delegate must be assigned before any check can fail.
 */
using System;
using System.Collections.Generic;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

using System.Data.SqlClient;
using System.Data;
using System.Reflection;
namespace MELDADEX.RMSPOP.Forms
{
    public class borSalesTax
    {
        /// <summary>
        /// Validate invokes this delegate with an RREventArgs for each failure. It is null by
        /// default, so a failed check with no handler assigned throws NullReferenceException.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult = null;    

        #region strData
        /// <summary>
        /// The string is the column name that SetValues reads into this field. Renaming a database
        /// column means changing this string, not the field name.
        /// </summary>
        [FieldIdentityAttribute("ID")]
        private Int32 _ID;

        [FieldIdentityAttribute("HQID")]
        private Int32 _HQID;

        [FieldIdentityAttribute("Code")]
        private string _Code;

        [FieldIdentityAttribute("Description")]
        private string _Description;

        [FieldIdentityAttribute("ItemMaximum")]
        private decimal _ItemMaximum;

        [FieldIdentityAttribute("ItemMinimum")]
        private decimal _ItemMinimum;

        [FieldIdentityAttribute("Percentage")]
        private decimal _Percentage;
        
        [FieldIdentityAttribute("FixedAmount")]
        private decimal _FixedAmount;

        [FieldIdentityAttribute("ApplyOverMinimum")]
        private bool _ApplyOverMinimum;

        [FieldIdentityAttribute("IncludePreviousTax")]
        private bool _IncludePreviousTax;

        [FieldIdentityAttribute("UsePartialDollar")]
        private bool _UsePartialDollar;

        /// <summary>
        /// This field has no FieldIdentityAttribute, so SetValues skips it. It stays null until
        /// SetParialTable or FillEmptyPartialTable runs.
        /// </summary>
        private List<PartialTaxTable> _PartialTable;

        #endregion

        #region Properties

        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public Int32 HQID
        {
            get { return _HQID; }
            set { _HQID = value; }
        }

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public decimal ItemMaximum
        {
            get { return _ItemMaximum; }
            set { _ItemMaximum = value; }
        }

        public decimal ItemMinimum
        {
            get { return _ItemMinimum; }
            set { _ItemMinimum = value; }
        }

        public decimal Percentage
        {
            get { return _Percentage; }
            set { _Percentage = value; }
        }

        public decimal FixedAmount
        {
            get { return _FixedAmount; }
            set { _FixedAmount = value; }
        }
        
        public bool ApplyOverMinimum
        {
            get { return _ApplyOverMinimum; }
            set { _ApplyOverMinimum = value; }
        }

        public bool IncludePreviousTax
        {
            get { return _IncludePreviousTax; }
            set { _IncludePreviousTax = value; }
        }

        public bool UsePartialDollar
        {
            get { return _UsePartialDollar; }
            set
            {
                _UsePartialDollar = value;
            }
        }

        public List<PartialTaxTable> PartialTable
        {
            get { return _PartialTable; }
            set { _PartialTable = value; }
        }

        #endregion
      

        #region Public Method

        public borSalesTax()
        {
         
        }


        public void Load(int ID)
        {
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();
            try
            {
                // The connection is closed as soon as the data is fetched, before any parsing of
                // the row.
                DataSet ds = GlobalRMS.DbRms.DO.CommandSalesTax.SelectSalesTax(con, ID);
                con.Close();
                // There is no row-count check here. An empty result throws
                // IndexOutOfRangeException, and the catch below reports it.
                DataRow dr = ds.Tables[0].Rows[0];
                // SetValues and SetParialTable both read the same row, and the scalar fields are
                // set first.
                SetValues(dr);
                SetParialTable(dr);        

            }
            catch (Exception ex)
            {              
                // Fields already assigned before a failure keep their new values, because nothing
                // is rolled back.
                GlobalRMS.HandleError(ex.Message);               
            }
        }

        /// <summary>
        /// Builds eleven entries in order, pairing column BracketNN with NN hundredths as the
        /// second argument. For example, Bracket03 is paired with 0.03 and Bracket10 with 0.10. A
        /// DBNull in any Bracket column throws InvalidCastException, which Load catches.
        /// </summary>
        private void SetParialTable(DataRow dr)
        {
            _PartialTable = new List<PartialTaxTable>();

            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket00"]), Convert.ToDecimal(.00)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket01"]), Convert.ToDecimal(.01)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket02"]), Convert.ToDecimal(.02)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket03"]), Convert.ToDecimal(.03)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket04"]), Convert.ToDecimal(.04)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket05"]), Convert.ToDecimal(.05)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket06"]), Convert.ToDecimal(.06)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket07"]), Convert.ToDecimal(.07)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket08"]), Convert.ToDecimal(.08)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket09"]), Convert.ToDecimal(.09)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(dr["Bracket10"]), Convert.ToDecimal(.10)));
        }

        /// <summary>
        /// Replaces the list with the same eleven entries as SetParialTable, from 0.00 to 0.10,
        /// with every first value set to zero. Code that indexes entries 0 to 10 therefore works
        /// without a Load.
        /// </summary>
        public void FillEmptyPartialTable()
        {
             _PartialTable = new List<PartialTaxTable>();

            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.00)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.01)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.02)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.03)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.04)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.05)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.06)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.07)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.08)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.09)));
            _PartialTable.Add(new PartialTaxTable(Convert.ToDecimal(0.00), Convert.ToDecimal(.10)));
        }

        /// <summary>
        /// assign returned values from server to strData
        /// </summary>
        /// <param name="dr"></param>
        private void SetValues(DataRow dr)
        {
            FieldIdentityAttribute atte = null;
            // Scans private instance fields only. Within each field, only FieldIdentityAttribute
            // instances declared directly on that field are processed.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                foreach (Attribute attr in field.GetCustomAttributes(typeof(FieldIdentityAttribute), false))
                {
                    atte = (FieldIdentityAttribute)attr;
                    // DBNull columns are skipped, so the field keeps the value it already had,
                    // such as 0, false or null.
                    if (dr[atte.FieldName] != DBNull.Value)
                    {
                        // This branch is for enum fields, which are filled by converting the
                        // column to Int16. No field in this class is an enum.
                        if (field.FieldType.BaseType == typeof(Enum))
                            field.SetValue(this, Convert.ChangeType(dr[atte.FieldName], typeof(Int16)));
                        else
                        {
                            // For a field marked Nullable, a value is set only when IsDate is also
                            // set. The "as DateTime?" cast yields null when the column does not
                            // hold a DateTime.
                            if (atte.Nullable)
                            {
                                if (atte.IsDate)
                                    field.SetValue(this, dr[atte.FieldName] as DateTime?);
                            }
                            else
                                field.SetValue(this, Convert.ChangeType(dr[atte.FieldName], field.FieldType));
                        }
                    }
                }
            }
        }
        #endregion


        #region Validation
        public bool Validate()
        {
            // The comparison is against string.Empty only, so a null Code does not fail this
            // check.
            if (_Code == string.Empty)
            {                
                    // The first argument is 0 for a Code failure and 1 for a Description failure.
                    ValidationResult(new RREventArgs(0, AppResource.VAL_CODEBLANCK));                
                    return false;                
            }

            if (_Description == string.Empty)
            {                
                    ValidationResult(new RREventArgs(1, AppResource.VAL_DESCRIPTIONBLANCK));                
                    return false;                
            }

            // The database is queried only after both field checks pass, and a new connection is
            // opened on every call.
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();
            // The record's own ID is passed along with the code and the description. A true result
            // is reported with status 0, the same status as a blank code.
            if (GlobalRMS.DbRms.DO.CommandSalesTax.SelectDuplicateTax(con, _ID, _Code, _Description))
            {
                // The connection is closed on both branches before the method returns.
                con.Close();               
                    ValidationResult(new RREventArgs(0, AppResource.VAL_CODEDESCUNIQUE));               
                    return false;               
            }

            else { con.Close(); return true; }
        }
        #endregion
    }
}
