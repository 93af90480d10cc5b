/*
 * Empty helper class holding only a parameterless constructor.
 */
using System.Data.SqlClient;

using static GlobalRMS.DbRms;
namespace MELDADEX.RMSPOP.Forms
{
    public class PosTranHelper
    {
        public PosTranHelper()
        {

        }


    }

}
