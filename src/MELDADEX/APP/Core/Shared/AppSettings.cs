/*
 * Builds each group of settings on the first read of its property and keeps it in a static field,
 * so later reads return that same object and later edits to the configuration are not seen.
 * Setting turns a missing or empty appSetting into null, so that the ?? defaults and the fallback
 * of Number apply to both cases alike. Number parses integers with the invariant culture and
 * returns the fallback it is given for text it cannot parse.
 */
using System;
using System.Configuration;
using System.Globalization;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The program's settings from App.config: the store database (connection string "Store",
    /// appSetting DatabaseType, default SQL) and outgoing mail (appSettings SmtpHost, SmtpPort,
    /// and optionally SmtpAuth, SmtpUser, SmtpPassword, SmtpFrom, SmtpSsl). Read once, on first use.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// Null until Database is first read; after that it holds the one DatabaseSettings every
        /// caller shares.
        /// </summary>
        private static DatabaseSettings _database;
        private static SmtpSettings _smtp;

        public static DatabaseSettings Database
        {
            get
            {
                if (_database == null)
                {
                    DatabaseSettings d = new DatabaseSettings();
                    ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["Store"];
                    // A config file without a "Store" entry leaves ConnectionString null instead
                    // of throwing here.
                    d.ConnectionString = cs != null ? cs.ConnectionString : null;
                    DatabaseType type;
                    // The parse ignores case, so "corporate" gives Corporate, and numeric text
                    // such as "4" gives Centralized; a missing setting or a name not in the enum
                    // gives SQL.
                    d.DatabaseType = Enum.TryParse(Setting("DatabaseType"), true, out type) ? type : DatabaseType.SQL;
                    _database = d;
                }
                return _database;
            }
        }

        public static SmtpSettings SMTPConfiguration
        {
            get
            {
                // Set on the first read; changes a caller makes to the returned object are seen by
                // every later caller.
                if (_smtp == null)
                {
                    SmtpSettings s = new SmtpSettings();
                    s.SmtpHost = Setting("SmtpHost") ?? "localhost";
                    // Missing or unparsable text gives 25; "587" gives 587.
                    s.SmtpPort = Number(Setting("SmtpPort"), 25);
                    // Missing or unparsable text gives 0.
                    s.SmtpAuth = Number(Setting("SmtpAuth"), 0);
                    s.UserName = Setting("SmtpUser") ?? string.Empty;
                    s.Password = Setting("SmtpPassword") ?? string.Empty;
                    s.EmailFrom = Setting("SmtpFrom") ?? string.Empty;
                    // Only the text "true", in any case, turns this on; "1" or "yes" leave it
                    // false.
                    s.RequireSecureConnection = string.Equals(Setting("SmtpSsl"), "true", StringComparison.OrdinalIgnoreCase);
                    _smtp = s;
                }
                return _smtp;
            }
        }

        private static string Setting(string key)
        {
            string v = ConfigurationManager.AppSettings[key];
            // Empty text counts as missing, so SmtpHost="" ends up as "localhost".
            return string.IsNullOrEmpty(v) ? null : v;
        }

        private static int Number(string text, int fallback)
        {
            int n;
            // NumberStyles.Integer allows surrounding spaces and a sign, so " 587 " parses, while
            // "25.0" or "2,5" fall back.
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : fallback;
        }

        public class DatabaseSettings
        {
            public DatabaseType DatabaseType { get; set; }

            public string ConnectionString { get; set; }
        }

        public class SmtpSettings
        {
            public string SmtpHost { get; set; }

            public int SmtpPort { get; set; }

            /// <summary>Authentication method number (0: none).</summary>
            public int SmtpAuth { get; set; }

            public string UserName { get; set; }

            public string Password { get; set; }

            public string EmailFrom { get; set; }

            public bool RequireSecureConnection { get; set; }
        }
    }
}
