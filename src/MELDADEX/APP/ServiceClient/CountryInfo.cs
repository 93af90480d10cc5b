namespace MELDADEX.APP.ServiceClient
{
    /// <summary>One country and its states or provinces.</summary>
    public class CountryInfo
    {
        public string Country { get; set; }

        public string[] States { get; set; }
    }
}
