/*
 * Builds receipt parameters mostly from fixed sample values rather than from a real transaction.
 * Only a few values are live: store details come from GlobalRMS.DbRms.Session, the tax system from
 * Configuration, the account receivable from InternalVariables, and the transaction type from the
 * constructor. OnBuildParameter drives everything: it registers a ConfigurationModel on the print
 * session, runs the base build, then calls each Add method in a set order. Each Add method creates
 * one model, builds it where needed and hands it to AddParameter. Because the Add methods are
 * virtual, a subclass can replace any section.
 */
using System.Collections.Generic;
using SelneRia.POS.Core.Shared.Contracts.Models;
using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Device.NewReceiptPrinter.Framework.Models.ReceiptData.Parameter;
using SelneRia.POS.Device.NewReceiptPrinter.Models;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData;
using SelneRia.POS.Device.NewReceiptPrinter.Models.ReceiptData.Parameter;
using SelneRia.POS.Models.Transaction;

namespace MELDADEX.RMSPOP.Forms
{
  public class TransactionReceiptDataDummy : ReceiptDataBase
  {
    /// <summary>
    /// Returns the flag given to the constructor; the backing field is readonly, so it cannot
    /// change after construction.
    /// </summary>
    protected bool IsGift
    {
      get { return isGift; }
    }

    private readonly bool isGift;
    /// <summary>
    /// OnBuildParameter reaches the service provider through this, so it must not be null when the
    /// build runs.
    /// </summary>
    private PrintSession _printSession;

    public TransactionReceiptDataDummy(bool isGift, TransactionType trType, PrintSession printSession)
    {
      _printSession = printSession;
      // Sets the inherited TransactionType that AddTransactionParameter later passes to
      // ReceiptTransactionDummy.
      TransactionType = trType;
      this.isGift = isGift;
    }

    protected override void OnBuildParameter()
    {
      // Registered before base.OnBuildParameter and the Add methods, so the IConfiguration service
      // is already in place for anything in that chain that resolves it.
      _printSession.ServiceProvider.RegisterService(typeof (IConfiguration), new ConfigurationModel());
      base.OnBuildParameter();
      AddStoreParameter();
      AddTransactionParameter();
      AddEntriesParameter();
      AddTenderParameter();
      AddCustomerParameter();
      AddCashierParameter();
      AddRegisterParameter();
      AddReceiptParameter();
      AddCustomSessionParameter();
      AddShippingParameter();
      AddSalesTaxParameter();
    }

    protected virtual void AddStoreParameter()
    {
      var storeParams = new SelneRia.POS.Device.NewReceiptPrinter.Models.Store();
      storeParams.Address1 = GlobalRMS.DbRms.Session.Store.Address.Address1;
      storeParams.Address2 = GlobalRMS.DbRms.Session.Store.Address.Address2;
      storeParams.City = GlobalRMS.DbRms.Session.Store.Address.City;
      storeParams.Country = GlobalRMS.DbRms.Session.Store.Address.Country;
      storeParams.Fax = GlobalRMS.DbRms.Session.Store.Address.Fax;
      storeParams.Phone = GlobalRMS.DbRms.Session.Store.Address.Phone;
      storeParams.Name = GlobalRMS.DbRms.Session.Store.Name;
      storeParams.State = GlobalRMS.DbRms.Session.Store.Address.State;
      // Joins the three parts with single spaces: City "A", State "B", Zip "C" gives "A B C". A
      // null part becomes empty text, so a null state gives "A  C" with two spaces.
      storeParams.CityStateZip = GlobalRMS.DbRms.Session.Store.Address.City + " " +
                                 GlobalRMS.DbRms.Session.Store.Address.State + " " +
                                 GlobalRMS.DbRms.Session.Store.Address.Zip;
      storeParams.Zip = GlobalRMS.DbRms.Session.Store.Address.Zip;
      storeParams.VATRegistrationNumber = GlobalRMS.DbRms.Session.Store.VATRegistrationNumber;
      AddParameter(storeParams);
    }

