using System;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Argument checks for the enum-to-list helpers.
    /// </summary>
    public static class ConvertExt
    {
        /// <summary>
        /// Throws unless type is an enum type.
        /// </summary>
        public static void CheckEnumType(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (!type.IsEnum) throw new ArgumentException("Type '" + type.FullName + "' is not an enum type.", "type");
        }
    }
}
