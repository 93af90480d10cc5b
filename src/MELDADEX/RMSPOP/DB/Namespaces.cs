// Namespaces of the data layer that files import with `using` but take no type from; an empty
// declaration is enough for the using directive (or alias) to compile.
namespace MELDADEX.RMSPOP.DB.Common { }
namespace MELDADEX.RMSPOP.DB.DO { }
namespace MELDADEX.RMSPOP.DB.Struct { }
namespace MELDADEX.RMSPOP.DB.DataServices { }

namespace MELDADEX.RMSPOP.DB.ExtMethods
{
    public static class StringExtensions
    {
        /// <summary>The first length characters of text (all of it when shorter; "" for null).</summary>
        public static string SafeLeft(this string text, int length)
        {
            if (string.IsNullOrEmpty(text) || length <= 0) return string.Empty;
            return text.Length <= length ? text : text.Substring(0, length);
        }
    }
}
