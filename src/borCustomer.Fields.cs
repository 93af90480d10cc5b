/*
 * Declares the private storage for the customer record that the other part of this partial class
 * reads and writes through its properties. Most fields map one to one onto customer table columns
 * filled by AssignCustomer. The date fields are nullable so that a DBNull column stays null
 * instead of becoming a default date. AccountOpened and LastVisit start at the time the object is
 * created, so a new, unloaded customer already has both set. The shipping address list stays null
 * until LoadShippingAddress runs.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;

#pragma warning disable 1591      // Disable all missing XML comment warnings

namespace MELDADEX.RMSPOP.Forms
{
    public partial class borCustomer
    {
        private int _ID;

        private string _AccountNumber;

        private int _AccountTypeID;

        private string _Address2;

        private bool _AssessFinanceCharges;

        private string _Company;

        private string _Country;

        /// <summary>
        /// CustomDate1 to CustomDate5 are nullable and take null when the column holds DBNull.
        /// </summary>
        private DateTime? _CustomDate1;

        private DateTime? _CustomDate2;

        private DateTime? _CustomDate3;

        private DateTime? _CustomDate4;

        private DateTime? _CustomDate5;

        private double _CustomNumber1;

        private double _CustomNumber2;

        private double _CustomNumber3;

        private double _CustomNumber4;

        private double _CustomNumber5;

        private string _CustomText1;

        private string _CustomText2;

        private string _CustomText3;

        private string _CustomText4;

        private string _CustomText5;

        private bool _GlobalCustomer;

        private DateTime? _LastStartingDate;

        private DateTime? _LastClosingDate;

        private DateTime? _LastUpdated;

        private bool _LimitPurchase;

        private decimal _LastClosingBalance;

        private int _PrimaryShipToID;

        private string _State;

        private int _StoreID;

        private bool _LayawayCustomer;

        private bool _Employee;

        private string _FirstName;

        private string _LastName;

        private string _Address;

        private string _City;

        private string _Zip;

        private decimal _AccountBalance;

        private decimal _CreditLimit;

        private decimal _TotalSales;

        /// <summary>
        /// Defaults to the construction time. AssignCustomer replaces it with the stored value when
        /// a row is loaded.
        /// </summary>
        private DateTime? _AccountOpened = DateTime.Now;

        /// <summary>
        /// Defaults to the construction time, but AssignCustomer sets it to null when the stored
        /// column is DBNull.
        /// </summary>
        private DateTime? _LastVisit = DateTime.Now;

        private int _TotalVisits;

        private decimal _TotalSavings;

        private double _CurrentDiscount;

        private int _PriceLevel;

        private bool _TaxExempt;

        private string _Notes;

        private string _Title;

        private string _EmailAddress;

        private string _TaxNumber;

        private string _PictureName;

        private int _DefaultShippingServiceID;

        private string _PhoneNumber;

        private string _FaxNumber;

        private int _CashierID;

        private int _SalesRepID;

        private decimal _Vouchers;

        private string _SalesRepName;

        private string _CashierName;

        private int _GroupID;

        private int _PayTermID;

        private int _FinChargeID;

        private int _ManagerID;

        private int _ApplicationMethod;

        private int _StatementType;

        private int _StatementDelivery;

        private string _StatementAddress;

        /// <summary>
        /// Raw text of the row's XmlData column, exposed as ExtendedProperties.
        /// </summary>
        private string _extProp;

        /// <summary>
        /// Filled by LoadShippingAddress and read through ShippingAddresses. It is null before the
        /// first load.
        /// </summary>
        private List<IShippingAddress> _shipToAddrList;
    }
}