    protected virtual void AddEntriesParameter()
    {
      List<ITransactionItem> lstItems= new List<ITransactionItem>();
      List<IParameter> lstEntries= new List<IParameter>();
      // Two sample lines are built. Each Entry gets a nested EntryItem with the same code and
      // description, and only the second line carries a sales rep.
      Entry entryParams = new Entry(false)
        {
          ItemLookupCode = "8001604",
          Description ="Trider Cycle Ladies 16 Inch",
          Price = 1000,
          Quantity = "1",
          FullPrice=1000,
          ExtendedPrice = 1000
        };
      entryParams.Item = new EntryItem()
      {
        ItemLookupCode = "8001604",
        Description = "Trider Cycle Ladies 16 Inch",
        Price = 1000
      };
      lstEntries.Add(entryParams);
      entryParams = new Entry(false)
      {
        ItemLookupCode = "9002001",
        Description = "Trider Cycle Mens 20 Inch",
        Price = 1500,
        Quantity = "1",
        FullPrice = 1000,
        ExtendedPrice = 1000
      };
      entryParams.Item = new EntryItem()
      {
        ItemLookupCode = "9002001",
        Description = "Trider Cycle Mens 20 Inch",
        Price = 1500
      };
      entryParams.SalesRep=new EntrySalesrep() {Name = "John D",Number = "11"};
      lstEntries.Add(entryParams);
      // Every element added is an Entry, so the cast in the loop holds; each one is built before
      // the whole list goes in under "Entry".
      foreach (Entry lstEntry in lstEntries)
        lstEntry.Build();
      AddParameter("Entry",lstEntries);
    }

    protected virtual void AddTransactionParameter()
    {
      // The model is built before it is added, using the TransactionType set in the constructor.
      ReceiptTransactionDummy transactionParameter = new ReceiptTransactionDummy(TransactionType);
      transactionParameter.Build();
      AddParameter("Transaction", transactionParameter);
    }

    protected virtual void AddTenderParameter()
    {
      List<Tender> lstTenders=new List<Tender>();
      // A single cash tender of 2000. Descriptor_Description and Descriptor.Description are both
      // set to "Cash", so the two agree.
      Tender tenderParameter = new Tender()
        {
          AmountIn = 2000,
          Descriptor_Description = "Cash"
        };
      tenderParameter.Descriptor= new TenderDescriptor()
      {
        Description ="Cash",
        TenderType = AdditionalDetailType.Cash
      };
      tenderParameter.Build();
      lstTenders.Add(tenderParameter);
      AddParameter("Tender", lstTenders);
    }

    protected virtual void AddCustomerParameter()
    {
      var customerParams = new SelneRia.POS.Device.NewReceiptPrinter.Models.Customer()
        {
          AccountNumber = "000001",
          FirstName="Jane",
          LastName="Doe",
          Company="Sample Company",
          EmailAddress = "jane.doe@example.com"
        };
      AddParameter("Customer", customerParams);
      // Passes whatever InternalVariables holds under "customer.accountreceivable"; every other
      // customer value here is fixed.
      AddParameter("AccountReceivable", InternalVariables["customer.accountreceivable"]);
    }

    protected virtual void AddCashierParameter()
    {
      Cashier cashierParams = new Cashier()
        {
          FirstName = "Sam Smith",
          Number="1234"
        };
      cashierParams.Build();
      AddParameter("Cashier", cashierParams);
    }
    
    protected virtual void AddRegisterParameter()
    {
      // Unlike Cashier and Tender, the register is added without a Build call.
      Register registerParams = new Register(1);
      AddParameter("Register", registerParams);
    }

    protected virtual void AddReceiptParameter()
    {
      // The only receipt field set, read from Configuration after the ConfigurationModel
      // registration in OnBuildParameter.
      Receipt receiptParams = new Receipt()
      {
        TaxSystem= Configuration.TaxSystem
      };
      AddParameter("Receipt", receiptParams);
    }



    /// <summary>
    /// Empty here, so no custom session or sales tax parameters are added unless a subclass
    /// overrides these hooks.
    /// </summary>
    protected virtual void AddCustomSessionParameter() { }

    protected virtual void AddSalesTaxParameter()
    {
    }

    protected virtual void AddShippingParameter()
    {
      Shipping shippingParams = new Shipping()
      {
        Charge = false
      };
      AddParameter("Shipping", shippingParams);
    }
  }  
}
