/*
 * Models a purchase limit: its code, period, value, type, holder, basis and override settings,
 * plus the departments, categories, items, customers, employees and account types it covers. Load
 * reads the limit row and each related list through CommandPurchaseLimit queries, copying the main
 * row with AssignLimitDetails and filling the six lists with one private loader each. Validate
 * checks that LimitCode is present and not a duplicate, and reports failures through the
 * ValidationResult delegate. The public fields and the properties share the same storage, so
 * setting either changes both.
 */
using System;
using JaldeVia.DbRms.DO;
using System.Data;
using System.Data.SqlClient;
using SelneRia.POS.Common;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;
using System.Collections.Generic;
namespace MELDADEX.RMSPOP.Forms
{
    public class borPurchaseLimit : SelneRia.POS.Core.Shared.Contracts.borCode
    {
        #region Defining Property
        int intID;
        public string strLimitCode;
        public string strLimitDescription;
        public enumLimitperiod enumLimitPeriod;
        private double _LimitPoints;
        public double doubleLimitValue;
        public string strLimitType;
        public enumLimitType enumLimitType;
        public enumLimitHolder enumLimitHolderType;
        public enumLimitbaseon enumLimitbaseon;
        public bool blLimitOverride;
        public enumLimitOverride enumLimitOverrideBase;
        public double doulbLimitOverrideValue;
        public bool blLimitActive = true;
        public bool blDeleted;
        /// <summary>
        /// Exposed through drSelect; this class only stores it.
        /// </summary>
        public DataRow[] dr;
        /// <summary>
        /// Exposed through drDelete; starts empty and no method in this class adds to it.
        /// </summary>
        public List<DataRow> drlist = new List<DataRow>();

        /// <summary>
        /// The related lists start empty in the constructor and the loaders only append to them, so
        /// a second Load on the same object adds its rows again.
        /// </summary>
        private List<Customer> _customers;
        /// <summary>
        /// Employees use the Customer type and are filled from the employee query with the same
        /// columns as customers.
        /// </summary>
        private List<Customer> _Employees;
        private List<SelneRia.POS.Models.AccountType> _accType;
        private List<borDepartment> _department;
        private List<borCategory> _category;
        private List<borRmsItem> _item;

        public List<Customer> Customers
        {
            get { return _customers; }
            set { _customers = value; }
        }

        public List<Customer> Employees
        {
            get { return _Employees; }
            set { _Employees = value; }
        }

        public List<SelneRia.POS.Models.AccountType> AccountTypes
        {
            get { return _accType; }
            set { _accType = value; }
        }

        public List<borDepartment> Departments
        {
            get { return _department; }
            set { _department = value; }
        }

        public List<borCategory> Categories
        {
            get { return _category; }
            set { _category = value; }
        }

        public List<borRmsItem> Items
        {
            get { return _item; }
            set { _item = value; }
        }
        #endregion

        #region Define Function
        /// <summary>
        /// Public flag, false by default; no method in this class reads it.
        /// </summary>
        public bool LimitTabs = false;
        /// <summary>
        /// Creates all six related lists empty, so their getters return null only if a caller
        /// assigns null.
        /// </summary>
        public borPurchaseLimit()
        {
            _customers = new List<Customer>();
            _Employees = new List<Customer>();
            _accType = new List<SelneRia.POS.Models.AccountType>();
            _department = new List<borDepartment>();
            _category = new List<borCategory>();
            _item = new List<borRmsItem>();
        }
        #endregion
        #region Define Properties
        public int ID
        {
            get { return intID; }
            set { intID = value; }
        }
        public string LimitCode
        {
            get { return strLimitCode; }
            set { strLimitCode = value; }
        }

        public string LimitDescription
        {
            get { return strLimitDescription; }
            set { strLimitDescription = value; }
        }

        public enumLimitperiod LimitPeriod
        {
            get { return enumLimitPeriod; }
            set { enumLimitPeriod = value; }
        }

        /// <summary>
        /// AssignLimitDetails does not set LimitPoints; per-item points are read into each
        /// borRmsItem's Points instead.
        /// </summary>
        public double LimitPoints
        {
            get { return _LimitPoints; }
            set { _LimitPoints = value; }
        }

        public double LimitValue
        {
            get { return doubleLimitValue; }
            set { doubleLimitValue = value; }
        }

        public enumLimitType LimitType
        {
            get { return enumLimitType; }
            set { enumLimitType = value; }
        }

        public enumLimitHolder LimitHolderType
        {
            get { return enumLimitHolderType; }
            set { enumLimitHolderType = value; }
        }

        public enumLimitbaseon LimitBaseType
        {
            get { return enumLimitbaseon; }
            set { enumLimitbaseon = value; }
        }

        public bool LimitActive
        {
            get { return blLimitActive; }
            set { blLimitActive = value; }
        }

        public bool LimitOverride
        {
            get { return blLimitOverride; }
            set { blLimitOverride = value; }
        }

        public enumLimitOverride LimitOverrideBase
        {
            get { return enumLimitOverrideBase; }
            set { enumLimitOverrideBase = value; }
        }

