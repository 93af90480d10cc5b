/*
 * Shows receipt text as HTML in an embedded web browser. The constructor renders the text through
 * a fixed XSL stylesheet and then sets localized window and button captions. Print opens the
 * browser's own print preview, and Close closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SelneRia.POS.Receipt;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmShowReceipt : Form
    {
        public frmShowReceipt(string ReceiptText)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it writes into webBrowser1.
            ShowReceipts(ReceiptText);
            Text = MELDADEX.APP.Resources.AppResource.LBL_RECEIPTS;
            btnPrint.Text = MELDADEX.APP.Resources.AppResource.ATN_Print;
            btnClose.Text = MELDADEX.APP.Resources.AppResource.CMD_CLOSE;

        }

        private void ShowReceipts(string ReceiptText)
        {
            string receiptHtml = "";
            string receiptXsl = "";
            string slipTypeXsl = string.Empty;

            // With null or empty text, the browser shows the localized no-receipt message and no
            // stylesheet file is read.
            if (string.IsNullOrEmpty(ReceiptText))
                webBrowser1.DocumentText = MELDADEX.APP.Resources.AppResource.LBL_NO_RECEIPT_TO_DISPLAY;
            else
            {
                receiptHtml = ReceiptText;
                receiptXsl = "SeventyTwoMillimetersSlip.xsl";

                // The stylesheet is loaded from the StyleSheets folder under the application base
                // directory. If the file is missing, File.ReadAllText throws, and the exception
                // leaves the constructor.
                string xslContent = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StyleSheets", receiptXsl));

                var printReceipt = new PrintReceipt();
                // The receipt text and the stylesheet content go to PrintReceipt, and the string
                // it returns becomes the browser document.
                string strHtml = printReceipt.TransformToHtml(receiptHtml, xslContent);

                webBrowser1.DocumentText = strHtml;
            }

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// Copies the browser's current on-screen area into a bitmap and draws it at the page
        /// origin, so only what fits in the control is printed.
        /// </summary>
        private void myPrintDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // print WebBrowser control
            Bitmap bmp = new Bitmap(webBrowser1.Width, webBrowser1.Height);
            webBrowser1.DrawToBitmap(bmp, new Rectangle(0, 0, webBrowser1.Width, webBrowser1.Height));
            e.Graphics.DrawImage(bmp, 0, 0);
            bmp.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
