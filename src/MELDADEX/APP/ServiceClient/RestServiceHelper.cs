using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace MELDADEX.APP.ServiceClient
{
    /// <summary>
    /// Calls the central accounts-receivable service over HTTP. Its base address is the
    /// appSetting ARServiceUrl (for example "http://hq:8080/api/"); without one the service counts
    /// as not running. Replies are the service's JSON texts.
    /// </summary>
    public static class RestServiceHelper
    {
        /// <summary>What QueryApi and PostApi return when the service cannot be reached.</summary>
        public const string SERVER_CONNECT_ERROR = "The central service could not be reached. Check the connection and try again.";

        private const int HealthTimeoutMs = 3000;

        /// <summary>The service's base address, ending in '/', or null when none is set.</summary>
        public static string BaseUrl
        {
            get
            {
                string url = ConfigurationManager.AppSettings["ARServiceUrl"];
                if (string.IsNullOrWhiteSpace(url)) return null;
                url = url.Trim();
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>True when the service answers its health query.</summary>
        public static bool CheckServerHealth()
        {
            string baseUrl = BaseUrl;
            if (baseUrl == null) return false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseUrl + "health");
                request.Method = "GET";
                request.Timeout = HealthTimeoutMs;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    return (int)response.StatusCode < 400;
            }
            catch (WebException)
            {
                return false;
            }
            catch (UriFormatException)
            {
                return false;
            }
        }

        /// <summary>GET of a path under the base address; the reply text, or SERVER_CONNECT_ERROR.</summary>
        public static async Task<string> QueryApi(string path)
        {
            string baseUrl = BaseUrl;
            if (baseUrl == null) return SERVER_CONNECT_ERROR;
            try
            {
                using (WebClient client = NewClient())
                    return await client.DownloadStringTaskAsync(new Uri(baseUrl + path.TrimStart('/'))).ConfigureAwait(false);
            }
            catch (WebException)
            {
                return SERVER_CONNECT_ERROR;
            }
            catch (UriFormatException)
            {
                return SERVER_CONNECT_ERROR;
            }
        }

        /// <summary>POST of a JSON text to a path under the base address; the reply text, or SERVER_CONNECT_ERROR.</summary>
        public static async Task<string> PostApi(string path, string json)
        {
            string baseUrl = BaseUrl;
            if (baseUrl == null) return SERVER_CONNECT_ERROR;
            try
            {
                using (WebClient client = NewClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    return await client.UploadStringTaskAsync(new Uri(baseUrl + path.TrimStart('/')), "POST", json ?? "{}").ConfigureAwait(false);
                }
            }
            catch (WebException)
            {
                return SERVER_CONNECT_ERROR;
            }
            catch (UriFormatException)
            {
                return SERVER_CONNECT_ERROR;
            }
        }

        /// <summary>Runs a call to the end and gives its text (for callers without async).</summary>
        internal static string Run(Func<Task<string>> call)
        {
            return Task.Run(call).Result;
        }

        private static WebClient NewClient()
        {
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            client.Headers[HttpRequestHeader.Accept] = "application/json";
            return client;
        }
    }
}
