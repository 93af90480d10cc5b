using System;
using System.Data.SqlClient;

namespace MELDADEX.APP.BO
{
    /// <summary>One system record of RR_APPDATA: its text.</summary>
    public class recSysAppData
    {
        public int ID { get; set; }

        public string Text { get; set; }
    }

    /// <summary>Reads system records (RR_APPDATA, by ID) from the context's database.</summary>
    public class boSysAppData
    {
        private readonly ISessionContext _context;

        public boSysAppData(ISessionContext context)
        {
            _context = context;
        }

        /// <summary>The record with the ID, or null when there is none.</summary>
        public recSysAppData Get(ISessionContext context, int id)
        {
            ISessionContext ctx = context ?? _context;
            if (ctx == null || ctx.Access == null) throw new ArgumentNullException("context");
            using (SqlConnection cn = new SqlConnection(ctx.Access.ConnectionString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT Text FROM RR_APPDATA WHERE ID = @ID", cn);
                cmd.Parameters.AddWithValue("@ID", id);
                object text = cmd.ExecuteScalar();
                if (text == null) return null;
                return new recSysAppData { ID = id, Text = text == DBNull.Value ? string.Empty : Convert.ToString(text) };
            }
        }
    }
}
