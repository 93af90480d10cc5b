// Stand-in for the POS device SDK (namespace Microsoft.PointOfService), which is Windows-only and
// can't be had here. PosExplorer lists the devices named in "PosDevices.txt" beside the program
// (one device a line: "DeviceType;ServiceObjectName", e.g. "PosPrinter;Receipt"), plus one
// receipt printer, "FilePrinter", that every machine has. PosPrinter prints into a text file:
// "<ServiceObjectName>.prn" beside the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.PointOfService
{
    public class DeviceInfo
    {
        public string ServiceObjectName { get; private set; }

        internal DeviceInfo(string serviceObjectName)
        {
            ServiceObjectName = serviceObjectName;
        }
    }

    public class DeviceCollection : IEnumerable
    {
        private readonly List<DeviceInfo> _devices = new List<DeviceInfo>();

        internal void Add(DeviceInfo device)
        {
            _devices.Add(device);
        }

        public IEnumerator GetEnumerator()
        {
            return _devices.GetEnumerator();
        }
    }

    public class PosExplorer
    {
        private const string FilePrinterName = "FilePrinter";

        /// <summary>
        /// owner receives device events on its thread; this stand-in raises none.
        /// </summary>
        public PosExplorer(System.ComponentModel.ISynchronizeInvoke owner)
        {
        }

        public DeviceCollection GetDevices(string type)
        {
            DeviceCollection devices = new DeviceCollection();
            if (string.Equals(type, "PosPrinter", StringComparison.OrdinalIgnoreCase))
                devices.Add(new DeviceInfo(FilePrinterName));

            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PosDevices.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(';');
                    if (parts.Length == 2 && string.Equals(parts[0].Trim(), type, StringComparison.OrdinalIgnoreCase)
                        && parts[1].Trim().Length > 0)
                        devices.Add(new DeviceInfo(parts[1].Trim()));
                }
            }
            return devices;
        }
    }

    public enum PrinterStation
    {
        Receipt = 2,
    }

    /// <summary>
    /// A receipt printer that writes what it prints to "&lt;name&gt;.prn" beside the program.
    /// </summary>
    public class PosPrinter
    {
        private readonly string _file;
        private bool _open;

        public PosPrinter(string serviceObjectName)
        {
            _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, serviceObjectName + ".prn");
        }

        public bool DeviceEnabled { get; set; }

        public void Open()
        {
            _open = true;
        }

        public void Claim(int timeout)
        {
            if (!_open) throw new InvalidOperationException("The printer is not open.");
        }

        public void PrintNormal(PrinterStation station, string data)
        {
            if (!_open || !DeviceEnabled) throw new InvalidOperationException("The printer is not open and enabled.");
            File.AppendAllText(_file, data ?? string.Empty, Encoding.UTF8);
        }

        public void CutPaper(int percentage)
        {
            PrintNormal(PrinterStation.Receipt, Environment.NewLine + new string('-', 40) + Environment.NewLine);
        }

        public void Release()
        {
        }

        public void Close()
        {
            _open = false;
            DeviceEnabled = false;
        }
    }
}