        public double LimitOverrideValue
        {
            get { return doulbLimitOverrideValue; }
            set { doulbLimitOverrideValue = value; }
        }

        public bool Deleted
        {
            get { return blDeleted; }
            set { blDeleted = value; }
        } 
        public DataRow[] drSelect
        {
            get { return dr; }
            set { dr = value; }
        }
        public List<DataRow> drDelete
        {
            get { return drlist; }
            set { drlist = value; }
        }
        #endregion

        #region Data Access Bindings       
        #region Single Items
        /// <summary>
        /// Runs all seven queries on one connection and closes it before copying the results. Each
        /// list is loaded only when its first query returned at least one row, and the loader then
        /// queries again. The loaders read the ID property, not this parameter, so they use the ID
        /// that AssignLimitDetails copied from the limit row, or the object's previous ID when no
        /// limit row came back.
        /// </summary>
        public void Load(int ID)
        {            
            SqlConnection con = new SqlConnection(JaldeVia.DbRms.Session.ConnectionString);
            con.Open();

            DataSet dsPurchase = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectPurchase(con, ID);
            DataSet dsDepartment = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectDepartment(con, ID);
            DataSet dsCategory = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectCategory(con, ID);
            DataSet dsItem = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectItem(con, ID);
            DataSet dsCustomer = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectCustomer(con, ID);
            DataSet dsEmployee = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectEmployee(con, ID);
            DataSet dsAccountType = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectLimitAccountType(con, ID);

            con.Close();

            // Only the first limit row is used; when there is none, every limit field keeps its
            // previous value.
            if (dsPurchase.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsPurchase.Tables[0].Rows[0];
                
                AssignLimitDetails(dr);
            }
            if (dsDepartment.Tables[0].Rows.Count > 0)
            {
                DataRow dr2 = dsDepartment.Tables[0].Rows[0];
                LoadDepartment(con);
            }
            if (dsCategory.Tables[0].Rows.Count > 0)
            {
                DataRow dr2 = dsCategory.Tables[0].Rows[0];
                LoadCategory(con);
            }
            if (dsItem.Tables[0].Rows.Count > 0)
            {
                DataRow dr2 = dsItem.Tables[0].Rows[0];
                LoadItem(con);
            }
            if (dsCustomer.Tables[0].Rows.Count > 0)
            {
                DataRow dr2 = dsCustomer.Tables[0].Rows[0];
                LoadCustomers(con);
            }
            if (dsEmployee.Tables[0].Rows.Count > 0)
            {
                DataRow dr2 = dsEmployee.Tables[0].Rows[0];
                LoadEmployee(con);
            }

            if (dsAccountType.Tables[0].Rows.Count > 0)
            {
                DataRow dr2 = dsAccountType.Tables[0].Rows[0];
                LoadAccountTypes(con);
            }
        }

        /// <summary>
        /// Copies the limit row into the properties. Integer columns are cast straight to the
        /// enums, so a stored number with no matching member is kept as that raw value. A DBNull in
        /// a numeric or boolean column makes Convert throw, while a DBNull in a text column becomes
        /// an empty string.
        /// </summary>
        public void AssignLimitDetails(DataRow dr)
        {
            ID =Convert.ToInt32(dr["ID"]);
            LimitCode =Convert.ToString(dr["LimitCode"]);
            LimitDescription = Convert.ToString(dr["LimitDescription"]);
            LimitPeriod = (enumLimitperiod)Convert.ToInt32(dr["LimitPeriod"]);
            LimitValue = Convert.ToDouble(dr["LimitValue"]);
            LimitType =(enumLimitType) Convert.ToInt32(dr["LimitType"]);
            LimitHolderType = (enumLimitHolder)Convert.ToInt32(dr["LimitHolderType"]);
            LimitBaseType =(enumLimitbaseon) Convert.ToInt32(dr["LimitBaseType"]);
            LimitActive = Convert.ToBoolean(dr["LimitActive"]);
            LimitOverride =Convert.ToBoolean( dr["LimitOverride"]);
            LimitOverrideBase = (enumLimitOverride)Convert.ToInt32(dr["LimitOverrideBase"]);
            LimitOverrideValue = Convert.ToDouble(dr["LimitOverrideValue"]);
            Deleted = Convert.ToBoolean(dr["Deleted"]);
        }

        /// <summary>
        /// Appends one borDepartment per row, built from the ID, Code and Name columns.
        /// </summary>
        private void LoadDepartment(SqlConnection con)
        {
            DataSet ds = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectDepartment(con, ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    borDepartment innerDepartment = new borDepartment();
                    innerDepartment.ID = Convert.ToInt32(dr["ID"]);
                    innerDepartment.Code = Convert.ToString(dr["Code"]);
                    innerDepartment.Name = Convert.ToString(dr["Name"]);
                    
                    _department.Add(innerDepartment);
                }
            }
        }

