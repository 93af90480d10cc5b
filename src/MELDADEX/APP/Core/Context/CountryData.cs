using MELDADEX.APP.ServiceClient;

namespace MELDADEX.APP.Core.Context
{
    /// <summary>The countries (with their states) offered on address fields.</summary>
    public class CountryData
    {
        public CountryInfo[] Countries { get; set; }
    }
}
