/*
 * Loads and saves the single customer policy record. Its XmlData column holds an
 * ExtendedProperties document with a MandatoryOptions bit mask and a PhoneMask string. The first
 * read of Config, CustomerOptions or the Options interface property runs LoadCustomerPolicy. That
 * method queries the table once, wraps the mask in an Options object and copies each option's bit
 * into the option list. Later reads return the cached values, and SaveCustomerPolicy writes to the
 * database without refreshing that cache.
 */
using MELDADEX.RMSPOP.Forms;
using System;
using MELDADEX.APP.Core.Shared;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;

namespace MELDADEX.POP.Helpers
{
    public sealed class CustomerPolicyHolder : ICustomerPolicyHolder
    {
        /// <summary>
        /// Doubles as the loaded flag: once set, LoadCustomerPolicy never queries again, even if
        /// the read failed and left a default model.
        /// </summary>
        private CustomerPolicyModel _config;
        private IOptions _options;
        private IEnumerable<CustomerPolicyOption> _customerOptions;
        
        IOptions ICustomerPolicyHolder.Options { get { return GetOptions(); } }

        public CustomerPolicyModel Config { get { LoadCustomerPolicy(); return _config; } }

        public IEnumerable<CustomerPolicyOption> CustomerOptions { get { LoadCustomerPolicy(); return _customerOptions; } }

        private IOptions GetOptions()
        {
            LoadCustomerPolicy();
            if (_options == null)
                _options = new Options(_config.MandatoryOptions);
            return _options;
        }

        private void LoadCustomerPolicy()
        {
            if (_config == null)
            {
                _config = ReadCustomerPolicy();
                _customerOptions = CustomerPolicyOptions.Options;

                if (_options == null)
                    _options = new Options(_config.MandatoryOptions);


                // Each option takes the bit at its BytePosition, counted from the rightmost binary
                // digit starting at 1. For a mask of 5 (binary 101), positions 1 and 3 are true, 2
                // is false, and 4 or higher is false because it lies past the mask's length.
                foreach (var option in _customerOptions)
                    option.Value = _options.OptionValueOf(option.BytePosition);
            }
        }

        private CustomerPolicyModel ReadCustomerPolicy()
        {
            CustomerPolicyModel policy = new CustomerPolicyModel();
            // ISNULL turns a missing property into 0, and the result takes the nvarchar type, so
            // an absent PhoneMask reads as the string "0". Only the first row returned is used.
            string sql = "SELECT ISNULL(CustomerPolicy.XmlData.value('(ExtendedProperties/Property[@Name=\"MandatoryOptions\"][1])[1]', 'nvarchar(100)'), 0) AS\r\n                [MandatoryOptions],\r\n                ISNULL(CustomerPolicy.XmlData.value('(ExtendedProperties/Property[@Name=\"PhoneMask\"][1])[1]', 'nvarchar(100)'), 0) AS\r\n                [PhoneMask]\r\n                FROM [CustomerPolicy]";
            using (SqlConnection sqlConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                // Open sits outside the try, so a connection failure reaches the caller instead of
                // HandleValidation.
                sqlConn.Open();
                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sqlConn, CommandType.Text, sql))
                    {
                        if (reader.Read())
                        {
                            // A stored mask that is not a whole number within the Int16 range
                            // throws here and is reported through the catch below.
                            policy.MandatoryOptions = Convert.ToInt16(reader["MandatoryOptions"]);
                            policy.PhoneMask = Convert.ToString(reader["PhoneMask"]);                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After a reported failure the method still returns a model, holding the
                    // defaults and any fields set before the error.
                    GlobalRMS.HandleValidation(ex.Message);
                }
            }
            return policy;
        }

        public void SaveCustomerPolicy(CustomerPolicyModel cust)
        {
            string sqlUpdate = "UPDATE [CustomerPolicy] SET [XMLData] = @XMLData";
            string sqlInsert = "INSERT INTO [CustomerPolicy] (#COLUMN_LIST)"
                + "Values(#VALUE_LIST)"; 

            using (SqlConnection sqlConn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                sqlConn.Open();
                try
                {               
                    // Builds the same shape the XPath in ReadCustomerPolicy looks for: Property
                    // elements keyed by their Name attribute, with the value as element text.
                    var customerPolicy = new XElement("ExtendedProperties",
                        new XElement("Property",
                                new XAttribute("Name", "MandatoryOptions"),
                                new XAttribute("Type", typeof(short).ToString()),
                                cust.MandatoryOptions
                        ),
                        new XElement("Property",
                                new XAttribute("Name", "PhoneMask"),
                                new XAttribute("Type", typeof(string).ToString()),
                                cust.PhoneMask
                        )
                    );

                    // The update has no WHERE clause, so it rewrites every row; a result of 0
                    // means the table is empty and a row must be inserted.
                    int result = SqlHelper.ExecuteNonQuery(sqlConn, CommandType.Text, sqlUpdate,
                        new SqlParameter("@XMLData", customerPolicy.ToString()));


                    if (result == 0)
                    {
                        string query = sqlInsert;
                        string columnParameter = "[XMLData]";
                        string valueParameter = "@XMLData";
                        
                        var parameters = new List<SqlParameter>() { { new SqlParameter("@XMLData", customerPolicy.ToString()) } };
                        // For SQL Server the insert also fills SyncGuid with a new GUID, giving
                        // INSERT INTO [CustomerPolicy] ([XMLData], [SyncGuid])Values(@XMLData,
                        // @SyncGuid); otherwise only XMLData is listed.
                        if (MELDADEX.APP.Core.Shared.AppSettings.Database.DatabaseType == APP.Core.Shared.Contracts.DatabaseType.SqlServer)
                        {
                            columnParameter += ", [SyncGuid]";
                            valueParameter += ", @SyncGuid";
                            parameters.Add(new SqlParameter("@SyncGuid", System.Guid.NewGuid().ToString()));
                        }
                        query = query.Replace("#COLUMN_LIST", columnParameter);
                        query = query.Replace("#VALUE_LIST", valueParameter);
                        SqlHelper.ExecuteNonQuery(sqlConn, CommandType.Text, query, parameters.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleValidation(ex.Message);
                }
            }
        }
    }
}
