/*
 * Supplies a print session with a receipt data source made of fixed sample values for printing a
 * report. Building starts in OnBuildParameter. It first registers a new configuration model as the
 * session's IConfiguration service and then runs the base building. It then adds a built
 * transaction, a report with its tax rows and the sections read from InternalVariables, and a
 * single cash tender. The batch and the transaction type passed to the constructor decide what the
 * report object is built from.
 */
using System.Collections.Generic;
using SelneRia.POS.Device.NewReceiptPrinter.Framework;

using SelneRia.POS.Core.Shared.Contracts.Models;
using SelneRia.POS.Core.Shared.Contracts.Services;
using SelneRia.POS.Core.Shared.Enumerations;

using SelneRia.POS.Device.NewReceiptPrinter.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Models;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Parameter;

using SelneRia.POS.Models.Transaction;

namespace MELDADEX.RMSPOP.Forms
{
    public class ReportReceitDataDummy : ReceiptDataBase
    {
        private PrintSession _printSession;
        public readonly IBatch batch;

        /// <summary>
        /// The print session is kept for OnBuildParameter, which reads its ServiceProvider, so it
        /// has to be set before building starts.
        /// </summary>
        public ReportReceitDataDummy(IBatch objBatch, TransactionType trType, PrintSession printSession)
            : base()
        {
            this.batch = objBatch;
            this._printSession = printSession;
            TransactionType = trType;

        }

        /// <summary>
        /// The configuration model is registered before base.OnBuildParameter runs. The three Add
        /// methods then run in a fixed order: transaction, report, tender.
        /// </summary>
        protected override void OnBuildParameter()
        {
            _printSession.ServiceProvider.RegisterService(typeof(IConfiguration), new SelneRia.POS.Models.Transaction.ConfigurationModel());

            base.OnBuildParameter();

            AddTransactionParameter();
            AddReportParameter();
            AddTenderParameter();
        }

        /// <summary>
        /// Builds the report parameters. These are a one-row tax list with hard-coded amounts, a
        /// ReportDummy built from the batch and the transaction type, and four sections taken from
        /// InternalVariables by name.
        /// </summary>
        protected virtual void AddReportParameter()
        {
            List<SalesTaxes> columns = new List<SalesTaxes>();


            string batchnumber = batch.BatchNumber.ToString();
            string batchdescription = batch.BatchNumber.ToString();

            // For a Z report the batch number text is taken from the register's ZZBatchNumber
            // instead of from the batch.
            if (TransactionType == TransactionType.ZReport)
            {
                batchnumber = Configuration.Register.ZZBatchNumber.ToString();
            }

            // Adds one fixed tax row. With Purchased 9650 and OnOrder 500, Total is set directly
            // to 15000 rather than computed.
            columns.Add(new SalesTaxes() { ID = 1, Description = "Country Tax", Purchased = 9650, OnOrder = 500, Total =  15000});

            ReportDummy report = new ReportDummy(batch, TransactionType);

            report.Build();

            // "Report.Tax" carries the list built here, while "ReportTax" without the dot carries
            // the InternalVariables entry "report.tax". Both parameters are registered.
            AddParameter("Report.Tax", columns);
            AddParameter("ReportTax", InternalVariables["report.tax"]);
            AddParameter("Report", report);
            AddParameter("ReportBatch", InternalVariables["report.batch"]);
            AddParameter("ReportDepartment", InternalVariables["report.department"]);
            AddParameter("ReportHour", InternalVariables["report.hour"]);
        }

        /// <summary>
        /// Builds a transaction of the same TransactionType as this data source and registers it as
        /// "Transaction".
        /// </summary>
        protected virtual void AddTransactionParameter()
        {
            ReceiptTransactionDummy ts = new ReceiptTransactionDummy(this.TransactionType);
            ts.Build();
            AddParameter("Transaction", ts);

        }

        /// <summary>
        /// Registers a list holding one cash tender of 2000 with no additional detail type. Build
        /// is called before the tender is added to the list.
        /// </summary>
        protected virtual void AddTenderParameter()
        {
             List<Tender> tenders = new List<Tender>();
             Tender t1 = new Tender() { AmountIn = 2000 , Descriptor_Description = "Cash" };
             t1.Descriptor = new TenderDescriptor() { Description = "Cash", TenderType = AdditionalDetailType.None };
              t1.Build();

            tenders.Add(t1);

            this.AddParameter("Tender", tenders);
        }




    }
}