        /// <summary>
        /// Appends one borCategory per row, including the parent department's ID and name.
        /// </summary>
        private void LoadCategory(SqlConnection con)
        {
            DataSet ds = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectCategory(con, ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    borCategory innerCategory = new borCategory();
                    innerCategory.ID = Convert.ToInt32(dr["ID"]);
                    innerCategory.Code = Convert.ToString(dr["Code"]);
                    innerCategory.Name = Convert.ToString(dr["Name"]);
                    innerCategory.DepartmentID = Convert.ToInt32(dr["DepartmentID"]);
                    innerCategory.DepartmentName = Convert.ToString(dr["DepartmentName"]);

                    _category.Add(innerCategory);
                }
            }
        }

        /// <summary>
        /// Appends one borRmsItem per row; the row's LimitPoints column becomes the item's Points,
        /// so each item carries its own points for this limit.
        /// </summary>
        private void LoadItem(SqlConnection con)
        {
            DataSet ds = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectItem(con, ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    borRmsItem result = new borRmsItem();
                    result.ID = Convert.ToInt32(dr["ID"]);
                    result.ItemLookupCode = Convert.ToString(dr["ItemLookupCode"]);
                    result.Description = Convert.ToString(dr["Description"]);
                    result.ItemType =(ItemType) Convert.ToInt32(dr["ItemType"]);
                    result.Department = Convert.ToString(dr["Department"]);
                    result.DepartmentID = Convert.ToInt32(dr["DepartmentID"]);
                    result.Category = Convert.ToString(dr["Category"]);
                    result.CategoryID = Convert.ToInt32(dr["CategoryID"]);
                    result.Points = Convert.ToDouble(dr["LimitPoints"]);

                    _item.Add(result);
                }
            }
        }

        /// <summary>
        /// Appends one Customer per row from the account number, name, company and phone columns.
        /// </summary>
        private void LoadCustomers(SqlConnection con)
        {
            DataSet ds = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectCustomer(con, ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    Customer innerCustomer = new Customer();
                    innerCustomer.ID = Convert.ToInt32(dr["ID"]);
                    innerCustomer.AccountNumber = Convert.ToString(dr["AccountNumber"]);
                    innerCustomer.LastName = Convert.ToString(dr["LastName"]);
                    innerCustomer.FirstName = Convert.ToString(dr["FirstName"]);
                    innerCustomer.Company = Convert.ToString(dr["Company"]);
                    innerCustomer.PhoneNumber = Convert.ToString(dr["PhoneNumber"]);

                    _customers.Add(innerCustomer);
                }
            }
        }

        /// <summary>
        /// Same mapping as LoadCustomers, but reads the employee query and fills the Employees
        /// list.
        /// </summary>
        private void LoadEmployee(SqlConnection con)
        {
            DataSet ds = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectEmployee(con, ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    Customer innerCustomer = new Customer();
                    innerCustomer.ID = Convert.ToInt32(dr["ID"]);
                    innerCustomer.AccountNumber = Convert.ToString(dr["AccountNumber"]);
                    innerCustomer.LastName = Convert.ToString(dr["LastName"]);
                    innerCustomer.FirstName = Convert.ToString(dr["FirstName"]);
                    innerCustomer.Company = Convert.ToString(dr["Company"]);
                    innerCustomer.PhoneNumber = Convert.ToString(dr["PhoneNumber"]);

                    _Employees.Add(innerCustomer);
                }
            }
        }

        /// <summary>
        /// The interest rate column name contains spaces, and its value is kept as a string rather
        /// than a number.
        /// </summary>
        private void LoadAccountTypes(SqlConnection con)
        {
            DataSet ds = JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectLimitAccountType(con, ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    SelneRia.POS.Models.AccountType innerAcctType = new SelneRia.POS.Models.AccountType();
                    innerAcctType.ID = Convert.ToInt32(dr["ID"]);
                    innerAcctType.Code = Convert.ToString(dr["Code"]);
                    innerAcctType.Description = Convert.ToString(dr["Description"]);
                    innerAcctType.AnnualInterestRate = Convert.ToString(dr["Annual Interest Rate"]);

                    _accType.Add(innerAcctType);
                }
            }
        }
        #endregion
        /// <summary>
        /// Must be assigned before Validate runs, because Validate invokes it directly with an
        /// RREventArgs of code 0 and a resource message on each failure.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;
        /// <summary>
        /// Returns false for an empty code, or for a code that SelectDuplicateCode reports as a
        /// duplicate given the current ID and code; otherwise returns true.
        /// </summary>
        public   bool Validate()
        {
             
            if(string.IsNullOrEmpty(LimitCode))
            {
                ValidationResult(new ResetEvents.RREventArgs(0, AppResource.VAL_CODEBLANCK));
                return false;
            }
            
            else
            {
                SqlConnection con = new SqlConnection(JaldeVia.DbRms.Session.ConnectionString);
                con.Open();

                // The duplicate check needs a database round trip, so it runs only after the
                // empty-code test has passed.
                if(JaldeVia.DbRms.DO.CommandPurchaseLimit.SelectDuplicateCode(con,ID, LimitCode)==true)
                {
                    con.Close();
                    ValidationResult(new ResetEvents.RREventArgs(0, AppResource.VAL_CODEUNIQUE));

                    return false;
                }

                else
                {
                    con.Close();
                    return true;
                }               
            }     
        }
        #endregion 
    }
}
