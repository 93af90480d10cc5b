using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace MELDADEX.APP.ServiceClient
{
    /// <summary>JSON texts of the central service to and from the service client's classes.</summary>
    internal static class Json
    {
        public static string Write(object value)
        {
            if (value == null) return "{}";
            DataContractJsonSerializer s = new DataContractJsonSerializer(value.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                s.WriteObject(ms, value);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>The object a reply describes; null for an empty reply, "{}" or a connection error.</summary>
        public static object Read(string json, Type type)
        {
            if (string.IsNullOrWhiteSpace(json) || json.Trim() == "{}" || json == RestServiceHelper.SERVER_CONNECT_ERROR)
                return null;
            DataContractJsonSerializer s = new DataContractJsonSerializer(type);
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                return s.ReadObject(ms);
        }

        public static T Read<T>(string json) where T : class
        {
            return (T)Read(json, typeof(T));
        }
    }
}
