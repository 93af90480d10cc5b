// The program's shared managers (MELDADEX.RMSPOP.Forms.GlobalRMS: DbRms, Lookup, TableSchema,
// HandleError …) under the other names the code reaches them by. Each is the same class.
// (MELDADEX.APP.Common, MELDADEX.SR.Rules and MELDADEX.JALLAFEN.Forms have their own.) In the
// namespaces MELDADEX.RMSPOP and MELDADEX.POP the name would otherwise mean the namespace GlobalRMS.

namespace MELDADEX.RMSPOP.Common
{
    public class GlobalRMS : MELDADEX.RMSPOP.Forms.GlobalRMS
    {
        protected GlobalRMS()
        {
        }
    }
}

namespace MELDADEX.RMSPOP.Common.SC
{
    public class ApplicationService : MELDADEX.RMSPOP.Forms.GlobalRMS
    {
        protected ApplicationService()
        {
        }
    }
}

namespace MELDADEX.RMSPOP
{
    public class GlobalRMS : MELDADEX.RMSPOP.Forms.GlobalRMS
    {
        protected GlobalRMS()
        {
        }
    }
}

namespace MELDADEX.POP
{
    public class GlobalRMS : MELDADEX.RMSPOP.Forms.GlobalRMS
    {
        protected GlobalRMS()
        {
        }
    }
}
