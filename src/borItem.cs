/*
 * Holds one inventory item and fills it from SQL Server through the GlobalRMS.DbRms command
 * objects. Load reads the item row and copies it into the private fields by reflection, using each
 * field's FieldIdentity column name. It then fills the inventory counts, the supplier, alias,
 * substitute, serial-number and kit collections, and the optional price table, all over one shared
 * connection. It also builds the grid-ready ordering-guidance, sale-history, order-history and KPI
 * tables from the GMROI data set. Validate and ValidateItemLookupCode check the edited values and
 * report the first failure through the ValidationResult delegate. CalculateMargin and the
 * ProfitMargin getter convert between price, cost and margin.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Xml.Serialization;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Resources;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Most public properties simply wrap a private field. [XmlIgnore] keeps a property out of XML
    /// serialization, so only the unmarked properties go into the XML form of the item.
    /// </summary>
    public class borItem
    {
        #region Declarations
        /// <summary>
        /// Validation methods call this delegate with a numeric code and a resource message. It is
        /// invoked without a null check, so a handler must be attached before calling
        /// ValidateItemLookupCode or Validate, or a NullReferenceException follows.
        /// </summary>
        [XmlIgnore]
        public CommonEvents.ValidatonResultHandler ValidationResult;
        #region Local
        /// <summary>
        /// Starts as true for every new item. It is read and written only through the Select
        /// property, and no method here reads it.
        /// </summary>
        private bool _select = true;
        /// <summary>
        /// Read and written only through the Duplicate property. Nothing in this class sets it to
        /// anything other than 0.
        /// </summary>
        private short _duplicate = 0;

        /// <summary>
        /// The FieldIdentity name is the column that SetItemValues copies into this field. The
        /// column must exist in the item row, or the DataRow indexer throws and Load's catch
        /// reports the error.
        /// </summary>
        [FieldIdentity("ID")]
        private int _ID;
        [FieldIdentity("ItemLookupCode")]
        private string _ItemLookupCode = "";
        [FieldIdentity("BinLocation")]
        private string _BinLocation = "";
        [FieldIdentity("BuydownPrice")]
        private decimal _BuydownPrice = 0;
        [FieldIdentity("BuydownQuantity")]
        private double _BuydownQuantity = 0;
        [FieldIdentity("CommissionAmount")]
        private double _CommissionAmount = 0;
        [FieldIdentity("CommissionMaximum")]
        private double _CommissionMaximum = 0;
        [FieldIdentity("CommissionMode")]
        private enumCommissionMode _CommissionMode = 0;
        [FieldIdentity("CommissionPercentProfit")]
        private double _CommissionPercentProfit = 0;
        [FieldIdentity("CommissionPercentSale")]
        private double _CommissionPercentSale = 0;
        [FieldIdentity("Description")]
        private string _Description = "";
        [FieldIdentity("FoodStampable")]
        private bool _FoodStampable = false;
        [FieldIdentity("HQID")]
        private int _HQID = 0;
        [FieldIdentity("TagAlongQuantity")]
        private decimal _TagAlongQuantity = 0;
        [FieldIdentity("ParentItem")]
        private int _ParentItem = 0;
        [FieldIdentity("ParentQuantity")]
        private decimal _ParentQuantity = 0;
        [FieldIdentity("BarcodeFormat")]
        private short _BarcodeFormat = 0;
        [FieldIdentity("PriceLowerBound")]
        private double _PriceLowerBound = 0;
        [FieldIdentity("PriceUpperBound")]
        private double _PriceUpperBound = 0;
        [FieldIdentity("PictureName")]
        private string _PictureName = "";
        /// <summary>
        /// With Nullable and IsDate both set, SetItemValues assigns the column as a DateTime?. A
        /// DBNull column skips the assignment, so the field stays null.
        /// </summary>
        [FieldIdentity("LastSold", Nullable = true, IsDate = true)]
        private DateTime? _LastSold;
        [FieldIdentity("ExtendedDescription")]
        private string _ExtendedDescription = "";
        [FieldIdentity("SubDescription1")]
        private string _SubDescription1 = "";
        [FieldIdentity("SubDescription2")]
        private string _SubDescription2 = "";
        [FieldIdentity("SubDescription3")]
        private string _SubDescription3 = "";
        [FieldIdentity("UnitOfMeasure")]
        private string _UnitOfMeasure = "";
        [FieldIdentity("PriceA")]
        private decimal _PriceA = 0;
        [FieldIdentity("PriceB")]
        private decimal _PriceB = 0;
        [FieldIdentity("PriceC")]
        private decimal _PriceC = 0;
        [FieldIdentity("SalePrice")]
        private double _SalePrice = 0;
        [FieldIdentity("SubCategoryID")]
        private int _SubCategoryID = 0;
        [FieldIdentity("QuantityEntryNotAllowed")]
        private bool _QuantityEntryNotAllowed = false;
        [FieldIdentity("SaleStartDate", Nullable = true, IsDate = true)]
        private DateTime? _SaleStartDate;
        [FieldIdentity("SaleEndDate", Nullable = true, IsDate = true)]
        private DateTime? _SaleEndDate;
        [FieldIdentity("QuantityDiscountID")]
        private int _QuantityDiscountID = 0;
        [FieldIdentity("TaxID")]
        private int _TaxID = 0;
        /// <summary>
        /// Enum fields like this one are converted through Int16 by SetItemValues before they are
        /// assigned.
        /// </summary>
        [FieldIdentity("ItemType")]
        private ItemType _ItemType = 0;
        [FieldIdentity("Cost")]
        private decimal _Cost = 0;
        [FieldIdentity("Quantity")]
        private double _Quantity = 0;
        [FieldIdentity("ReorderPoint")]
        private decimal _ReorderPoint = 0;
        [FieldIdentity("RestockLevel")]
        private decimal _RestockLevel = 0;
        [FieldIdentity("TareWeight")]
        private decimal _TareWeight = 0;
        [FieldIdentity("SupplierID")]
        private int _SupplierID = 0;
        [FieldIdentity("TagAlongItem")]
        private int _TagAlongItem = 0;
        [FieldIdentity("ItemNotDiscountable")]
        private bool _ItemNotDiscountable = false;
        [FieldIdentity("LastReceived", Nullable = true, IsDate = true)]
        private DateTime? _LastReceived;
        [FieldIdentity("Notes")]
        private string _Notes = "";
        [FieldIdentity("QuantityCommitted")]
        private decimal _QuantityCommitted = 0;
        /// <summary>
        /// Keeps Single unless the item row supplies a non-null SerialNumberCount value.
        /// </summary>
        [FieldIdentity("SerialNumberCount")]
        private enumSerialNumberCount _SerialNumberCount = enumSerialNumberCount.Single;
        [FieldIdentity("TareWeightPercent")]
        private decimal _TareWeightPercent = 0;
        [FieldIdentity("DepartmentID")]
        private int _DepartmentID = 0;
        [FieldIdentity("CategoryID")]
        private int _CategoryID = 0;
        [FieldIdentity("MessageID")]
        private int _MessageID = 0;
        [FieldIdentity("Price")]
        private decimal _Price = 0;
        [FieldIdentity("PriceMustBeEntered")]
        private bool _PriceMustBeEntered = false;
        [FieldIdentity("BlockSalesAfterDate", Nullable = true, IsDate = true)]
        private DateTime? _BlockSalesAfterDate;
        [FieldIdentity("BlockSalesReason")]
        private string _BlockSalesReason = "";
        [FieldIdentity("Weight")]
        private decimal _Weight = 0;
        [FieldIdentity("Taxable")]
        private bool _Taxable = false;
        [FieldIdentity("BlockSalesBeforeDate", Nullable = true, IsDate = true)]
        private DateTime? _BlockSalesBeforeDate;
        [FieldIdentity("LastCost")]
        private double _LastCost = 0;
        [FieldIdentity("ReplacementCost")]
        private double _ReplacementCost = 0;
        [FieldIdentity("WebItem")]
        private bool _WebItem = false;
        [FieldIdentity("BlockSalesType")]
        private enumSaleType _BlockSalesType = 0;
        [FieldIdentity("BlockSalesScheduleID")]
        private int _BlockSalesScheduleID = 0;
        [FieldIdentity("SaleType")]
        private enumSaleType _SaleType = 0;
        [FieldIdentity("SaleScheduleID")]
        private int _SaleScheduleID = 0;
        [FieldIdentity("Consignment")]
        private bool _Consignment = false;
        [FieldIdentity("Inactive")]
        private bool _Inactive = false;
        [FieldIdentity("LastCounted", Nullable = true)]
        private DateTime? _LastCounted;
        [FieldIdentity("DoNotOrder")]
        private bool _DoNotOrder = false;
        [FieldIdentity("MSRP")]
        private decimal _MSRP = 0;
        [FieldIdentity("DateCreated", Nullable = true, IsDate = true)]
        private DateTime? _DateCreated;
        [FieldIdentity("Content")]
        private string _Content = "";
        [FieldIdentity("UsuallyShip")]
        private string _UsuallyShip = "";
        /// <summary>
        /// Filled from the QDType column. Load then maps it onto _DiscountMode.
        /// </summary>
        [FieldIdentity("QDType")]
        private enumRMSDiscountType _RMSDiscountType;
        /// <summary>
        /// Has no FieldIdentity, so the row never fills it. Only Load's switch and the DiscountMode
        /// setter change it.
        /// </summary>
        private enumDiscountMode _DiscountMode;
        [FieldIdentity("Department")]
        private string _Department = "";
        [FieldIdentity("Category")]
        private string _Category = "";
        [FieldIdentity("TagAlongItemName")]
        private string _TagAlongItemName = "";
        [FieldIdentity("ParentItemName")]
        private string _ParentItemName = "";
        [FieldIdentity("Message")]
        private string _Message = "";
        /// <summary>
        /// Nothing here sets it except the IsValidPriceTable setter.
        /// </summary>
        private bool _isValidPriceTable = false;
        private enumKitAction _KitAction;
        private double _KitToBuildBreakout = 0;
        /// <summary>
        /// Acts as a cache. The ProfitMargin getter overwrites it on each read, and CalculateMargin
        /// reads it as its input.
        /// </summary>
        private double? _ProfitMargin;
        /// <summary>
        /// _OnOrder, _TransferOut, _Offline and _LastOrdered have no FieldIdentity. Only
        /// LoadInventory or the setters fill them.
        /// </summary>
        private double _OnOrder;
        private double _TransferOut;
        private double _Offline;
        private DateTime? _LastOrdered;
        private decimal _QuantityAvailable;
        /// <summary>
        /// The constructor creates these five collections and the Load* helpers append to them, so
        /// a second Load on the same object adds rows on top of the first load.
        /// </summary>
        private Aliases _Aliases;
        private Kit _Kit;
        private SerialNumbers _SerialNumbers;
        private Substitutes _Substitutes;
        private Suppliers _Suppliers;
        private QuantityDiscounts _QuantityDiscounts;
        /// <summary>
        /// Unlike the collections above, the constructor does not create this one, so it stays null
        /// until the Purchase setter assigns it.
        /// </summary>
        private Purchase _purchase;
        /// <summary>
        /// These code and name fields are filled from extra columns of the item row that
        /// SelectItemByID returns, next to the plain item columns.
        /// </summary>
        [FieldIdentity("DepartmentCode")]
        private string _deptCode;
        [FieldIdentity("CategoryCode")]
        private string _catCode;
        [FieldIdentity("SupplierCode")]
        private string _suppCode;
        [FieldIdentity("SupplierName")]
        private string _SuppName = "";
        /// <summary>
        /// The four tables below are set only by loadGMRIO_Data. They stay null until it runs.
        /// </summary>
        private DataTable _og;
        private DataTable _saleHistory;
        private DataTable _orderHistory;
        private DataTable _kpiData;
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Creates every child collection up front, so the Load* helpers and callers can add to
        /// them without null checks.
        /// </summary>
        public borItem()
        {
            _Aliases = new Aliases();
            _Kit = new Kit();
            _SerialNumbers = new SerialNumbers();
            _Substitutes = new Substitutes();
            _Suppliers = new Suppliers();
            _QuantityDiscounts = new QuantityDiscounts();
        }
        #endregion

        #region Public
        #region Properties
        public bool Select
        {
            get
            {
                return _select;
            }
            set
            {
                _select = value;
            }
        }
        public short Duplicate
        {
            get
            {
                return _duplicate;
            }
            set
            {
                _duplicate = value;
            }
        }
        /// <summary>
        /// Derives the margin from Price and Cost on each read. For example, Price 10 and Cost 7.5
        /// give (10 - 7.5) / 10 * 100 = 25. A zero Price gives null instead of dividing by zero.
        /// </summary>
        [XmlIgnore]
        public double? ProfitMargin
        {
            get
            {
                // The getter stores its result in _ProfitMargin, so a value written through the
                // setter lasts only until the next read.
                if (_Price != 0)
                    _ProfitMargin = Convert.ToDouble((_Price - _Cost) / _Price) * 100;
                else
                    _ProfitMargin = null;

                return _ProfitMargin;
            }
            set
            {
                _ProfitMargin = value;
            }
        }
        /// <summary>
        /// The getter returns Quantity minus QuantityCommitted: for example 12 on hand with 2.5
        /// committed gives 9.5. The setter only stores _QuantityAvailable, and the getter never
        /// reads that field.
        /// </summary>
        [XmlIgnore]
        public decimal QuantityAvailable
        {
            get { return Convert.ToDecimal(this._Quantity) - this.QuantityCommitted; }
            set { _QuantityAvailable = value; }
        }
        [XmlIgnore]
        public bool IsValidPriceTable
        {
            get
            {
                return _isValidPriceTable;
            }
            set
            {
                _isValidPriceTable = value;
            }
        }
        [XmlIgnore]
        public enumKitAction KitAction
        {
            get
            {
                return _KitAction;
            }
            set
            {
                _KitAction = value;
            }
        }
        [XmlIgnore]
        public double KitToBuildBreakout
        {
            get
            {
                return _KitToBuildBreakout;
            }
            set
            {
                _KitToBuildBreakout = value;
            }
        }
        [XmlIgnore]
        public enumRMSDiscountType RMSDiscountType
        {
            get
            {
                return _RMSDiscountType;
            }
            set
            {
                _RMSDiscountType = value;
            }
        }
        [XmlIgnore]
        public enumDiscountMode DiscountMode
        {
            get
            {
                return _DiscountMode;
            }
            set
            {
                _DiscountMode = value;
            }
        }
        /// <summary>
        /// Every Load* helper and loadGMRIO_Data uses this ID as the key for its queries.
        /// ValidateItemLookupCode also passes it along with the lookup code.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string ItemLookupCode
        {
            get { return _ItemLookupCode; }
            set { _ItemLookupCode = value; }
        }
        public string BinLocation
        {
            get { return _BinLocation; }
            set { _BinLocation = value; }
        }
        public decimal BuydownPrice
        {
            get { return _BuydownPrice; }
            set { _BuydownPrice = value; }
        }
        [XmlIgnore]
        public double BuydownQuantity
        {
            get { return _BuydownQuantity; }
            set { _BuydownQuantity = value; }
        }
        [XmlIgnore]
        public double CommissionAmount
        {
            get { return _CommissionAmount; }
            set { _CommissionAmount = value; }
        }
        [XmlIgnore]
        public double CommissionMaximum
        {
            get { return _CommissionMaximum; }
            set { _CommissionMaximum = value; }
        }
        [XmlIgnore]
        public enumCommissionMode CommissionMode
        {
            get { return _CommissionMode; }
            set { _CommissionMode = value; }
        }
        [XmlIgnore]
        public double CommissionPercentProfit
        {
            get { return _CommissionPercentProfit; }
            set { _CommissionPercentProfit = value; }
        }
        [XmlIgnore]
        public double CommissionPercentSale
        {
            get { return _CommissionPercentSale; }
            set { _CommissionPercentSale = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        [XmlIgnore]
        public bool FoodStampable
        {
            get { return _FoodStampable; }
            set { _FoodStampable = value; }
        }
        public int HQID
        {
            get { return _HQID; }
            set { _HQID = value; }
        }
        public bool ItemNotDiscountable
        {
            get { return _ItemNotDiscountable; }
            set { _ItemNotDiscountable = value; }
        }
        [XmlIgnore]
        public DateTime? LastReceived
        {
            get { return _LastReceived; }
            set { _LastReceived = value; }
        }
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
        [XmlIgnore]
        public decimal QuantityCommitted
        {
            get { return _QuantityCommitted; }
            set { _QuantityCommitted = value; }
        }
        [XmlIgnore]
        public enumSerialNumberCount SerialNumberCount
        {
            get { return _SerialNumberCount; }
            set { _SerialNumberCount = value; }
        }
        [XmlIgnore]
        public decimal TareWeightPercent
        {
            get { return _TareWeightPercent; }
            set { _TareWeightPercent = value; }
        }
        public int DepartmentID
        {
            get { return _DepartmentID; }
            set { _DepartmentID = value; }
        }
        public int CategoryID
        {
            get { return _CategoryID; }
            set { _CategoryID = value; }
        }
        [XmlIgnore]
        public int MessageID
        {
            get { return _MessageID; }
            set { _MessageID = value; }
        }
        /// <summary>
        /// CalculateMargin also writes this value when it works a price back from the cost.
        /// </summary>
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        public decimal PriceA
        {
            get { return _PriceA; }
            set { _PriceA = value; }
        }
        public decimal PriceB
        {
            get { return _PriceB; }
            set { _PriceB = value; }
        }
        public decimal PriceC
        {
            get { return _PriceC; }
            set { _PriceC = value; }
        }
        [XmlIgnore]
        public double SalePrice
        {
            get { return _SalePrice; }
            set { _SalePrice = value; }
        }
        [XmlIgnore]
        public DateTime? SaleStartDate
        {
            get { return _SaleStartDate; }
            set { _SaleStartDate = value; }
        }
        [XmlIgnore]
        public DateTime? SaleEndDate
        {
            get { return _SaleEndDate; }
            set { _SaleEndDate = value; }
        }
        [XmlIgnore]
        public int QuantityDiscountID
        {
            get { return _QuantityDiscountID; }
            set { _QuantityDiscountID = value; }
        }
        public int TaxID
        {
            get { return _TaxID; }
            set { _TaxID = value; }
        }
        [XmlIgnore]
        public ItemType ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        /// <summary>
        /// Used with Price in the ProfitMargin getter. CalculateMargin uses it as the base it marks
        /// up from.
        /// </summary>
        public decimal Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }
        public double Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        /// <summary>
        /// Validate rejects the item when RestockLevel is below this value. Equal values pass.
        /// </summary>
        public decimal ReorderPoint
        {
            get { return _ReorderPoint; }
            set { _ReorderPoint = value; }
        }
        public decimal RestockLevel
        {
            get { return _RestockLevel; }
            set { _RestockLevel = value; }
        }
        [XmlIgnore]
        public decimal TareWeight
        {
            get { return _TareWeight; }
            set { _TareWeight = value; }
        }
        public int SupplierID
        {
            get { return _SupplierID; }
            set { _SupplierID = value; }
        }
        /// <summary>
        /// A value above zero makes Validate require a TagAlongQuantity above zero.
        /// </summary>
        [XmlIgnore]
        public int TagAlongItem
        {
            get { return _TagAlongItem; }
            set { _TagAlongItem = value; }
        }
        [XmlIgnore]
        public decimal TagAlongQuantity
        {
            get { return _TagAlongQuantity; }
            set { _TagAlongQuantity = value; }
        }
        /// <summary>
        /// A value above zero makes Validate require a ParentQuantity above zero.
        /// </summary>
        [XmlIgnore]
        public int ParentItem
        {
            get { return _ParentItem; }
            set { _ParentItem = value; }
        }
        [XmlIgnore]
        public decimal ParentQuantity
        {
            get { return _ParentQuantity; }
            set { _ParentQuantity = value; }
        }
        public short BarcodeFormat
        {
            get { return _BarcodeFormat; }
            set { _BarcodeFormat = value; }
        }
        [XmlIgnore]
        public double PriceLowerBound
        {
            get { return _PriceLowerBound; }
            set { _PriceLowerBound = value; }
        }
        [XmlIgnore]
        public double PriceUpperBound
        {
            get { return _PriceUpperBound; }
            set { _PriceUpperBound = value; }
        }
        public string PictureName
        {
            get { return _PictureName; }
            set { _PictureName = value; }
        }
        [XmlIgnore]
        public DateTime? LastSold
        {
            get { return _LastSold; }
            set { _LastSold = value; }
        }
        public string ExtendedDescription
        {
            get { return _ExtendedDescription; }
            set { _ExtendedDescription = value; }
        }
        public string SubDescription1
        {
            get { return _SubDescription1; }
            set { _SubDescription1 = value; }
        }
        public string SubDescription2
        {
            get { return _SubDescription2; }
            set { _SubDescription2 = value; }
        }
        public string SubDescription3
        {
            get { return _SubDescription3; }
            set { _SubDescription3 = value; }
        }
        [XmlIgnore]
        public string UnitOfMeasure
        {
            get { return _UnitOfMeasure; }
            set { _UnitOfMeasure = value; }
        }
        [XmlIgnore]
        public int SubCategoryID
        {
            get { return _SubCategoryID; }
            set { _SubCategoryID = value; }
        }
        [XmlIgnore]
        public bool QuantityEntryNotAllowed
        {
            get { return _QuantityEntryNotAllowed; }
            set { _QuantityEntryNotAllowed = value; }
        }
        [XmlIgnore]
        public bool PriceMustBeEntered
        {
            get { return _PriceMustBeEntered; }
            set { _PriceMustBeEntered = value; }
        }
        [XmlIgnore]
        public string BlockSalesReason
        {
            get { return _BlockSalesReason; }
            set { _BlockSalesReason = value; }
        }
        [XmlIgnore]
        public DateTime? BlockSalesAfterDate
        {
            get { return _BlockSalesAfterDate; }
            set { _BlockSalesAfterDate = value; }
        }
        public decimal Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        public bool Taxable
        {
            get { return _Taxable; }
            set { _Taxable = value; }
        }
        [XmlIgnore]
        public DateTime? BlockSalesBeforeDate
        {
            get { return _BlockSalesBeforeDate; }
            set { _BlockSalesBeforeDate = value; }
        }
        [XmlIgnore]
        public double LastCost
        {
            get { return _LastCost; }
            set { _LastCost = value; }
        }
        [XmlIgnore]
        public double ReplacementCost
        {
            get { return _ReplacementCost; }
            set { _ReplacementCost = value; }
        }
        [XmlIgnore]
        public bool WebItem
        {
            get { return _WebItem; }
            set { _WebItem = value; }
        }
        [XmlIgnore]
        public enumSaleType BlockSalesType
        {
            get { return _BlockSalesType; }
            set { _BlockSalesType = value; }
        }
        [XmlIgnore]
        public int BlockSalesScheduleID
        {
            get { return _BlockSalesScheduleID; }
            set { _BlockSalesScheduleID = value; }
        }
        [XmlIgnore]
        public enumSaleType SaleType
        {
            get { return _SaleType; }
            set { _SaleType = value; }
        }
        [XmlIgnore]
        public int SaleScheduleID
        {
            get { return _SaleScheduleID; }
            set { _SaleScheduleID = value; }
        }
        [XmlIgnore]
        public bool Consignment
        {
            get { return _Consignment; }
            set { _Consignment = value; }
        }
        public bool Inactive
        {
            get { return _Inactive; }
            set { _Inactive = value; }
        }
        [XmlIgnore]
        public DateTime? LastCounted
        {
            get { return _LastCounted; }
            set { _LastCounted = value; }
        }
        [XmlIgnore]
        public bool DoNotOrder
        {
            get { return _DoNotOrder; }
            set { _DoNotOrder = value; }
        }
        public decimal MSRP
        {
            get { return _MSRP; }
            set { _MSRP = value; }
        }
        [XmlIgnore]
        public DateTime? DateCreated
        {
            get { return _DateCreated; }
            set { _DateCreated = value; }
        }
        [XmlIgnore]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        [XmlIgnore]
        public string UsuallyShip
        {
            get { return _UsuallyShip; }
            set { _UsuallyShip = value; }
        }
        /// <summary>
        /// Setting a new collection replaces the one the constructor made. Later loads append to
        /// whatever collection is in place.
        /// </summary>
        [XmlIgnore]
        public Aliases Aliases
        {
            get { return _Aliases; }
            set { _Aliases = value; }
        }
        [XmlIgnore]
        public Kit Kit
        {
            get { return _Kit; }
            set { _Kit = value; }
        }
        [XmlIgnore]
        public SerialNumbers SerialNumbers
        {
            get { return _SerialNumbers; }
            set { _SerialNumbers = value; }
        }
        [XmlIgnore]
        public Substitutes Substitutes
        {
            get { return _Substitutes; }
            set { _Substitutes = value; }
        }
        [XmlIgnore]
        public Suppliers Suppliers
        {
            get { return _Suppliers; }
            set { _Suppliers = value; }
        }
        [XmlIgnore]
        public QuantityDiscounts QuantityDiscounts
        {
            get { return _QuantityDiscounts; }
            set { _QuantityDiscounts = value; }
        }
        [XmlIgnore]
        public Purchase Purchase
        {
            get { return _purchase; }
            set { _purchase = value; }
        }
        public string Department
        {
            get { return _Department; }
            set { _Department = value; }
        }
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        [XmlIgnore]
        public string TagAlongItemName
        {
            get { return _TagAlongItemName; }
            set { _TagAlongItemName = value; }
        }
        [XmlIgnore]
        public string ParentItemName
        {
            get { return _ParentItemName; }
            set { _ParentItemName = value; }
        }
        [XmlIgnore]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        [XmlIgnore]
        public double OnOrder
        {
            get { return _OnOrder; }
            set { _OnOrder = value; }
        }
        [XmlIgnore]
        public double TransferOut
        {
            get { return _TransferOut; }
            set { _TransferOut = value; }
        }
        [XmlIgnore]
        public double Offline
        {
            get { return _Offline; }
            set { _Offline = value; }
        }
        [XmlIgnore]
        public DateTime? LastOrdered
        {
            get { return _LastOrdered; }
            set { _LastOrdered = value; }
        }
        public string DepartmentCode
        {
            get { return _deptCode; }
            set { _deptCode = value; }
        }
        public string CategoryCode
        {
            get { return _catCode; }
            set { _catCode = value; }
        }
        public string SupplierCode
        {
            get { return _suppCode; }
            set { _suppCode = value; }
        }
        public string SupplierName
        {
            get { return _SuppName; }
            set { _SuppName = value; }
        }


        #endregion
        #region Public Methods
        /// <summary>
        /// Fills the item from the database in a fixed order. The item row comes first, because
        /// every later query keys on _ID and the discount switch needs _RMSDiscountType and
        /// _QuantityDiscountID. Nothing happens when no row matches. Any exception is caught and
        /// its message goes to GlobalRMS.HandleError, which can leave the item partly loaded.
        /// </summary>
        public void Load(int ItemID)
        {
            DataSet ds = null;
            try
            {
                // ID 0 returns before a connection is opened, leaving all defaults in place.
                if (ItemID == 0) return;

                // This one connection is passed to every helper below, so all the helper queries
                // run on it before it is closed.
                SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                con.Open();

                // load  ITEM table
                ds = GlobalRMS.DbRms.DO.CommandItem.SelectItemByID(con, ItemID);
                // Only the first row of the first table is used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // set items properties with table values returned
                    DataRow dr = ds.Tables[0].Rows[0];

                    // Must come first: it sets _ID, _RMSDiscountType, _QuantityDiscountID and the
                    // other columns that the steps below rely on.
                    SetItemValues(dr);

                    // Fills the inventory counts that have no column in the item row.
                    LoadInventory(con);

                    // Maps the stored discount type to a display mode. For example, PerpetualMix
                    // and PriceTableMix both become Mix. Types not listed here leave _DiscountMode
                    // unchanged.
                    switch (_RMSDiscountType)
                    {
                        case enumRMSDiscountType.Perpetual:
                            _DiscountMode = enumDiscountMode.Perpetual;
                            break;
                        case enumRMSDiscountType.PerpetualMix:
                        case enumRMSDiscountType.PriceTableMix:
                            _DiscountMode = enumDiscountMode.Mix;
                            break;
                        case enumRMSDiscountType.PriceTable:
                        case enumRMSDiscountType.PriceTableMixSP:
                            _DiscountMode = enumDiscountMode.Quantity;
                            break;
                    }
                    // A zero discount ID overrides the switch, so an item typed Perpetual but with
                    // no discount record ends with None.
                    if (_QuantityDiscountID == 0) _DiscountMode = enumDiscountMode.None;

                    // Each helper appends rows for this item to its collection.
                    LoadSupplier(con);
                    LoadAlias(con);
                    LoadSubstitute(con);
                    LoadSerialNumber(con);
                    SelectKit(con);
                    // The price table is read only for Perpetual mode. Mix and Quantity modes
                    // leave QuantityDiscounts empty.
                    if (_DiscountMode == enumDiscountMode.Perpetual) SelectPriceTable(con);
                    // Uses the tax system of the session's store for the GMROI query.
                    loadGMRIO_Data(con, GlobalRMS.DbRms.Session.Store.TaxSystem);
                }

                // Reached only when no exception was thrown.
                con.Close();
            }
            catch (Exception ex)
            {
                // Only the message is passed on, not the stack trace.
                GlobalRMS.HandleError(ex.Message);
            }
        }
        /// <summary>
        /// Reads the quantity rows for this item and picks values by Type: 1 is on order, 2 is
        /// transfer out, 3 is offline. Only the first matching row counts, and a missing type sets
        /// its field to 0. When the result has no rows at all, the three fields keep their previous
        /// values. The last-ordered date is read in either case.
        /// </summary>
        private void LoadInventory(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectInventoryQuantity(con, this._ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DataTable.Select filter run on the in-memory result, not a new query.
                DataRow[] drs = ds.Tables[0].Select(" Type = 1 ");
                DataRow dr;
                if (drs.Count() > 0)
                {
                    dr = drs.ElementAt(0);
                    this._OnOrder = Convert.ToDouble(dr["Qty"]);
                }
                else
                {
                    this._OnOrder = 0;
                }

                // Same pattern as Type 1, filling _TransferOut.
                drs = ds.Tables[0].Select(" Type = 2");
                if (drs.Count() > 0)
                {
                    dr = drs.ElementAt(0);
                    this._TransferOut = Convert.ToDouble(dr["Qty"]);
                }
                else
                {
                    this._TransferOut = 0;
                }

                drs = ds.Tables[0].Select(" Type = 3 ");
                if (drs.Count() > 0)
                {
                    dr = drs.ElementAt(0);
                    this._Offline = Convert.ToDouble(dr["Qty"]);
                }
                else
                {
                    this._Offline = 0;
                }
            }

            // last ordered
            this._LastOrdered = GlobalRMS.DbRms.DO.CommandItem.SelectLastOrdered(con, this._ID);
        }
        /// <summary>
        /// Adds one Supplier per result row to _Suppliers, in the order the query returns them. An
        /// empty result adds nothing. Any DBNull in the numeric columns makes Convert throw.
        /// </summary>
        private void LoadSupplier(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectSupplierList(con, this._ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow drS = ds.Tables[0].Rows[i];
                    Supplier objSupplier = new Supplier();

                    // set supplier properties with values returned from select
                    objSupplier.ID = Convert.ToInt32(drS["ID"]);
                    objSupplier.ItemID = Convert.ToInt32(drS["ItemID"]);
                    objSupplier.MasterPackQuantity = Convert.ToDouble(drS["MasterPackQuantity"]);
                    objSupplier.MinimumOrder = Convert.ToDouble(drS["MinimumOrder"]);
                    objSupplier.ReorderNumber = Convert.ToString(drS["ReorderNumber"]);
                    objSupplier.SupplierID = Convert.ToInt32(drS["SupplierID"]);
                    objSupplier.SupplierName = Convert.ToString(drS["SupplierName"]);
                    // A nonzero PrimaryID marks the supplier as primary. For example, 0 gives
                    // false and 7 gives true.
                    objSupplier.Primary = Convert.ToInt32(drS["PrimaryID"]) == 0 ? false : true;

                    // add supplier to supplier collection
                    this._Suppliers.Add(objSupplier);
                }
            }
        }
        /// <summary>
        /// Adds one borAlias per returned row, copying its ID, item ID and alias text.
        /// </summary>
        private void LoadAlias(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectAliases(con, this._ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow drA = ds.Tables[0].Rows[i];
                    borAlias objAlias = new borAlias();

                    // set alias properties with values returned from select
                    objAlias.ID = Convert.ToInt32(drA["ID"]);
                    objAlias.ItemID = Convert.ToInt32(drA["ItemID"]);
                    objAlias.Alias = Convert.ToString(drA["Alias"]);

                    // add alias to alias collection
                    this._Aliases.Add(objAlias);
                }
            }
        }
        /// <summary>
        /// Adds one Substitute per returned row. The substitute's own ID comes from the SID column,
        /// not ID, and SubstituteItemID names the other item.
        /// </summary>
        private void LoadSubstitute(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectSubstitute(con, this._ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow drS = ds.Tables[0].Rows[i];
                    Substitute objSubstitute = new Substitute();

                    // set substitute properties with values returned from select
                    objSubstitute.ID = Convert.ToInt32(drS["SID"]);
                    objSubstitute.ItemID = Convert.ToInt32(drS["ItemID"]);
                    objSubstitute.ItemLookupCode = Convert.ToString(drS["ItemLookupCode"]);
                    objSubstitute.Description = Convert.ToString(drS["Description"]);
                    objSubstitute.Price = Convert.ToDouble(drS["Price"]);
                    objSubstitute.SubstituteItemID = Convert.ToInt32(drS["SubstituteItemID"]);

                    // add substitute to substitute collection
                    this._Substitutes.Add(objSubstitute);
                }
            }
        }
        /// <summary>
        /// Adds one ItemSerial per returned row. StatusID is cast straight to SerialNumberStatus,
        /// and LastUpdated must be a convertible date or Convert throws.
        /// </summary>
        private void LoadSerialNumber(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectSerialNumber(con, this._ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow drS = ds.Tables[0].Rows[i];
                    ItemSerial objSerial = new ItemSerial();

                    // set SerialNumber properties with values returned from select
                    objSerial.ID = Convert.ToInt32(drS["ID"]);
                    objSerial.ItemID = Convert.ToInt32(drS["ItemID"]);
                    objSerial.SerialNumber = Convert.ToString(drS["SerialNumber"]);
                    objSerial.SerialNumber2 = Convert.ToString(drS["SerialNumber2"]);
                    objSerial.SerialNumber3 = Convert.ToString(drS["SerialNumber3"]);
                    objSerial.Status = (SerialNumberStatus)Convert.ToInt32(drS["StatusID"]);
                    objSerial.Customer = Convert.ToString(drS["Customer"]);
                    objSerial.StoreID = Convert.ToInt32(drS["StoreID"]);
                    objSerial.LastUpdated = Convert.ToDateTime(drS["LastUpdated"]);
                    // SyncGuid is optional in the result. When the column is absent, the serial's
                    // SyncGuid is not assigned.
                    if (drS.Table.Columns.Contains("SyncGuid"))
                    {
                        System.Guid outGuid = new System.Guid();
                        // A value that cannot be parsed, including DBNull (which converts to an
                        // empty string), becomes Guid.Empty.
                        if (Guid.TryParse(Convert.ToString(drS["SyncGuid"]), out outGuid))
                            objSerial.SyncGuid = outGuid;
                        else
                            objSerial.SyncGuid = System.Guid.Empty;
                    }
                    // add serial to serial collection
                    this._SerialNumbers.Add(objSerial);
                }
            }
        }
        /// <summary>
        /// The four read-only tables below are null until loadGMRIO_Data runs.
        /// </summary>
        public DataTable OrderingGuidance
        {
            get { return this._og; }
        }
        public DataTable SaleHistory
        {
            get { return this._saleHistory; }
        }
        public DataTable OrderHistory
        {
            get { return this._orderHistory; }
        }
        public DataTable KPIData
        {
            get { return this._kpiData; }
        }
        /// <summary>
        /// Standalone entry point: opens its own connection and sets this item's ID to ItemID. That
        /// ID change lasts after the call, because the connection overload reads _ID.
        /// </summary>
        public void loadGMRIO_Data(int ItemID, TaxSystemEnum TaxSystem)
        {
            SqlConnection cn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            cn.Open();
            // Must be set before the call below, which reads this._ID rather than taking an ID
            // parameter.
            this._ID = ItemID;
            loadGMRIO_Data(cn, TaxSystem);
            cn.Close();
        }
        /// <summary>
        /// Runs the GMROI query for _ID and splits the result into the four tables. The helpers
        /// look tables up by name, so the result must contain ItemInv, ItemSupplier and
        /// SaleHistory. Any of these missing gives a null table and a NullReferenceException.
        /// </summary>
        public void loadGMRIO_Data(SqlConnection cn, TaxSystemEnum taxSystem)
        {
            DataSet ds = new DataSet();

            // Merging into a fresh DataSet keeps the source table names, so the helpers can find
            // tables by name.
            ds.Merge(GlobalRMS.DbRms.DO.CommandGMROI.GetGMROIData(cn, this._ID, 0, taxSystem, 0, GMROIViewOption.None));

            LoadOrderingGuidanceData(ds);
            LoadSaleHistory(ds);
            LoadOrderHistory(ds);
            LoadKPIData(ds);
        }
        /// <summary>
        /// Turns the first ItemInv row into two-column FieldName/Value rows, one per column, for
        /// display. If suppliers exist, it then adds a blank row, a "Supplier"/"Cost" heading row
        /// and one row per supplier. For example, 5 ItemInv columns and 2 suppliers give 5 + 1 + 1
        /// + 2 = 9 rows.
        /// </summary>
        private void LoadOrderingGuidanceData(DataSet dsOG)
        {
            DataTable dtOG = new DataTable("Ordering Guidance");
            dtOG.Columns.AddRange(new DataColumn[] {
                new DataColumn("FieldName", System.Type.GetType("System.String")),
                new DataColumn("Value", System.Type.GetType("System.String")) });
            // When ItemInv is empty, no field rows are added and the table may hold only the
            // supplier section.
            if (dsOG.Tables["ItemInv"].Rows.Count > 0)
            {
                DataRow drSource = dsOG.Tables["ItemInv"].Rows[0];

                // The column order of ItemInv sets the row order here.
                foreach (DataColumn dc in dsOG.Tables["ItemInv"].Columns)
                { 
                    DataRow drDest = dtOG.NewRow();

                    // Caption falls back to ColumnName when no caption was set, so the label shown
                    // is the column's caption or name.
                    drDest["FieldName"] = dc.Caption;
                    drDest["Value"] = Convert.ToString(drSource[dc]);
                    dtOG.Rows.Add(drDest);
                }
            }

            // With no supplier rows, the separator and heading are left out as well.
            if (dsOG.Tables["ItemSupplier"].Rows.Count > 0)
            {
                // A row with both cells null, used as a visual gap between the two sections.
                DataRow drTemp = dtOG.NewRow();
                dtOG.Rows.Add(drTemp);

                // A heading row that reuses the two columns as column titles for the supplier list
                // below it.
                DataRow drTitle = dtOG.NewRow();
                drTitle["FieldName"] = "Supplier";
                drTitle["Value"] = "Cost";
                dtOG.Rows.Add(drTitle);

                foreach (DataRow dr in dsOG.Tables["ItemSupplier"].Rows)
                {
                    DataRow newRow = dtOG.NewRow();
                    newRow["FieldName"] = dr["SupplierName"];
                    newRow["Value"] = dr["Cost"];
                    dtOG.Rows.Add(newRow);
                }
            }
            this._og = dtOG;
        }
        /// <summary>
        /// Builds a 21-row layout: for each of Quantity, Sales and Profit, one heading row followed
        /// by six period rows. Each period row takes its value from the SaleHistory row whose [Sale
        /// Desc] equals the period label. A missing match leaves Value null.
        /// </summary>
        private void LoadSaleHistory(DataSet sh)
        {
            DataTable dtSaleHistory = new DataTable();
            dtSaleHistory.Columns.AddRange(new DataColumn[] {
                new DataColumn("FieldName", System.Type.GetType("System.String")),
                new DataColumn("Value", System.Type.GetType("System.String")) });

            // These labels are both the text shown and the key matched against [Sale Desc], so
            // renaming one must match the source data or its value goes blank.
            string[] period = { "This week", "Last week", "This month", "Last month", "This year", "Last year" };
            string[] columns = { "Quantity", "Sales", "Profit" };

            // The outer loop is over metrics, so rows are grouped by metric, not by period.
            foreach (string c in columns)
            {
                // A heading row carrying only the metric name.
                DataRow cRow = dtSaleHistory.NewRow();
                cRow["FieldName"] = c; ;
                dtSaleHistory.Rows.Add(cRow);

                foreach (string p in period)
                {
                    DataRow dr = dtSaleHistory.NewRow();
                    dr["FieldName"] = p;
                    // When SaleHistory is empty, the period rows are still added, with no values.
                    if (sh.Tables["SaleHistory"].Rows.Count > 0)
                    {
                        // The period text is placed inside single quotes in the filter. For
                        // example, "Last month" gives [Sale Desc]='Last month'.
                        DataRow[] drA = sh.Tables["SaleHistory"].Select("[Sale Desc]='" + p + "'");
                        if (drA.Length > 0)
                            dr["Value"] = drA[0][c];
                    }
                    dtSaleHistory.Rows.Add(dr);
                }
            }
            this._saleHistory = dtSaleHistory;
        }
        /// <summary>
        /// Keeps a reference to the result table as it is, without copying or reshaping it. The
        /// table is null if the result has no table of that name.
        /// </summary>
        private void LoadOrderHistory(DataSet ds)
        {
            this._orderHistory = ds.Tables["orderHistory"];
        }
        /// <summary>
        /// Same as order history: a direct reference to the KPIData table, or null when it is
        /// absent.
        /// </summary>
        private void LoadKPIData(DataSet ds)
        {
            this._kpiData = ds.Tables["KPIData"];
        }
        /// <summary>
        /// Adds one KitComponent per returned row. Price is read as a decimal, and the quantity
        /// columns as double.
        /// </summary>
        private void SelectKit(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectKitItem(con, this._ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    KitComponent objKit = new KitComponent();

                    objKit.ID = Convert.ToInt32(dr["ID"]);
                    objKit.ComponentItemID = Convert.ToInt32(dr["ComponentItemID"]);
                    objKit.KitItemID = Convert.ToInt32(dr["KitItemID"]);
                    objKit.ItemLookupCode = Convert.ToString(dr["ItemLookupCode"]);
                    objKit.Description = Convert.ToString(dr["Description"]);
                    objKit.ActualQuantity = Convert.ToDouble(dr["ActualQuantity"]);
                    objKit.Price = Convert.ToDecimal(dr["Price"]);
                    objKit.QuantityCommitted = Convert.ToDouble(dr["QuantityCommitted"]);
                    objKit.Quantity = Convert.ToDouble(dr["Quantity"]);

                    this._Kit.Add(objKit);
                }
            }
        }
        /// <summary>
        /// Builds exactly four quantity tiers from the first quantity-discount row, even when some
        /// tiers hold zeros. It then copies the record's ID, Description and DiscountOddItems onto
        /// the collection. An empty result leaves QuantityDiscounts untouched.
        /// </summary>
        private void SelectPriceTable(SqlConnection con)
        {
            // load  Price table info
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectQuantityDiscount(con, this._ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is read. The tier data sits in numbered columns of that one
                // row.
                DataRow dr = ds.Tables[0].Rows[0];

                // The column names are built from the tier number. For example, i = 2 reads
                // Quantity2, Price2, Price2A, Price2B and Price2C.
                for (int i = 1; i <= 4; i++)
                {
                    QuantityDiscount objQD = new QuantityDiscount();

                    objQD.Quantity = Convert.ToDecimal(dr["Quantity" + i.ToString()]);
                    objQD.Price = Convert.ToDecimal(dr["Price" + i.ToString()]);
                    objQD.PriceA = Convert.ToDecimal(dr["Price" + i.ToString() + "A"]);
                    objQD.PriceB = Convert.ToDecimal(dr["Price" + i.ToString() + "B"]);
                    objQD.PriceC = Convert.ToDecimal(dr["Price" + i.ToString() + "C"]);

                    this._QuantityDiscounts.Add(objQD);
                }

                // These are set on the collection itself, after the tiers are added.
                this._QuantityDiscounts.ID = Convert.ToInt32(dr["ID"]);
                this._QuantityDiscounts.Description = Convert.ToString(dr["Description"]);
                this._QuantityDiscounts.DiscountOddItems = Convert.ToBoolean(dr["DiscountOddItems"]);
            }
        }
        /// <summary>
        /// Uses reflection to copy each FieldIdentity-marked private field from the matching column
        /// of the row. DBNull columns are skipped, so those fields keep their defaults. Private
        /// fields with no attribute are never touched. A column missing from the row, or a value
        /// that cannot be converted, throws, and the exception reaches Load's catch.
        /// </summary>
        private void SetItemValues(DataRow dr)
        {
            FieldIdentityAttribute atrb = null;
            // Only instance fields that are not public are scanned. Public fields and properties
            // are not filled here.
            foreach (FieldInfo fi in this.GetType().GetFields(
                BindingFlags.Instance | BindingFlags.NonPublic))
            {
                foreach (Attribute attr in fi.GetCustomAttributes(typeof(FieldIdentityAttribute), false))
                {
                    atrb = (FieldIdentityAttribute)attr;
                    // Checking DBNull first means a NULL column never reaches a conversion below.
                    if (dr[atrb.FieldName] != System.DBNull.Value)
                    {
                        // An enum type's BaseType is System.Enum. For these fields the column
                        // value is converted to Int16 before being assigned.
                        if (fi.FieldType.BaseType == typeof(Enum))
                            fi.SetValue(this, Convert.ChangeType(dr[atrb.FieldName], typeof(Int16)));
                        else
                        {
                            // Nullable fields are assigned only when IsDate is also set. The "as
                            // DateTime?" cast gives null for any value that is not a DateTime.
                            if (atrb.Nullable)
                            {
                                if (atrb.IsDate)
                                    fi.SetValue(this, dr[atrb.FieldName] as DateTime?);
                            }
                            else
                            {
                                // Plain fields convert the column to the field's own type. For
                                // example, a numeric column becomes decimal for _Cost and double
                                // for _Quantity.
                                fi.SetValue(this, Convert.ChangeType(dr[atrb.FieldName], fi.FieldType));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns false and raises code 0 when the lookup code is empty, or when the database
        /// reports it as a duplicate. For the duplicate check it passes this item's _ID along with
        /// the code. A true result means neither check fired.
        /// </summary>
        public bool ValidateItemLookupCode()
        {
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            // Compares against string.Empty only, so a null code is not caught here and goes on to
            // the database check.
            if (this.ItemLookupCode == string.Empty)
            {
                ValidationResult(new MELDADEX.APP.Core.Shared.Contracts.RREventArgs(0, AppResource.VAL_ITEMLOOKUPCODE));
                return false;
            }
            else
            {
                // check for unique ILC
                con.Open();
                // The connection is closed on both branches before returning.
                if (GlobalRMS.DbRms.DO.CommandItem.IsDuplicateLookupCode(con, this._ItemLookupCode, this._ID))
                {
                    con.Close();
                    ValidationResult(new APP.Core.Shared.Contracts.RREventArgs(0, AppResource.VAL_ITEMLOOKUPCODEUNIQUE));
                    return false;
                }
                else
                {
                    con.Close();
                    return true;
                }
            }
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure, reporting its code: 0 for the
        /// lookup code, 1 for restock below reorder point, 2 for tag-along quantity, 3 for parent
        /// quantity. For example, RestockLevel 5 with ReorderPoint 10 raises code 1. The
        /// lookup-code check comes first, so every call makes a database query.
        /// </summary>
        public bool Validate()
        {

            // On failure, ValidateItemLookupCode has already raised its own event, so no second
            // event is raised here.
            if (!ValidateItemLookupCode())
            {
                return false;
            }
            else if (this._RestockLevel < this._ReorderPoint)
            {
                ValidationResult(new MELDADEX.APP.Core.Shared.Contracts.RREventArgs(1, AppResource.VAL_RESTOCK_LEVEL_MUST_BE_GREATER));
                return false;
            }
            else
            {
                // A tag-along item with a zero or negative quantity fails. A TagAlongItem of 0
                // skips the check.
                if (this._TagAlongItem > 0)
                {
                    if (this._TagAlongQuantity <= 0)
                    {
                        ValidationResult(new MELDADEX.APP.Core.Shared.Contracts.RREventArgs(2, AppResource.VAL_TAGQUANTITY));
                        return false;
                    }
                }
                // The same rule as tag-along, applied to the parent item and its quantity.
                if (this._ParentItem > 0)
                {
                    if (this._ParentQuantity <= 0)
                    {
                        ValidationResult(new MELDADEX.APP.Core.Shared.Contracts.RREventArgs(3, AppResource.VAL_PARENTQUANTITY));
                        return false;
                    }
                }
                // Reached only when every check above passed.
                return true;
            }
        }
        /// <summary>
        /// Works Price back from Cost and the stored margin: Price = Cost / ((100 - margin) / 100).
        /// For example, Cost 7.5 and margin 25 give 7.5 / 0.75 = 10. A zero Cost sets the margin to
        /// null instead. The method returns _ProfitMargin as it stands after that step.
        /// </summary>
        public double? CalculateMargin()
        {
            if (this._Cost != 0)
            {
                // A null margin converts to 0, so Price becomes equal to Cost. A margin of 100
                // divides by zero and gives infinity, which Convert.ToDecimal rejects with an
                // OverflowException.
                decimal p = Convert.ToDecimal(Convert.ToDouble(this._Cost) / ((100 - Convert.ToDouble(this._ProfitMargin)) / 100));
                this._Price = p;
            }
            else
            {
                // Price is left unchanged in this branch.
                this._ProfitMargin = null;
            }
            return this._ProfitMargin;
        }
        /// <summary>
        /// Opens its own connection and returns what CommandItem.IsCircularReference reports for
        /// the two IDs. This item's own fields are neither read nor changed.
        /// </summary>
        public bool IsCircularReference(int TagAlongItemID, int ItemID)
        {
            bool isCircullar = false;

            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();
            if (GlobalRMS.DbRms.DO.CommandItem.IsCircularReference(con, TagAlongItemID, ItemID))
                isCircullar = true;

            con.Close();

            return isCircullar;
        }
        #endregion  //Public Methods
        #endregion  //Public

    }
}
