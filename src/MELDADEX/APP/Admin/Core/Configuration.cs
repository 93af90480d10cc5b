using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace MELDADEX.APP.Admin.Core
{
    /// <summary>Which part of the workstation's configuration to read.</summary>
    public enum rrappConfigurationType
    {
        Store = 0,
        Register = 1,
        Workstation = 2,
        Path = 3
    }

    /// <summary>Style of a custom POS button: disabled, or running an internal command.</summary>
    public enum EnumStyle
    {
        Disabled = 0,
        InternalCommand = 1
    }

    /// <summary>
    /// The configuration of this workstation: which register it is and its store logo, and the
    /// folders for pictures and receipt templates.
    /// </summary>
    public class rrappConfiguration
    {
        public rrappConfiguration(rrappConfigurationType type, RegisterSettings register, PathSettings path)
        {
            Type = type;
            Register = register;
            Path = path;
        }

        public rrappConfigurationType Type { get; private set; }

        public RegisterSettings Register { get; private set; }

        public PathSettings Path { get; private set; }

        /// <summary>The register this workstation is.</summary>
        public class RegisterSettings
        {
            public int Number { get; set; }

            /// <summary>File name of the logo printed on exports and receipts; empty for none.</summary>
            public string StoreLogo { get; set; }
        }

        /// <summary>Folders the workstation keeps its files in.</summary>
        public class PathSettings
        {
            public string Pictures { get; set; }

            public string Receipts { get; set; }
        }
    }

    /// <summary>
    /// Reads the workstation configuration from the program's settings (App.config appSettings):
    /// RegisterNumber (default 1), StoreLogo (default none), PicturesPath and ReceiptsPath
    /// (default the Pictures and Receipts folders beside the program). Relative folders are taken
    /// from the program's folder.
    /// </summary>
    public static class ConfigurationManagement
    {
        /// <summary>
        /// The configuration of one kind. The name selects a workstation other than this one, which
        /// only this one is known here: any name reads this workstation's settings.
        /// </summary>
        public static rrappConfiguration Read(string name, rrappConfigurationType type)
        {
            rrappConfiguration.RegisterSettings register = new rrappConfiguration.RegisterSettings();
            int number;
            register.Number = int.TryParse(Setting("RegisterNumber"), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 1;
            register.StoreLogo = Folder(Setting("StoreLogo"), null) ?? string.Empty;

            rrappConfiguration.PathSettings path = new rrappConfiguration.PathSettings();
            path.Pictures = Folder(Setting("PicturesPath"), "Pictures");
            path.Receipts = Folder(Setting("ReceiptsPath"), "Receipts");

            return new rrappConfiguration(type, register, path);
        }

        private static string Setting(string key)
        {
            try
            {
                return ConfigurationManager.AppSettings[key];
            }
            catch (ConfigurationErrorsException)
            {
                return null;
            }
        }

        private static string Folder(string value, string fallback)
        {
            string v = string.IsNullOrEmpty(value) ? fallback : value;
            if (string.IsNullOrEmpty(v)) return null;
            return System.IO.Path.IsPathRooted(v) ? v : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, v);
        }
    }
}
