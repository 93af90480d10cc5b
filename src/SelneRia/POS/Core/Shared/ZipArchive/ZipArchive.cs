using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace SelneRia.POS.Core.Shared.ZipArchive
{
    /// <summary>
    /// Receipt texts kept compressed: the UTF-8 text packed with GZip (or zlib) and written as
    /// base64.
    /// </summary>
    public static class ZipArchive
    {
        /// <summary>
        /// True when the text is base64 whose bytes start with a GZip or zlib header.
        /// </summary>
        public static bool IsCompressed(string text)
        {
            byte[] data = FromBase64(text);
            return data != null && (IsGZip(data) || IsZlib(data));
        }

        /// <summary>
        /// Unpacks compressed text. Text that is not compressed comes back as it is, and
        /// compressed text that can't be unpacked (damaged) gives an empty string.
        /// </summary>
        public static string Decompress(string text)
        {
            byte[] data = FromBase64(text);
            if (data == null || !(IsGZip(data) || IsZlib(data)))
                return text;

            try
            {
                using (MemoryStream input = new MemoryStream(data))
                {
                    Stream unpack;
                    if (IsGZip(data))
                    {
                        unpack = new GZipStream(input, CompressionMode.Decompress);
                    }
                    else
                    {
                        // zlib: a 2-byte header in front of the deflate data.
                        input.Position = 2;
                        unpack = new DeflateStream(input, CompressionMode.Decompress);
                    }
                    using (unpack)
                    using (StreamReader reader = new StreamReader(unpack, Encoding.UTF8, true))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        private static byte[] FromBase64(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;

            string trimmed = text.Trim();
            if (trimmed.Length % 4 != 0)
                return null;
            try
            {
                return Convert.FromBase64String(trimmed);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static bool IsGZip(byte[] data)
        {
            return data.Length >= 10 && data[0] == 0x1F && data[1] == 0x8B && data[2] == 8;
        }

        private static bool IsZlib(byte[] data)
        {
            // CMF 0x78 (deflate, 32K window) and a header whose 16-bit value is a multiple of 31.
            return data.Length >= 2 && data[0] == 0x78 && ((data[0] << 8) | data[1]) % 31 == 0;
        }
    }
}
