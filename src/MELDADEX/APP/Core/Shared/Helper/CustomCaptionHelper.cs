using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MELDADEX.APP.Core.Shared.Helper
{
    /// <summary>The customer's custom fields, by the style number CustomCaption.Style stores for each.</summary>
    public enum CustomCaptionStyleCustomer
    {
        CustomText1 = 1,
        CustomText2 = 2,
        CustomText3 = 3,
        CustomText4 = 4,
        CustomText5 = 5,
        CustomNumber1 = 6,
        CustomNumber2 = 7,
        CustomNumber3 = 8,
        CustomNumber4 = 9,
        CustomNumber5 = 10,
        CustomDate1 = 11,
        CustomDate2 = 12,
        CustomDate3 = 13,
        CustomDate4 = 14,
        CustomDate5 = 15
    }

    /// <summary>
    /// The captions the store gave its custom fields (table CustomCaption: Style, Caption). Init
    /// reads them; a field without a caption gives an empty text.
    /// </summary>
    public static class CustomCaptionHelper
    {
        private static readonly Dictionary<CustomCaptionStyleCustomer, string> _customer = new Dictionary<CustomCaptionStyleCustomer, string>();

        /// <summary>Customer field captions; every CustomCaptionStyleCustomer is present.</summary>
        public static IDictionary<CustomCaptionStyleCustomer, string> CustomerCustomCaptions
        {
            get { return _customer; }
        }

        /// <summary>
        /// Reads the captions from the database of the connection string given, or the session's
        /// database when null.
        /// </summary>
        public static void Init(string connectionString)
        {
            string cs = connectionString ?? global::GlobalRMS.DbRms.Session.ConnectionString;
            Dictionary<int, string> captions = new Dictionary<int, string>();
            using (SqlConnection cn = new SqlConnection(cs))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT Style, Caption FROM CustomCaption WHERE Style BETWEEN @First AND @Last", cn);
                cmd.Parameters.AddWithValue("@First", (int)CustomCaptionStyleCustomer.CustomText1);
                cmd.Parameters.AddWithValue("@Last", (int)CustomCaptionStyleCustomer.CustomDate5);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                        captions[Convert.ToInt32(r["Style"])] = r["Caption"] == DBNull.Value ? string.Empty : Convert.ToString(r["Caption"]);
                }
            }

            lock (_customer)
            {
                _customer.Clear();
                foreach (CustomCaptionStyleCustomer style in Enum.GetValues(typeof(CustomCaptionStyleCustomer)))
                {
                    string caption;
                    _customer[style] = captions.TryGetValue((int)style, out caption) ? caption : string.Empty;
                }
            }
        }
    }
}
