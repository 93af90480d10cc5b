/*
 * Holds mask settings, a Mandatory flag set and a Calculation, and moves them between the database
 * and the global GlobalRMS.MaskOption as one serialized string. LoadMaskOptions reads the stored
 * string and replaces the global instance with the deserialized object, leaving this instance
 * unchanged. SaveMaskOptions serializes the global instance and updates the stored row, inserting
 * one when none was updated.
 */
using System.Text;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.DB;

namespace MELDADEX.RMSPOP.Forms
{
    public class MaskOption
    {
        string strMaskOption;
        private Mandatory _Mandatory;
        private Calculation _Calculation;

        /// <summary>
        /// Creates both parts so that neither is null on a new instance.
        /// </summary>
        public  MaskOption()
        {
            _Mandatory = new Mandatory();
            _Calculation = new Calculation();
        }
        #region Properties
        public Mandatory Mandatory { get { return _Mandatory; } set { _Mandatory = value; } }
        public Calculation Calculation { get { return _Calculation; } set { _Calculation = value; } }


        #endregion

        #region Methods
        public bool LoadMaskOptions()
        {
            SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cnn.Open();

            SqlDataReader rdr = GlobalRMS.DbRms.DO.CommandMaskOption.SelectMaskOptions(cnn);

            using (rdr)
            {
                // No stored row: returns false and leaves the global options untouched.
                if (!rdr.HasRows)
                {
                    if (!rdr.IsClosed) rdr.Close();
                    return false;
                }
                rdr.Read();
                strMaskOption = rdr.GetString(rdr.GetOrdinal("MaskOptions"));
                rdr.Close();
                cnn.Close();
                // An empty stored string counts as success but keeps the current global options.
                if (strMaskOption.Length == 0)
                {
                    return true;
                }
                else
                {
                    
                    GlobalRMS.MaskOption = (MaskOption)GlobalRMS.DbRms.MaskGenerator.DeserializeObject(strMaskOption, typeof(MaskOption));

                }

            }
            if (!rdr.IsClosed) rdr.Close();
            cnn.Close();
            return true;
        }
        public bool SaveMaskOptions()
        {
            string strMaskOptions =
            GlobalRMS.DbRms.MaskGenerator.SerializeObject(GlobalRMS.MaskOption, typeof(MaskOption));

            using (SqlConnection cnn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                cnn.Open();
                // Zero rows updated means no settings row exists yet, so one is inserted. The
                // method returns true in both cases.
                int Res = GlobalRMS.DbRms.DO.CommandMaskOption.UpdateMaskOption(cnn, strMaskOptions);
                if (Res == 0)
                {
                    GlobalRMS.DbRms.DO.CommandMaskOption.InsertMaskOption(cnn, strMaskOptions);
                }
                cnn.Close();
            }
           
            return true;
        }
        #endregion

    }



}
