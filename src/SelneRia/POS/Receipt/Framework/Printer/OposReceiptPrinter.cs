using System;
using System.Text;
using Microsoft.PointOfService;

namespace SelneRia.POS.Receipt.Framework.Printer
{
    /// <summary>
    /// Prints on a POS receipt printer device, by its device name: plain text lines, the paper
    /// cut after each page. The device is opened, claimed and enabled for the print and released
    /// and closed afterwards, also when printing fails.
    /// </summary>
    public class OposReceiptPrinter : ReceiptPrinterBase
    {
        private const int ClaimTimeout = 1000;
        private readonly string _deviceName;

        public OposReceiptPrinter(string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName))
                throw new ArgumentException("A POS printer is named by its device name.", "deviceName");
            _deviceName = deviceName;
        }

        internal override void Output(ReceiptLayout layout)
        {
            PosPrinter printer = new PosPrinter(_deviceName);
            printer.Open();
            try
            {
                printer.Claim(ClaimTimeout);
                printer.DeviceEnabled = true;
                foreach (ReceiptPage page in layout.Pages)
                {
                    StringBuilder text = new StringBuilder();
                    foreach (ReceiptLine line in page.Lines)
                        text.Append(line.PlainText.TrimEnd()).Append('\n');
                    printer.PrintNormal(PrinterStation.Receipt, text.ToString());
                    printer.CutPaper(100);
                }
                printer.DeviceEnabled = false;
                printer.Release();
            }
            finally
            {
                printer.Close();
            }
        }
    }
}
