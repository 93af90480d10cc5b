/*
 * Holds the definitions of five user fields, Field1 to Field5, for one profile and moves them
 * between the database and the caller. Load(profileID) records the profile, and Load() reads that
 * profile's rows into the five fields by position. DataSource hands the fields out, Validate
 * checks them, and Save writes them inside a transaction the caller supplies. Save derives each
 * field's Number from the profile set by Load, so Load(int) has to run first for any profile other
 * than 0.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using System;
using System.Data;


namespace MELDADEX.RMSPOP.Forms
{
    public class UserField
    {
        List<borUserField> _userFields;

        /// <summary>
        /// Always exactly five entries, each with ID and UserField set to the same value; the other
        /// members keep their defaults until Load fills them.
        /// </summary>
        public UserField()
        {
            _userFields = new List<borUserField>();
            _userFields.Add(new borUserField { ID = enumID.Field1,UserField = enumID.Field1});
             _userFields.Add(new borUserField { ID = enumID.Field2,UserField = enumID.Field2});
             _userFields.Add(new borUserField { ID = enumID.Field3,UserField = enumID.Field3});
             _userFields.Add(new borUserField { ID = enumID.Field4,UserField = enumID.Field4});
             _userFields.Add(new borUserField { ID = enumID.Field5,UserField = enumID.Field5});
        }

        /// <summary>
        /// Stays 0 until Load(int) sets it; both Load() and Save read it.
        /// </summary>
        private int _profileID;
        public DataSet SelectDimention(int ID)
        {
            try
            {
                DataSet ds = new DataSet();
                SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The connection is opened before the try, so a failure to open propagates to the caller.
        /// A failure in the query is reported through HandleError, and null is returned.
        /// </summary>
        public DataSet LoadTitle()
        {
            SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction tran = null;
            DataSet ds = null;
            cn.Open();
            try
            {
                ds = GlobalRMS.DbRms.DO.CommandUserFields.SelectTitle(cn);
                cn.Close();
            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                cn.Close();
                GlobalRMS.HandleError(ex.Message);
            }
            return ds;
        }

        public void Load(int profileID)
        {
            _profileID = profileID;
            Load();
        }

        /// <summary>
        /// Reads the rows for _profileID; an empty first table leaves the five fields unchanged.
        /// </summary>
        public void Load()
        {
            SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlTransaction tran = null;
            DataSet ds = null;
            cn.Open();
            try
            {
                ds = GlobalRMS.DbRms.DO.CommandUserFields.SelectUserFields(cn,_profileID );
                if (ds.Tables[0].Rows.Count > 0)
                {
                    AssignUserFields(ds);
                }
                cn.Close();
            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                cn.Close();
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Rows are matched by position (row 0 to Field1 and so on), not by their Number. With
        /// fewer than five rows, the first missing index throws, and Load's catch reports it after
        /// the earlier fields have already been changed.
        /// </summary>
        private void AssignUserFields(DataSet dsUF)
        {
            for (int i = 0; i < 5; i++) 
            {
                borUserField f = new borUserField();

                DataRow dr = dsUF.Tables[0].Rows[i];
                _userFields[i].Number = System.Convert.ToInt16( dr["Number"]);
                _userFields[i].FieldName = System.Convert.ToString(dr["Name"]);
                _userFields[i].FieldType = (enumFieldType)System.Convert.ToInt16(dr["FType"]);
                _userFields[i].MaxLength = System.Convert.ToInt32(dr["Length"]);
                _userFields[i].Format =System.Convert.ToString(dr["Format"]);
                // Format1 is read only when FType is 1 or 3 and is set to 0 otherwise, while
                // Format2 is always read.
                if (System.Convert.ToInt16(dr["FType"]) == 3 || System.Convert.ToInt16(dr["FType"])==1)
                {
                    _userFields[i].Format1 = System.Convert.ToInt16(dr["Format1"]);
                }
                else
                {
                    _userFields[i].Format1 = 0;
                }

                _userFields[i].Format2 = System.Convert.ToInt16(dr["Format2"]);
                _userFields[i].ListValue = System.Convert.ToString(dr["ListValues"]);
            }
        }

        /// <summary>
        /// Returns a new array on each call, but it holds the same borUserField objects, so edits
        /// made through it change this instance's fields.
        /// </summary>
        public borUserField[] DataSource
        {
            get { return _userFields.ToArray(); }
        }

        /// <summary>
        /// Fields of type None are skipped. The first broken rule throws a ValidationException with
        /// the field's UserField appended, so this never returns false. A List field with a null
        /// ListValue throws a NullReferenceException instead.
        /// </summary>
        public bool Validate()
        {
            if (_userFields.Count > 0)
            {
                foreach (borUserField userField in _userFields)
                {
                    if (userField.FieldType != enumFieldType.None)
                    {
                        if (userField.FieldName == null || userField.FieldName.Trim().Length == 0)
                            throw new ValidationException(AppResource.VAL_ENTER_FIELD_NAME + " " + userField.UserField);

                        if (userField.FieldType == enumFieldType.Text)
                        {
                            if (userField.MaxLength == 0)
                                throw new ValidationException(AppResource.VAL_SPECIFY_MAX_LEN + " " + userField.UserField);
                        }
                        if (userField.FieldType == enumFieldType.List)
                        {
                            if (userField.ListValue.Trim().Length == 0)
                                throw new ValidationException(AppResource.VAL_SPECIFY_LIST_VAL + " " + userField.UserField);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the caller's transaction and neither commits nor rolls back, so any fields written
        /// before a failure stay in that transaction for the caller to settle.
        /// </summary>
        public bool Save(SqlTransaction tran)
        {
            bool bln = false;

            try
            {
                // Numbers start at 1 for profile 0. Otherwise "1" is put in front of the profile
                // ID and "0" after it, e.g. profile 25 gives 1250 to 1254 for the five fields, so
                // no two profiles share a number.
                int _ID = 0;
                if (_profileID != 0)
                    _ID = System.Convert.ToInt32("1" + _profileID.ToString() + "0");
                else
                    _ID = 1;


                foreach (borUserField userField in _userFields)
                {
                    // Convert.ToInt16 throws an OverflowException above 32767, e.g. profile 3300
                    // gives 133000. HandleError then reports it and Save returns false.
                    userField.Number = System.Convert.ToInt16(_ID);
                    AddUserFieldDetails(userField);
                    // Tries an update first and inserts the same table only when no row was
                    // updated, so saving twice updates rather than duplicates.
                    if (GlobalRMS.DbRms.DO.CommandUserFields.UpdateUserFields(tran, hsUserField) == 0)
                        GlobalRMS.DbRms.DO.CommandUserFields.InsertUserFields(tran, hsUserField);
                    _ID++;
                }

                bln = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }

            return bln;
        }

        /// <summary>
        /// AddUserFieldDetails rebuilds this for each field just before the update or insert call
        /// reads it; between calls it holds only the last field's data.
        /// </summary>
        Hashtable hsUserField ;
        private void AddUserFieldDetails(borUserField borUserField)
        {
            hsUserField = new Hashtable();
            hsUserField["Number"] = borUserField.Number;
            hsUserField["FieldName"] = borUserField.FieldName;
            hsUserField["FieldType"] = borUserField.FieldType;
            hsUserField["MaxLength"] = borUserField.MaxLength;
            // An empty or null Format is stored as a single space, so "" becomes " ".
            hsUserField["Format"] = (string.IsNullOrEmpty(borUserField.Format) ? " " : borUserField.Format);
            hsUserField["Format1"] = borUserField.Format1;
            hsUserField["Format2"] = borUserField.Format2;
            hsUserField["ListValues"] = borUserField.ListValue;
        }
    }
}
