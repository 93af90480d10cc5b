using PresentationCore = System.Windows.Controls;
using PresentationCore2 = System.Windows;
using System;
using System.Linq;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GlobalRMS;
using Microsoft.PointOfService;
using Microsoft.Win32;
using SelneRia.POS.Device.ReceiptPrinter;
using SelneRia.POS.Receipt.Builders;
using SelneRia.POS.Receipt.Framework.Models.ReceiptNode;
using SelneRia.POS.Receipt.Framework.Printer;
using SelneRia.POS.Receipt.Printers;
using SelneRia.POS.Core.Shared.Enumerations;
using MELDADEX.APP.Forms.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Sends a receipt either to an OPOS receipt printer or to a Windows print queue.
    /// </summary>
    public class ReceiptPrintManager
    {
        /// <summary>
        /// Print on window or OPOS printer.
        /// </summary>
        /// <param name="printerName">Name of the printer.</param>
        /// <param name="printerType">Type of the printer.</param>
        /// <param name="receiptData">The receipt data.</param>
        /// <param name="isGift"></param>
        public static void PrintOnPrinter(string printerName, PrinterType printerType, string receiptData, bool isGift = false)
        {
            // The XML is turned into a node tree first; the printing overload works only with
            // nodes.
            var serializer = new XMLReceiptBuilder();
            INode rootNode = serializer.SerializeDocument(receiptData);
            // Process if the printer type is Window and printer name is empty.
            if (printerType == PrinterType.Window && String.IsNullOrEmpty(printerName))
            {
                var printDialog = new PrintDialog();
                if (printDialog.ShowDialog() != DialogResult.OK) {
                    return;
                }
                printerName = printDialog.PrinterSettings.PrinterName;
            }

            PrintOnPrinter(printerName, printerType, rootNode, isGift);
        }

        /// <summary>
        /// Print on window or OPOS printer.
        /// </summary>
        /// <param name="printerName">Name of the printer.</param>
        /// <param name="printerType">Type of the printer.</param>
        /// <param name="receiptNode">The receipt node.</param>
        /// <param name="isGift"></param>
        public static void PrintOnPrinter(string printerName, PrinterType printerType, INode receiptNode, bool isGift = false)
        {
            // Any OPOS failure, whether opening or printing, is shown as printer-not-found. The
            // method then returns, so the queue lookup below applies only to Windows printers. The
            // OPOS path prints without the gift or duplicate flags.
            IReceiptPrinter receiptPrinter = null;
            switch (printerType)
            {
                case PrinterType.Printer:
                    try
                    {
                        receiptPrinter = new OposReceiptPrinter(printerName);                        
                        receiptPrinter.Print(receiptNode);
                    }
                    catch (Exception)
                    {
                        GlobalRMS.HandleError(AppResource.LBL_PRINTERNOTFOUND);
                    }
                    return;
                case PrinterType.Window:
                    receiptPrinter = new WindowReceiptPrinter(printerName);
                    break;
            }
            
            PrintOnQueue(printerName, receiptPrinter, receiptNode, isGift);
        }

        // System.Printing is Windows-only: its statements are kept out of PrintOnPrinter, so the
        // OPOS branch runs where it can't load.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PrintOnQueue(string printerName, IReceiptPrinter receiptPrinter, INode receiptNode, bool isGift)
        {
            // The name must equal a local or connected queue name exactly, using ordinal,
            // case-sensitive string equality. If no queue matches, a validation message is shown
            // and nothing prints.
            LocalPrintServer localPrintServer = new LocalPrintServer();
            var printQueues = localPrintServer.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections });
            PrintQueue selectedPrinterQueue = localPrintServer.DefaultPrintQueue;
            selectedPrinterQueue = printQueues.FirstOrDefault(o => o.Name == printerName);
             
            // The store's setting for marking journal receipts as duplicates is passed along with
            // the gift flag.
            if (selectedPrinterQueue != null)
                receiptPrinter.Print(receiptNode, isGift, GlobalRMS.DbRms.Session.Store.General_MarkJournalReceiptsAsDuplicate);
            else            
            GlobalRMS.HandleValidation(AppResource.LBL_PRINTERNOTFOUND);

            
            
        }

       
    }
}
