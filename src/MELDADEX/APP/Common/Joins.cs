namespace MELDADEX.APP.Common
{
    /// <summary>The program's validation delegates (MELDADEX.RMSPOP.Forms.CommonEvents) under the framework's name.</summary>
    public class CommonEvents : MELDADEX.RMSPOP.Forms.CommonEvents
    {
    }

    /// <summary>The program's shared managers (MELDADEX.RMSPOP.Forms.GlobalRMS) under the framework's name.</summary>
    public class GlobalRMS : MELDADEX.RMSPOP.Forms.GlobalRMS
    {
        private GlobalRMS()
        {
        }
    }
}
