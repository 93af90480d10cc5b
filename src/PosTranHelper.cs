using System.Data.SqlClient;

using DO = GlobalRMS.DbRms.DO;
namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Has no members beyond its public parameterless constructor.
    /// </summary>
    public class PosTranHelper
    {
        public PosTranHelper()
        {

        }


    }

}
