/*
 * Reads and writes string values under HKEY_LOCAL_MACHINE keys, with path constants for the
 * picture folders.
 */
using System;
using Microsoft.Win32;

namespace MELDADEX.RMSPOP.Forms
{
    public class RegistryData
    {
        private const string cCount = "Count";

        private const string cRMSHookKey = "SOFTWARE\\Microsoft\\Retail Management System\\Store Operations\\Hooks";

        public const string cRMSStorePicturePath = "SOFTWARE\\Microsoft\\Retail Management System\\Store Operations\\Manager\\Path";
        public const string cRMSHQPicturePath = "SOFTWARE\\Microsoft\\Retail Management System\\Headquarters\\Manager\\Path";
        public const string cPictureValue = "Pictures";

        /// <summary>
        /// Returns "" for an empty value name or a missing key; a missing value yields null, and a
        /// non-string value fails the cast.
        /// </summary>
        public static string GetData(string Key, string strValue)
        {
            if (strValue.Equals(""))
            {
                return "";
            }

            RegistryKey rk = Registry.LocalMachine.OpenSubKey(Key, false);
            if (rk == null) return "";
            return (string)rk.GetValue(strValue);
        }

        /// <summary>
        /// Does nothing for an empty value name; otherwise opens the key for writing and stores the
        /// data as a string value.
        /// </summary>
        public static void SetValueAndData(string Key, string strValue, string strData)
        {
            if (!strValue.Equals(""))
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(Key, true);
                rk.SetValue(strValue, strData);
            }
        }
    }
}
