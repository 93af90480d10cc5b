/*
 * Holds one inventory item's record in memory, loads it from the SQL database with its suppliers,
 * aliases, substitutes, serial numbers, kit components, quantity price table and preset tares, and
 * validates it before it is saved. Load copies the item row into the private fields by reflection,
 * matching each FieldIdentityAttribute name to a column, and sets IsEditing so price recalculation
 * stays quiet until the end, where the margin is computed once. Outside editing, Price, Cost,
 * TaxID and ProfitMargin keep each other consistent: a new price or cost recomputes the margin,
 * and a new margin recomputes the price, with an event callback supplying the tax in a VAT store.
 * Most setters raise PropertyChanged and mark the item dirty through InvokePropertyChanged.
 * Validation failures go to the ValidationResult delegate and a false return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core.Shared.Contracts;
using System.Reflection;
using System.Windows.Forms;
using MELDADEX.APP.Core.Shared;
using System.Globalization;
using MELDADEX.Entities.ExtendedProperties;
using System.Collections.Generic;
using MELDADEX.RMSPOP.DB;
using System.ComponentModel;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Every value lives in a private field behind a thin property; only the fields marked with
    /// FieldIdentityAttribute are filled from the item row, while the rest are set by Load's helper
    /// steps, by the price calculations or by callers. The collections are created in the
    /// constructor and appended to by Load.
    /// </summary>
    public class borRmsItem : IItemModel, IItemPrices
    {
        public bool IsWholeNumber { get { return _IsWholeNumber; } set { _IsWholeNumber = value; } }
        public byte[] DBTimeStamp { get { return _dbtimestamp; } set { _dbtimestamp = value; } }
        /// <summary>
        /// While true, the Price, Cost, TaxID and ProfitMargin setters skip recalculation, and the
        /// TaxID, Taxable, QuantityAvailable, RMSDiscountType and DiscountMode setters raise no
        /// notification, which also keeps them from marking the item dirty. Load sets it for the
        /// length of a successful read and clears it at the end.
        /// </summary>
        public bool IsEditing { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public CommonEvents.ValidatonResultHandler ValidationResult;
        public int CashierID;
        private bool _select = true;
        private int _Options;
        public int _ReasonCodeID;
        public int Options { get { return _Options; } set { _Options = value; } }
        public bool Select { get { return _select; } set { _select = value; } }
        public double Points { get { return _points; } set { _points = value; } }
        private short _duplicate = 0;
        public short Duplicate { get { return _duplicate; } set { _duplicate = value; } }
        /// <summary>
        /// Holds the tax last returned by the tax callback, or 0 when VAT code found no callback
        /// attached. CalculatePrice reads the old value before overwriting it, so the tax left by
        /// the previous calculation feeds into the next price; see the worked example there.
        /// </summary>
        public decimal TotalTax { get { return _totalTax; } set { _totalTax = value; } }
        /// <summary>
        /// Percentage margin on the price, on the net-of-tax price in VAT mode, kept in
        /// _ProfitMargin and recalculated by the Price, Cost and TaxID setters whenever the item is
        /// not being edited.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal? ProfitMargin
        {

            get
            {
                // Null is returned for a zero price even when a margin is stored, for example a
                // margin set while IsEditing is true on an item that has no price yet.
                if (_Price == 0) return null;
                return _ProfitMargin;
            }
            // Changes are compared after rounding both sides to 4 decimals, with null counted as
            // 0. A change smaller than that, or going from null to 0, is ignored entirely. During
            // editing only the margin is stored and the price is left alone. Otherwise a positive
            // cost with a non-zero margin recalculates the price from the margin. A null value is
            // stored like 0 and leaves the price alone.
            set
            {
                // Example: a stored 33.33333 and a new 33.33334 both round to 33.3333, so the
                // assignment does nothing at all.
                decimal profitMarginValue = _ProfitMargin != null ? Math.Round((decimal)_ProfitMargin, 4) : 0;
                decimal newProfitMargin = value != null ? Math.Round((decimal)value, 4) : 0;
                if (profitMarginValue != newProfitMargin)
                {
                    // Stored before the price is worked out because CalculatePrice reads
                    // _ProfitMargin, not the incoming value.
                    _ProfitMargin = value;

                    if (!IsEditing)
                    {
                        // A positive cost with a margin of exactly 0, or none, stores it and leaves
                        // the price as it was.
                        if (_Cost > 0 && value != null && value != 0)
                        {
                            // CalculatePrice returns null only for a null margin, which this
                            // branch has already excluded, so the ?? 0 is a fallback. Deriving the
                            // margin straight back from the new price replaces the requested value
                            // with the one the price really gives.
                            _Price = CalculatePrice() ?? 0;
                            _ProfitMargin = CalculateProfitMargin();

                            // In VAT mode the price is rounded to cents and the tax is recomputed
                            // from it, so the margin read back from the price can differ from the
                            // one asked for.
                            if (value != _ProfitMargin)
                            {
                                decimal? oldProfitMargin;
                                // Repeats price-from-margin and margin-from-price, each pass
                                // starting again from the requested margin, until two passes in a
                                // row end on the same margin. The passes can differ because
                                // TotalTax carried over from the previous pass changes the price
                                // CalculatePrice builds. Example: requested 40 with cost 60 gives
                                // a base of 100; a callback tax of 17 makes the price 117, and the
                                // loop runs on until the derived margin stops changing.
                                do
                                {
                                    oldProfitMargin = _ProfitMargin;
                                    _ProfitMargin = value;
                                    _Price = CalculatePrice() ?? 0;
                                    _ProfitMargin = CalculateProfitMargin();
                                } while (oldProfitMargin != _ProfitMargin);
                            }
                        }
                        else if (_Price == 0 && _Cost == 0)
                        {
                            // Reached when the cost is 0 or less, or the new margin is null or 0.
                            // With neither a price nor a cost the stored value is dropped to null;
                            // with a price but no cost the new margin stays stored as given.
                            _ProfitMargin = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a selling price from _Cost and _ProfitMargin, where the margin is a share of the
        /// price: cost / ((100 - margin) / 100). Example: cost 60 and margin 40 give 60 / 0.6 =
        /// 100. A null margin makes the result null, and a margin of exactly 100 divides by zero
        /// and throws DivideByZeroException.
        /// </summary>
        private decimal? CalculatePrice()
        {
            int PERCENT = 100;
            decimal tTax = TotalTax;
            decimal? result = null;
            result = _Cost / ((PERCENT - _ProfitMargin) / PERCENT);

            // Outside VAT, or for an item with no tax code, the price comes back unrounded and
            // TotalTax is left untouched.
            if (GlobalRMS.DbRms.Session.Store.TaxSystem != TaxSystemEnum.VAT || this.TaxID == 0)
            {
                return result;
            }
            else
            {
                // In VAT mode the price includes tax. tTax holds the tax from the previous
                // calculation, and the callback is asked for the tax on the tentative gross price.
                if (OnTaxId_ProfitMargin_Change_GetTaxValue != null)
                {
                    // Example: a base of 100 with an old tax of 17 is passed to the callback as
                    // 117.
                    if (tTax!= 0)
                    {
                        result = result + tTax;// Add Old Tax to gen formula
                    }
                 // The callback receives the tax ID, the tentative gross price and the cost, and
                 // its return becomes the new TotalTax; with several handlers attached, only the
                 // last handler's result is kept.
                 TotalTax = OnTaxId_ProfitMargin_Change_GetTaxValue((int)this._TaxID, (decimal)result, (decimal)_Cost);
                }
                else
                {
                    TotalTax = 0;
                }
                // Swaps the old tax for the new one only when they differ. Continuing the example,
                // a new tax of 20 turns 117 into 117 - 17 + 20 = 120, and a new tax of 17 leaves
                // 117. With an old tax of 0 the result is simply base plus new tax.
                if (tTax != TotalTax)
                {
                    result = result - tTax;  // Remove Old Tax
                    result = result + TotalTax;// Add New Tax to gen formula
                }
                // VAT prices are rounded to two decimals here; the non-VAT path above returns the
                // raw quotient.
                return Math.Round((decimal)result, 2);
            }
        }

        /// <summary>
        /// Derives the margin from _Price and _Cost as a percentage of the price, taken net of tax
        /// in VAT mode. A price of 0 gives 0, not null; the ProfitMargin getter is what turns that
        /// case into null. In VAT mode it also rewrites TotalTax, so calling it changes shared
        /// state.
        /// </summary>
        private decimal? CalculateProfitMargin()
        {
            decimal? profitM = 0.0M;
            if (_Price != 0)
            {
                if (GlobalRMS.DbRms.Session.Store.TaxSystem != TaxSystemEnum.VAT || this.TaxID == 0)
                {
                    // Example: price 100 and cost 60 give (100 - 60) / 100 * 100 = 40; a cost
                    // above the price gives a negative margin.
                    profitM = ((_Price - _Cost) / _Price) * 100;
                }
                else
                {
                    if (OnTaxId_ProfitMargin_Change_GetTaxValue != null)
                    {
                        // Asks for the tax contained in the current gross price.
                        TotalTax = OnTaxId_ProfitMargin_Change_GetTaxValue((int)this._TaxID, (decimal)_Price, (decimal)_Cost);
                    }
                    else
                    {
                        TotalTax = 0;
                    }
                    // Margin on the net price: price 117 with tax 17 and cost 60 gives (100 - 60)
                    // / 100 * 100 = 40. If the tax equals the price the divisor is 0 and
                    // DivideByZeroException is thrown.
                    profitM = (((_Price - TotalTax) - _Cost) / (_Price - TotalTax)) * 100;
                }
            }
            else
            {
                profitM = (0.0M);
            }
            return ((decimal)profitM);
        }
        [System.Xml.Serialization.XmlIgnore]
        public double QuantityAvailable
        {
            // Computed on every read as on-hand Quantity minus QuantityCommitted, e.g. 10 - 3 = 7;
            // the result can be negative.
            get { return _Quantity - QuantityCommitted; }
            set { if (_QuantityAvailable != value && !IsEditing) InvokePropertyChanged("QuantityAvailable"); _QuantityAvailable = value; }
        }
        /// <summary>
        /// Set to true by every InvokePropertyChanged call and cleared by a successful Load; the
        /// setter lets callers reset it themselves.
        /// </summary>
        public bool IsDirty
        {
            get { return _IsDirty; }
            set { _IsDirty = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsValidPriceTable
        {
            get { return _isValidPriceTable; }
            set { _isValidPriceTable = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public enumKitAction KitAction
        {
            get { return _KitAction; }
            set { _KitAction = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double KitToBuildBreakout
        {
            get { return _KitToBuildBreakout; }
            set { _KitToBuildBreakout = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public enumRMSDiscountType RMSDiscountType
        {
            get { return _RMSDiscountType; }
            // Filled from the QDType column; Load derives DiscountMode from it.
            set { if (_RMSDiscountType != value && !IsEditing) InvokePropertyChanged("RMSDiscountType"); _RMSDiscountType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public enumDiscountMode DiscountMode
        {
            get { return _DiscountMode; }
            // Not read from the item row; Load sets it from RMSDiscountType and
            // QuantityDiscountID, and only PriceDiscount mode makes Load read the quantity price
            // table.
            set { if (_DiscountMode != value && !IsEditing) InvokePropertyChanged("DiscountMode"); _DiscountMode = value; }
        }
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string ItemLookupCode
        {
            get { return _ItemLookupCode; }
            // Like most setters below, the notification is raised before the field is written, so
            // a PropertyChanged handler that reads the property still sees the old value; raising
            // it also marks the item dirty. An equal value is stored again without notifying.
            set { if (_ItemLookupCode != value) InvokePropertyChanged("ItemLookupCode"); _ItemLookupCode = value; }
        }
        public string BinLocation
        {
            get { return _BinLocation; }
            set { if (_BinLocation != value) InvokePropertyChanged("BinLocation"); _BinLocation = value; }
        }
        public decimal BuydownPrice
        {
            get { return _BuydownPrice; }
            set { if (_BuydownPrice != value) InvokePropertyChanged("BuydownPrice"); _BuydownPrice = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double BuydownQuantity
        {
            get { return _BuydownQuantity; }
            set { if (_BuydownQuantity != value) InvokePropertyChanged("BuydownQuantity"); _BuydownQuantity = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public decimal CommissionAmount
        {
            get { return _CommissionAmount; }
            set { if (_CommissionAmount != value) InvokePropertyChanged("CommissionAmount"); _CommissionAmount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public decimal CommissionMaximum
        {
            get { return _CommissionMaximum; }
            set { if (_CommissionMaximum != value) InvokePropertyChanged("CommissionMaximum"); _CommissionMaximum = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public enumCommissionMode CommissionMode
        {
            get { return _CommissionMode; }
            set { if (_CommissionMode != value) InvokePropertyChanged("CommissionMode"); _CommissionMode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double CommissionPercentProfit
        {
            get { return _CommissionPercentProfit; }
            set { if (_CommissionPercentProfit != value) InvokePropertyChanged("CommissionPercentProfit"); _CommissionPercentProfit = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double CommissionPercentSale
        {
            get { return _CommissionPercentSale; }
            set { if (_CommissionPercentSale != value) InvokePropertyChanged("CommissionPercentSale"); _CommissionPercentSale = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { if (_Description != value) InvokePropertyChanged("Description"); _Description = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool FoodStampable
        {
            get { return _FoodStampable; }
            set { if (_FoodStampable != value) InvokePropertyChanged("FoodStampable"); _FoodStampable = value; }
        }
        public int HQID
        {
            get { return _HQID; }
            set { if (_HQID != value) InvokePropertyChanged("HQID"); _HQID = value; }
        }
        public bool ItemNotDiscountable
        {
            get { return _ItemNotDiscountable; }
            set { if (_ItemNotDiscountable != value) InvokePropertyChanged("ItemNotDiscountable"); _ItemNotDiscountable = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? LastReceived
        {
            get { return _LastReceived; }
            set { if (_LastReceived != value) InvokePropertyChanged("LastReceived"); _LastReceived = value; }
        }
        public DateTime? LastUpdated
        {
            get { return _LastUpdated; }
            set { if (_LastUpdated != value) InvokePropertyChanged("LastUpdated"); _LastUpdated = value; }
        }
        public string Notes
        {
            get { return _Notes; }
            set { if (_Notes != value) InvokePropertyChanged("Notes"); _Notes = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double QuantityCommitted
        {
            get { return _QuantityCommitted; }
            set { if (_QuantityCommitted != value) InvokePropertyChanged("QuantityCommitted"); _QuantityCommitted = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public enumSerialNumberCount SerialNumberCount
        {
            get { return _SerialNumberCount; }
            set { if (_SerialNumberCount != value) InvokePropertyChanged("SerialNumberCount"); _SerialNumberCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double TareWeightPercent
        {
            get { return _TareWeightPercent; }
            set { if (_TareWeightPercent != value) InvokePropertyChanged("TareWeightPercent"); _TareWeightPercent = value; }
        }
        public int DepartmentID
        {
            get { return _DepartmentID; }
            set { if (_DepartmentID != value) InvokePropertyChanged("DepartmentID"); _DepartmentID = value; }
        }
        public int CategoryID
        {
            get { return _CategoryID; }
            set { if (_CategoryID != value) InvokePropertyChanged("CategoryID"); _CategoryID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int MessageID
        {
            get { return _MessageID; }
            set { if (_MessageID != value) InvokePropertyChanged("MessageID"); _MessageID = value; }
        }
        public decimal Price
        {
            get { return _Price; }
            set
            {
                if (_Price != value)
                {
                    InvokePropertyChanged("Price");
                    _Price = value;
                    // Outside editing the margin follows the new price while the cost stays fixed:
                    // with cost 60, moving the price from 100 to 120 takes a non-VAT margin from
                    // 40 to 50. While editing, the stored margin is left as it was.
                    if (!IsEditing) _ProfitMargin = CalculateProfitMargin();
                }
            }
        }
        public decimal PriceA
        {
            get { return _PriceA; }
            set { if (_PriceA != value) InvokePropertyChanged("PriceA"); _PriceA = value; }
        }
        public decimal PriceB
        {
            get { return _PriceB; }
            set { if (_PriceB != value) InvokePropertyChanged("PriceB"); _PriceB = value; }
        }
        public decimal PriceC
        {
            get { return _PriceC; }
            set { if (_PriceC != value) InvokePropertyChanged("PriceC"); _PriceC = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public decimal SalePrice
        {
            get { return _SalePrice; }
            set { if (_SalePrice != value) InvokePropertyChanged("SalePrice"); _SalePrice = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? SaleStartDate
        {
            get { return _SaleStartDate; }
            set { if (_SaleStartDate != value) InvokePropertyChanged("SaleStartDate"); _SaleStartDate = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? SaleEndDate
        {
            get { return _SaleEndDate; }
            set { if (_SaleEndDate != value) InvokePropertyChanged("SaleEndDate"); _SaleEndDate = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int QuantityDiscountID
        {
            get { return _QuantityDiscountID; }
            // Plain store with no notification, so changing it does not mark the item dirty. Load
            // treats 0 here as having no discount record and forces DiscountMode back to Normal.
            set { _QuantityDiscountID = value; }
        }
        public int TempQuantityDiscountID
        {
            get { return _TempQuantityDiscountID; }
            // Carries no FieldIdentityAttribute, so Load leaves it alone; only callers set it.
            set { _TempQuantityDiscountID = value; }
        }
        public int TaxID
        {
            get { return _TaxID; }
            set
            {
                // Unlike most setters, the notification is skipped while editing, and the value is
                // stored even when unchanged.
                if (_TaxID != value && !IsEditing) InvokePropertyChanged("TaxID");
                _TaxID = value;
                // Outside editing, with a tax callback attached, the tax is refreshed for the
                // current price and cost and the margin recomputed, while the price itself stays
                // as it is. CalculateProfitMargin asks the callback again in VAT mode, so one
                // assignment can run the callback twice. Without a callback TotalTax keeps its old
                // value and the margin is not recomputed.
                if (!IsEditing && OnTaxId_ProfitMargin_Change_GetTaxValue != null)
                {
                    TotalTax = OnTaxId_ProfitMargin_Change_GetTaxValue(_TaxID, _Price, _Cost);
                    _ProfitMargin = CalculateProfitMargin();
                }
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public ItemType ItemType
        {
            get { return _ItemType; }
            set { if (_ItemType != value) InvokePropertyChanged("ItemType"); _ItemType = value; }
        }
        public decimal Cost
        {
            get { return _Cost; }
            set
            {
                if (_Cost != value)
                {
                    InvokePropertyChanged("Cost");
                    _Cost = value;
                    // As with Price, the margin is recomputed against the unchanged price: at
                    // price 100, raising the cost from 60 to 80 gives a non-VAT margin of 20.
                    if (!IsEditing) _ProfitMargin = CalculateProfitMargin();
                }
            }
        }
        public bool CheckReasonCodeQuantityUpdate
        {
            // Raised by the Quantity setter whenever the new quantity differs from PrvQuantity;
            // within this class only this setter lowers it again.
            get { return _checkReasonCode_QuantityUpdate; }
            set { _checkReasonCode_QuantityUpdate = value; }
        }
        public double Quantity
        {
            get { return _Quantity; }
            set
            {
                if (_Quantity != value) InvokePropertyChanged("Quantity");
                _Quantity = value;
                // Compared with PrvQuantity, not with the previous Quantity, and never lowered
                // here. Example: PrvQuantity 5, Quantity set to 8 raises the flag, and setting it
                // back to 5 leaves it raised.
                if (_Prv_Quantity != _Quantity) _checkReasonCode_QuantityUpdate = true;
            }
        }
        public double PrvQuantity
        {
            get { return _Prv_Quantity; }
            // The baseline the Quantity setter compares against; it starts at 0 and Load does not
            // fill it.
            set { _Prv_Quantity = value; }
        }
        public double ReorderPoint
        {
            get { return _ReorderPoint; }
            set { if (_ReorderPoint != value) InvokePropertyChanged("ReorderPoint"); _ReorderPoint = value; }
        }
        public double RestockLevel
        {
            get { return _RestockLevel; }
            set { if (_RestockLevel != value) InvokePropertyChanged("RestockLevel"); _RestockLevel = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double TareWeight
        {
            get { return _TareWeight; }
            set { if (_TareWeight != value) InvokePropertyChanged("TareWeight"); _TareWeight = value; }
        }
        public int SupplierID
        {
            get { return _SupplierID; }
            set { if (_SupplierID != value) InvokePropertyChanged("SupplierID"); _SupplierID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int TagAlongItem
        {
            get { return _TagAlongItem; }
            set { if (_TagAlongItem != value) InvokePropertyChanged("TagAlongItem"); _TagAlongItem = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double TagAlongQuantity
        {
            get { return _TagAlongQuantity; }
            set { if (_TagAlongQuantity != value) InvokePropertyChanged("TagAlongQuantity"); _TagAlongQuantity = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int ParentItem
        {
            get { return _ParentItem; }
            set { if (_ParentItem != value) InvokePropertyChanged("ParentItem"); _ParentItem = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double ParentQuantity
        {
            get { return _ParentQuantity; }
            set { if (_ParentQuantity != value) InvokePropertyChanged("ParentQuantity"); _ParentQuantity = value; }
        }
        public MELDADEXBarcodeFormatType BarcodeFormat
        {
            get { return _BarcodeFormat; }
            set { if (_BarcodeFormat != value) InvokePropertyChanged("BarcodeFormat"); _BarcodeFormat = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public decimal PriceLowerBound
        {
            get { return _PriceLowerBound; }
            set { if (_PriceLowerBound != value) InvokePropertyChanged("PriceLowerBound"); _PriceLowerBound = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public decimal PriceUpperBound
        {
            get { return _PriceUpperBound; }
            set { if (_PriceUpperBound != value) InvokePropertyChanged("PriceUpperBound"); _PriceUpperBound = value; }
        }
        public string PictureName
        {
            get { return _PictureName; }
            set { if (_PictureName != value) InvokePropertyChanged("PictureName"); _PictureName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? LastSold
        {
            get { return _LastSold; }
            set { if (_LastSold != value) InvokePropertyChanged("LastSold"); _LastSold = value; }
        }
        public string ExtendedDescription
        {
            get { return _ExtendedDescription; }
            set { if (_ExtendedDescription != value) InvokePropertyChanged("ExtendedDescription"); _ExtendedDescription = value; }
        }
        public string SubDescription1
        {
            get { return _SubDescription1; }
            set { if (_SubDescription1 != value) InvokePropertyChanged("_SubDescription1"); _SubDescription1 = value; }
        }
        public string SubDescription2
        {
            get { return _SubDescription2; }
            set { if (_SubDescription2 != value) InvokePropertyChanged("_SubDescription2"); _SubDescription2 = value; }
        }
        public string SubDescription3
        {
            get { return _SubDescription3; }
            set { if (_SubDescription3 != value) InvokePropertyChanged("SubDescription3"); _SubDescription3 = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string UnitOfMeasure
        {
            get { return _UnitOfMeasure; }
            set { if (_UnitOfMeasure != value) InvokePropertyChanged("UnitOfMeasure"); _UnitOfMeasure = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int SubCategoryID
        {
            get { return _SubCategoryID; }
            set { if (_SubCategoryID != value) InvokePropertyChanged("SubCategoryID"); _SubCategoryID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool QuantityEntryNotAllowed
        {
            get { return _QuantityEntryNotAllowed; }
            set { if (_QuantityEntryNotAllowed != value) InvokePropertyChanged("QuantityEntryNotAllowed"); _QuantityEntryNotAllowed = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool PriceMustBeEntered
        {
            get { return _PriceMustBeEntered; }
            set { if (_PriceMustBeEntered != value) InvokePropertyChanged("PriceMustBeEntered"); _PriceMustBeEntered = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string BlockSalesReason
        {
            get { return _BlockSalesReason; }
            set { if (_BlockSalesReason != value) InvokePropertyChanged("BlockSalesReason"); _BlockSalesReason = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? BlockSalesAfterDate
        {
            get { return _BlockSalesAfterDate; }
            set { if (_BlockSalesAfterDate != value) InvokePropertyChanged("BlockSalesAfterDate"); _BlockSalesAfterDate = value; }
        }
        public double Weight
        {
            get { return _Weight; }
            set { if (_Weight != value) InvokePropertyChanged("Weight"); _Weight = value; }
        }
        public bool Taxable
        {
            get { return _Taxable; }
            // Notification, and with it the dirty flag, is skipped while editing.
            set { if (_Taxable != value && !IsEditing) InvokePropertyChanged("Taxable"); _Taxable = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? BlockSalesBeforeDate
        {
            get { return _BlockSalesBeforeDate; }
            set { if (_BlockSalesBeforeDate != value) InvokePropertyChanged("BlockSalesBeforeDate"); _BlockSalesBeforeDate = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public decimal LastCost
        {
            get { return _LastCost; }
            set { if (_LastCost != value) InvokePropertyChanged("_LastCost"); _LastCost = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public decimal ReplacementCost
        {
            get { return _ReplacementCost; }
            set { if (_ReplacementCost != value) InvokePropertyChanged("ReplacementCost"); _ReplacementCost = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool WebItem
        {
            get { return _WebItem; }
            set { if (_WebItem != value) InvokePropertyChanged("WebItem"); _WebItem = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public enumSaleType BlockSalesType
        {
            get { return _BlockSalesType; }
            set { if (_BlockSalesType != value) InvokePropertyChanged("BlockSalesType"); _BlockSalesType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int BlockSalesScheduleID
        {
            get { return _BlockSalesScheduleID; }
            set { if (_BlockSalesScheduleID != value) InvokePropertyChanged("BlockSalesScheduleID"); _BlockSalesScheduleID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public enumSaleType SaleType
        {
            get { return _SaleType; }
            set { if (_SaleType != value) InvokePropertyChanged("SaleType"); _SaleType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int SaleScheduleID
        {
            get { return _SaleScheduleID; }
            set { if (_SaleScheduleID != value) InvokePropertyChanged("SaleScheduleID"); _SaleScheduleID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool Consignment
        {
            get { return _Consignment; }
            set { if (_Consignment != value) InvokePropertyChanged("Consignment"); _Consignment = value; }
        }
        public bool Inactive
        {
            get { return _Inactive; }
            set { if (_Inactive != value) InvokePropertyChanged("Inactive"); _Inactive = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? LastCounted
        {
            get { return _LastCounted; }
            set { if (_LastCounted != value) InvokePropertyChanged("LastCounted"); _LastCounted = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool DoNotOrder
        {
            get { return _DoNotOrder; }
            set { if (_DoNotOrder != value) InvokePropertyChanged("DoNotOrder"); _DoNotOrder = value; }
        }
        public decimal MSRP
        {
            get { return _MSRP; }
            set { if (_MSRP != value) InvokePropertyChanged("MSRP"); _MSRP = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? DateCreated
        {
            get { return _DateCreated; }
            set { if (_DateCreated != value) InvokePropertyChanged("DateCreated"); _DateCreated = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Content
        {
            get { return _Content; }
            set { if (_Content != value) InvokePropertyChanged("Content"); _Content = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string UsuallyShip
        {
            get { return _UsuallyShip; }
            set { if (_UsuallyShip != value) InvokePropertyChanged("UsuallyShip"); _UsuallyShip = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Aliases Aliases
        {
            get { return _Aliases; }
            // Compared by reference: assigning a different collection notifies even if it holds
            // the same aliases, and assigning the same instance again after changing its contents
            // does not. The other collection setters below work the same way.
            set { if (!ReferenceEquals(_Aliases, value)) InvokePropertyChanged("Aliases"); _Aliases = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public ItemPresetTares PresetTare
        {
            // Read-only; replaced by the constructor and ClearAlisesSerialNum, and filled by Load
            // for preset-tare items.
            get { return _presetTare; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Kit Kit
        {
            get { return _Kit; }
            set { if (!ReferenceEquals(_Kit, value)) InvokePropertyChanged("Kit"); _Kit = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public SerialNumbers SerialNumbers
        {
            get { return _SerialNumbers; }
            set { if (!ReferenceEquals(_SerialNumbers, value)) InvokePropertyChanged("SerialNumbers"); _SerialNumbers = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Substitutes Substitutes
        {
            get { return _Substitutes; }
            set { if (!ReferenceEquals(_Substitutes, value)) InvokePropertyChanged("Substitutes"); _Substitutes = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Suppliers Suppliers
        {
            get { return _Suppliers; }
            set { if (!ReferenceEquals(_Suppliers, value)) InvokePropertyChanged("Suppliers"); _Suppliers = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public QuantityDiscounts QuantityDiscounts
        {
            get { return _QuantityDiscounts; }
            set { if (!ReferenceEquals(_QuantityDiscounts, value)) InvokePropertyChanged("QuantityDiscounts"); _QuantityDiscounts = value; }
        }
        public string Department
        {
            // Plain store with no notification; filled from the Department column when an item is
            // loaded, as Category is from its own column.
            get { return _Department; }
            set { _Department = value; }
        }
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string TagAlongItemName
        {
            get { return _TagAlongItemName; }
            set { _TagAlongItemName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string ParentItemName
        {
            get { return _ParentItemName; }
            set { _ParentItemName = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double OnOrder
        {
            get { return _OnOrder; }
            set { if (_OnOrder != value) InvokePropertyChanged("OnOrder"); _OnOrder = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double TransferOut
        {
            get { return _TransferOut; }
            set { if (_TransferOut != value) InvokePropertyChanged("TransferOut"); _TransferOut = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double Offline
        {
            get { return _Offline; }
            set { if (_Offline != value) InvokePropertyChanged("Offline"); _Offline = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? LastOrdered
        {
            get { return _LastOrdered; }
            set { if (_LastOrdered != value) InvokePropertyChanged("LastOrdered"); _LastOrdered = value; }
        }
        /// <summary>
        /// The three code properties are filled from their columns by Load and set by callers
        /// without notification or dirty marking.
        /// </summary>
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
            set { if (_SuppName != value) InvokePropertyChanged("SuppName"); _SuppName = value; }
        }
        public string NumberFormat
        {
            get { return _NumberFormat; }
            set { if (_NumberFormat != value) InvokePropertyChanged("NumberFormat"); _NumberFormat = value; }
        }
        public bool ItemCannotBeRet
        {
            get { return _ItemCannotBeRet; }
            set { if (_ItemCannotBeRet != value) InvokePropertyChanged("ItemCannotBeRet"); _ItemCannotBeRet = value; }
        }
        public bool DeleteZeroBalanceEntry
        {
            get { return _DeleteZeroBalanceEntry; }
            set { if (_DeleteZeroBalanceEntry != value) InvokePropertyChanged("DeleteZeroBalanceEntry"); _DeleteZeroBalanceEntry = value; }
        }
        public bool IsGlobalvoucher
        {
            get { return _IsGlobalvoucher; }
            set { if (_IsGlobalvoucher != value) InvokePropertyChanged("IsGlobalvoucher"); _IsGlobalvoucher = value; }
        }
        public bool ItemCannotBeSold
        {
            get { return _ItemCannotBeSold; }
            set { if (_ItemCannotBeSold != value) InvokePropertyChanged("ItemCannotBeSold"); _ItemCannotBeSold = value; }
        }
        public bool IsAutogenerated
        {
            get { return _IsAutogenerated; }
            set { if (_IsAutogenerated != value) InvokePropertyChanged("IsAutogenerated"); _IsAutogenerated = value; }
        }
        public int TenderID
        {
            get { return _TenderID; }
            set { if (_TenderID != value) InvokePropertyChanged("TenderID"); _TenderID = value; }
        }
        public string TenderDesc
        {
            get { return _TenderDesc; }
            set { if (_TenderDesc != value) InvokePropertyChanged("TenderDesc"); _TenderDesc = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsCopy
        {
            get { return _IsCopy; }
            set { if (_IsCopy != value) InvokePropertyChanged("IsCopy"); _IsCopy = value; }
        }
        /// <summary>
        /// Carries no FieldIdentityAttribute, so SetItemValues skips it; Load clears it explicitly
        /// once the read is done.
        /// </summary>
        private bool _IsDirty = false;

        /// <summary>
        /// Each FieldIdentityAttribute names the column SetItemValues copies into the field. That
        /// column has to exist in the row SelectItemByID returns, since DataRow's indexer throws
        /// ArgumentException for an unknown name; a DBNull value leaves the field at its
        /// initializer.
        /// </summary>
        [FieldIdentityAttribute("WholeNumber")]
        private bool _IsWholeNumber;

        [FieldIdentityAttribute("ID")]
        private int _ID;

        [FieldIdentityAttribute("ItemLookupCode")]
        private string _ItemLookupCode = "";

        [FieldIdentityAttribute("BinLocation")]
        private string _BinLocation = "";

        [FieldIdentityAttribute("BuydownPrice")]
        private decimal _BuydownPrice = 0;

        [FieldIdentityAttribute("BuydownQuantity")]
        private double _BuydownQuantity = 0;

        [FieldIdentityAttribute("CommissionAmount")]
        private decimal _CommissionAmount = 0;

        [FieldIdentityAttribute("CommissionMaximum")]
        private decimal _CommissionMaximum = 0;

        [FieldIdentityAttribute("CommissionMode")]
        private enumCommissionMode _CommissionMode = enumCommissionMode.None;

        [FieldIdentityAttribute("CommissionPercentProfit")]
        private double _CommissionPercentProfit = 0;

        [FieldIdentityAttribute("CommissionPercentSale")]
        private double _CommissionPercentSale = 0;

        [FieldIdentityAttribute("Description")]
        private string _Description = "";

        [FieldIdentityAttribute("FoodStampable")]
        private bool _FoodStampable = false;

        [FieldIdentityAttribute("HQID")]
        private int _HQID = 0;

        [FieldIdentityAttribute("LastReceived", Nullable = true, IsDate = true)]
        private DateTime? _LastReceived;

        [FieldIdentityAttribute("LastSold", Nullable = true, IsDate = true)]
        private DateTime? _LastSold;

        [FieldIdentityAttribute("LastUpdated", Nullable = true, IsDate = true)]
        private DateTime? _LastUpdated;

        [FieldIdentityAttribute("Notes")]
        private string _Notes = "";

        [FieldIdentityAttribute("QuantityCommitted")]
        private double _QuantityCommitted = 0;

        [FieldIdentityAttribute("SerialNumberCount")]
        private enumSerialNumberCount _SerialNumberCount = enumSerialNumberCount.Count01;

        [FieldIdentityAttribute("SubCategoryID")]
        private int _SubCategoryID = 0;

        [FieldIdentityAttribute("TareWeightPercent")]
        private double _TareWeightPercent = 0;

        [FieldIdentityAttribute("DepartmentID")]
        private int _DepartmentID = 0;

        [FieldIdentityAttribute("CategoryID")]
        private int _CategoryID = 0;

        [FieldIdentityAttribute("MessageID")]
        private int _MessageID = 0;

        [FieldIdentityAttribute("Price")]
        private decimal _Price = 0;

        [FieldIdentityAttribute("PriceA")]
        private decimal _PriceA = 0;

        [FieldIdentityAttribute("PriceB")]
        private decimal _PriceB = 0;

        [FieldIdentityAttribute("PriceC")]
        private decimal _PriceC = 0;

        [FieldIdentityAttribute("SalePrice")]
        private decimal _SalePrice = 0;

        [FieldIdentityAttribute("SaleStartDate", Nullable = true, IsDate = true)]
        private DateTime? _SaleStartDate;

        [FieldIdentityAttribute("SaleEndDate", Nullable = true, IsDate = true)]
        private DateTime? _SaleEndDate;

        [FieldIdentityAttribute("QuantityDiscountID")]
        private int _QuantityDiscountID = 0;

        private int _TempQuantityDiscountID = 0;

        [FieldIdentityAttribute("TaxID")]
        private int _TaxID = 0;

        [FieldIdentityAttribute("ItemType")]
        private ItemType _ItemType = ItemType.Standard;

        [FieldIdentityAttribute("Cost")]
        private decimal _Cost = 0;

        [FieldIdentityAttribute("QuantityEntryNotAllowed")]
        private bool _QuantityEntryNotAllowed = false;

        [FieldIdentityAttribute("Quantity")]
        private double _Quantity = 0;

        [FieldIdentityAttribute("ReorderPoint")]
        private double _ReorderPoint = 0;

        [FieldIdentityAttribute("RestockLevel")]
        private double _RestockLevel = 0;

        [FieldIdentityAttribute("TareWeight")]
        private double _TareWeight = 0;

        [FieldIdentityAttribute("SupplierID")]
        private int _SupplierID = 0;

        [FieldIdentityAttribute("TagAlongItem")]
        private int _TagAlongItem = 0;

        [FieldIdentityAttribute("TagAlongQuantity")]
        private double _TagAlongQuantity = 0;

        [FieldIdentityAttribute("ParentItem")]
        private int _ParentItem = 0;

        [FieldIdentityAttribute("ParentQuantity")]
        private double _ParentQuantity = 0;

        [FieldIdentityAttribute("BarcodeFormat")]
        private MELDADEXBarcodeFormatType _BarcodeFormat = MELDADEXBarcodeFormatType.UPC12;

        [FieldIdentityAttribute("ItemNotDiscountable")]
        private bool _ItemNotDiscountable = false;

        [FieldIdentityAttribute("PriceMustBeEntered")]
        private bool _PriceMustBeEntered = false;

        [FieldIdentityAttribute("PriceLowerBound")]
        private decimal _PriceLowerBound = 0;

        [FieldIdentityAttribute("PriceUpperBound")]
        private decimal _PriceUpperBound = 0;

        [FieldIdentityAttribute("PictureName")]
        private string _PictureName = "";

        [FieldIdentityAttribute("ExtendedDescription")]
        private string _ExtendedDescription = "";

        [FieldIdentityAttribute("SubDescription1")]
        private string _SubDescription1 = "";

        [FieldIdentityAttribute("SubDescription2")]
        private string _SubDescription2 = "";

        [FieldIdentityAttribute("SubDescription3")]
        private string _SubDescription3 = "";

        [FieldIdentityAttribute("UnitOfMeasure")]
        private string _UnitOfMeasure = "";

        [FieldIdentityAttribute("BlockSalesBeforeDate", Nullable = true, IsDate = true)]
        private DateTime? _BlockSalesBeforeDate;

        [FieldIdentityAttribute("BlockSalesReason")]
        private string _BlockSalesReason = "";

        [FieldIdentityAttribute("BlockSalesAfterDate", Nullable = true, IsDate = true)]
        private DateTime? _BlockSalesAfterDate;

        [FieldIdentityAttribute("Weight")]
        private double _Weight = 0;

        [FieldIdentityAttribute("Taxable")]
        private bool _Taxable = false;

        [FieldIdentityAttribute("LastCost")]
        private decimal _LastCost = 0;

        [FieldIdentityAttribute("ReplacementCost")]
        private decimal _ReplacementCost = 0;

        [FieldIdentityAttribute("WebItem")]
        private bool _WebItem = false;


        [FieldIdentityAttribute("BlockSalesType")]
        private enumSaleType _BlockSalesType = enumSaleType.Regularly;

        [FieldIdentityAttribute("BlockSalesScheduleID")]
        private int _BlockSalesScheduleID = 0;

        [FieldIdentityAttribute("SaleType")]
        private enumSaleType _SaleType = enumSaleType.Regularly;

        [FieldIdentityAttribute("SaleScheduleID")]
        private int _SaleScheduleID = 0;

        [FieldIdentityAttribute("Consignment")]
        private bool _Consignment = false;

        [FieldIdentityAttribute("Content")]
        private string _Content = "";

        [FieldIdentityAttribute("Inactive")]
        private bool _Inactive = false;

        /// <summary>
        /// Marked Nullable without IsDate, a combination SetItemValues assigns nothing to, so Load
        /// reads this column itself after SetItemValues.
        /// </summary>
        [FieldIdentityAttribute("LastCounted", Nullable = true)]
        private DateTime? _LastCounted = null;

        [FieldIdentityAttribute("UsuallyShip")]
        private string _UsuallyShip = "";

        [FieldIdentityAttribute("DoNotOrder")]
        private bool _DoNotOrder = false;

        [FieldIdentityAttribute("MSRP")]
        private decimal _MSRP = 0;

        [FieldIdentityAttribute("DateCreated", Nullable = true, IsDate = true)]
        private DateTime? _DateCreated = null;

        [FieldIdentityAttribute("Department")]
        private string _Department = "";

        [FieldIdentityAttribute("Category")]
        private string _Category = "";

        [FieldIdentityAttribute("TagAlongItemName")]
        private string _TagAlongItemName = "";

        [FieldIdentityAttribute("ParentItemName")]
        private string _ParentItemName = "";
        
        [FieldIdentityAttribute("Message")]
        private string _Message = "";

        /// <summary>
        /// Read from the QDType column rather than one named after the field.
        /// </summary>
        [FieldIdentityAttribute("QDType")]
        private enumRMSDiscountType _RMSDiscountType;

        [FieldIdentityAttribute("ItemCannotBeRet")]
        private bool _ItemCannotBeRet = false;

        [FieldIdentityAttribute("DeleteZeroBalanceEntry")]
        private bool _DeleteZeroBalanceEntry = false;

        [FieldIdentityAttribute("IsGlobalvoucher")]
        private bool _IsGlobalvoucher = false;

        [FieldIdentityAttribute("ItemCannotBeSold")]
        private bool _ItemCannotBeSold = false;

        [FieldIdentityAttribute("IsAutogenerated")]
        private bool _IsAutogenerated = false;

        [FieldIdentityAttribute("TenderID")]
        private int _TenderID = 0;

        /// <summary>
        /// Has no initializer, so it stays null when the column is DBNull, unlike most string
        /// fields here, which start empty.
        /// </summary>
        [FieldIdentityAttribute("TenderDesc")]
        private string _TenderDesc;

        /// <summary>
        /// The unattributed fields in this block are never touched by SetItemValues; they start at
        /// their initializers and are set by Load's helper steps, the price calculations or
        /// callers.
        /// </summary>
        private enumDiscountMode _DiscountMode = enumDiscountMode.Normal;

        private bool _isValidPriceTable = false;

        private enumKitAction _KitAction = enumKitAction.NoAction;

        private double _KitToBuildBreakout = 0;

        /// <summary>
        /// Null means no margin. Load finishes by storing CalculateProfitMargin's result, which is
        /// never null, so after a successful Load this holds a number, possibly 0.
        /// </summary>
        private decimal? _ProfitMargin = null;

        private double _OnOrder = 0;

        private double _TransferOut = 0;

        private double _Offline = 0;

        private DateTime? _LastOrdered = null;

        private double _QuantityAvailable = 0;

        private ItemPresetTares _presetTare;

        private Aliases _Aliases = null;

        private Kit _Kit = null;

        private SerialNumbers _SerialNumbers = null;

        private Substitutes _Substitutes = null;

        private Suppliers _Suppliers = null;

        private QuantityDiscounts _QuantityDiscounts = null;

        private decimal _totalTax = 0;

        /// <summary>
        /// These three codes, like _TenderDesc, start null rather than empty.
        /// </summary>
        [FieldIdentityAttribute("DepartmentCode")]
        private string _deptCode;

        [FieldIdentityAttribute("CategoryCode")]
        private string _catCode;

        [FieldIdentityAttribute("SupplierCode")]
        private string _suppCode;

        [FieldIdentityAttribute("SupplierName")]
        private string _SuppName = "";

        [FieldIdentityAttribute("DBTimeStamp")]
        private byte[] _dbtimestamp = null;

        private double _points = 0;

        [FieldIdentityAttribute("NumberFormat")]
        private string _NumberFormat = "";

        private bool _checkReasonCode_QuantityUpdate = false;

        private double _Prv_Quantity = 0;

        private bool _IsCopy = false;

        /// <summary>
        /// Filled only by the loaders in the Item_Inv_Details region and exposed read-only below;
        /// each stays null until its loader runs.
        /// </summary>
        private DataTable _og = null;
        private DataTable _saleHistory = null;
        private DataTable _orderHistory = null;
        private DataTable _kpiData = null;
        private IItemPurchase _purchase = null;

        /// <summary>
        /// Creates every collection so the matching properties are non-null on a new item and Load
        /// can append to them directly.
        /// </summary>
        public borRmsItem()
        {
            _Aliases = new Aliases();
            _Kit = new Kit();
            _SerialNumbers = new SerialNumbers();
            _Substitutes = new Substitutes();
            _Suppliers = new Suppliers();
            _QuantityDiscounts = new QuantityDiscounts();
            _presetTare = new ItemPresetTares();
        }

        /// <summary>
        /// Swaps in fresh, empty alias, serial-number and preset-tare collections by writing the
        /// fields directly, so no PropertyChanged is raised and the dirty flag is untouched.
        /// Suppliers, substitutes, kit components and quantity discounts keep their contents.
        /// </summary>
        public void ClearAlisesSerialNum()
        {
            _Aliases = new Aliases(); _SerialNumbers = new SerialNumbers(); _presetTare = new ItemPresetTares();
        }

        /// <summary>
        /// Reads one item and everything attached to it. The order matters: the item row comes
        /// first so _ID, _ItemType, _RMSDiscountType and _QuantityDiscountID are set before the
        /// dependent queries read them, and the margin comes last once price, cost and tax ID are
        /// final. Any exception is passed by its message to GlobalRMS.HandleError instead of
        /// propagating, and the fields already assigned stay as they are.
        /// </summary>
        public void Load(int ItemID)
        {
            DataSet ds = null;
            SqlConnection con = null;
            try
            {
                // An ID of 0 returns at once with no query and no change to the object.
                if (ItemID == 0) return;

                // Every helper below receives this one connection.
                con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
                con.Open();

                ds = GlobalRMS.DbRms.DO.CommandItem.SelectItemByID(con, ItemID);

                // When no row matches, nothing is assigned and IsDirty keeps its previous value.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    // Set before anything is written and cleared only at the end of this branch,
                    // so an exception part-way through leaves it true.
                    IsEditing = true;

                    SetItemValues(dr);
                    // LoadInventory queries by _ID, which SetItemValues has just filled from the
                    // row.
                    LoadInventory(con);

                     // SetItemValues has already copied this column; writing the field directly
                     // again bypasses the TaxID setter, so no tax callback runs during the load.
                     _TaxID = Convert.ToInt32(dr["TaxID"]);
                     // A blank value keeps the current _LastCounted; anything else is converted
                     // with Convert.ToDateTime.
                     _LastCounted = String.IsNullOrWhiteSpace(dr["LastCounted"].ToString()) ? _LastCounted : Convert.ToDateTime(dr["LastCounted"]);
                    
                    // Maps the stored discount type to an editing mode: PriceDiscount to
                    // PriceDiscount, Bogo and PromoBigBuy to PriceAreDiscounted, QuantityDiscount
                    // and PromoBuyMore to QuantityPriceTable. Any other type leaves _DiscountMode
                    // unchanged, which is Normal on a new object.
                    switch (_RMSDiscountType)
                    {
                        case enumRMSDiscountType.PriceDiscount:
                            _DiscountMode = enumDiscountMode.PriceDiscount;
                            break;
                        case enumRMSDiscountType.Bogo:
                        case enumRMSDiscountType.PromoBigBuy:
                            _DiscountMode = enumDiscountMode.PriceAreDiscounted;
                            break;
                        case enumRMSDiscountType.QuantityDiscount:
                        case enumRMSDiscountType.PromoBuyMore:
                            _DiscountMode = enumDiscountMode.QuantityPriceTable;
                            break;
                    }

                    // A missing discount record overrides the mapping: a QuantityDiscount type
                    // with QuantityDiscountID 0 ends up Normal, and in that case the price table
                    // below is not loaded.
                    if (_QuantityDiscountID == 0) _DiscountMode = enumDiscountMode.Normal;

                    // These helpers append to the existing collections without clearing them, so
                    // loading twice into the same object repeats their entries.
                    LoadSupplier(con);
                    LoadAlias(con);
                    LoadSubstitute(con);

                    // Serial numbers are read only for the two serialized item types, kit
                    // components only for kits, the quantity price table only in PriceDiscount
                    // mode, and preset tares only for preset-tare items.
                    if (_ItemType == ItemType.Serialized || _ItemType == ItemType.Serialized_10) LoadSerialNumber(con);

                    if (_ItemType == ItemType.Kit) SelectKit(con);

                    if (_DiscountMode == enumDiscountMode.PriceDiscount) SelectPriceTable(con);

                    if (ItemType == ItemType.PresetTare) _presetTare.Load(con, ItemID);

                    // In VAT mode this also sets TotalTax through the callback when one is
                    // attached.
                    _ProfitMargin = CalculateProfitMargin();

                    // Cleared so the load itself does not count as an edit.
                    _IsDirty = false;
                    IsEditing = false;
                }

                con.Close();
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Reads quantity rows of types 1, 2 and 3 into OnOrder, TransferOut and Offline, taking
        /// the Qty column of the first row of each type. When the query returns no rows at all, the
        /// three values keep whatever they held before instead of being reset to 0.
        /// </summary>
        private void LoadInventory(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectInventoryQuantity(con, _ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow[] drs = ds.Tables[0].Select(" Type = 1 ");
                DataRow dr;

                if (drs.Count() > 0) // -----> We assume a typical case in which, one item is ordered from a single supplier.
                {
                    dr = drs.ElementAt(0);
                    _OnOrder = Convert.ToDouble(dr["Qty"]);
                    // On-order and transfer-out quantities are clamped at 0; the Offline quantity
                    // below is not clamped and can be negative.
                    if (_OnOrder < 0) _OnOrder = 0;
                }
                else _OnOrder = 0;

                drs = ds.Tables[0].Select(" Type = 2");
                if (drs.Count() > 0)
                {
                    dr = drs.ElementAt(0);
                    _TransferOut = Convert.ToDouble(dr["Qty"]);
                    if (_TransferOut < 0) _TransferOut = 0;
                }
                else _TransferOut = 0;

                drs = ds.Tables[0].Select(" Type = 3 ");
                if (drs.Count() > 0)
                {
                    dr = drs.ElementAt(0);
                    _Offline = Convert.ToDouble(dr["Qty"]);
                }
                else _Offline = 0;
            }

            // Read even when no inventory rows came back.
            _LastOrdered = GlobalRMS.DbRms.DO.CommandItem.SelectLastOrdered(con, _ID);
        }

        /// <summary>
        /// Adds one Supplier per row in query order, reading the supplier cost as a double.
        /// </summary>
        private void LoadSupplier(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectSupplierList(con, _ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    Supplier _supp = new Supplier();

                    _supp.ID = Convert.ToInt32(dr["ID"]);
                    _supp.ItemID = Convert.ToInt32(dr["ItemID"]);
                    _supp.MasterPackQuantity = Convert.ToDouble(dr["MasterPackQuantity"]);
                    _supp.MinimumOrder = Convert.ToDouble(dr["MinimumOrder"]);
                    _supp.ReorderNumber = Convert.ToString(dr["ReorderNumber"]);
                    _supp.Cost = Convert.ToDouble(dr["Cost"]);
                    _supp.SupplierID = Convert.ToInt32(dr["SupplierID"]);
                    _supp.SupplierName = Convert.ToString(dr["SupplierName"]);
                    // Any non-zero PrimaryID marks the supplier primary: 0 gives false and 7 gives
                    // true. Nothing here limits how many rows can be marked primary.
                    _supp.Primary = ((Convert.ToInt32(dr["PrimaryID"]) == 0) ? 0 : 1) ==  1 ;

                    _Suppliers.Add(_supp);
                }
            }
        }

        /// <summary>
        /// Adds one borAlias per alias row of the item.
        /// </summary>
        private void LoadAlias(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectAliases(con, _ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    borAlias _alias = new borAlias();

                    _alias.ID = Convert.ToInt32(dr["ID"]);
                    _alias.ItemID = Convert.ToInt32(dr["ItemID"]);
                    _alias.Alias = Convert.ToString(dr["Alias"]);

                    _Aliases.Add(_alias);
                }
            }
        }

        /// <summary>
        /// The record's own ID comes from the SID column rather than a column named ID.
        /// </summary>
        private void LoadSubstitute(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectSubstitute(con, _ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    Substitute _sub = new Substitute();

                    _sub.ID = Convert.ToInt32(dr["SID"]);
                    _sub.ItemID = Convert.ToInt32(dr["ItemID"]);
                    _sub.ItemLookupCode = Convert.ToString(dr["ItemLookupCode"]);
                    _sub.Description = Convert.ToString(dr["Description"]);
                    _sub.Price = Convert.ToDouble(dr["Price"]);
                    _sub.SubstituteItemID = Convert.ToInt32(dr["SubstituteItemID"]);

                    _Substitutes.Add(_sub);
                }
            }
        }

        /// <summary>
        /// Adds one ItemSerial per row. Integer and date columns must be non-null, because Convert
        /// throws InvalidCastException on DBNull, while string columns turn DBNull into an empty
        /// string.
        /// </summary>
        private void LoadSerialNumber(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectSerialNumber(con, _ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    ItemSerial _ser = new ItemSerial();

                    _ser.ID = Convert.ToInt32(dr["ID"]);
                    _ser.ItemID = Convert.ToInt32(dr["ItemID"]);
                    _ser.SerialNumber = Convert.ToString(dr["SerialNumber"]);
                    _ser.SerialNumber2 = Convert.ToString(dr["SerialNumber2"]);
                    _ser.SerialNumber3 = Convert.ToString(dr["SerialNumber3"]);
                    _ser.Status = (SerialNumberStatus)Convert.ToInt32(dr["StatusID"]); ;
                    _ser.Customer = Convert.ToString(dr["Customer"]);
                    _ser.AccountNumber = Convert.ToString(dr["AccountNumber"]);
                    _ser.StoreID = Convert.ToInt32(dr["StoreID"]);
                    _ser.LastUpdated = Convert.ToDateTime(dr["LastUpdated"]);
                    Guid g = Guid.Empty;
                    // SyncGuid is optional: a missing column, or a value that does not parse as a
                    // GUID, gives Guid.Empty.
                    if (ds.Tables[0].Columns.Contains("SyncGuid"))
                    {
                        if (Guid.TryParse(Convert.ToString(dr["SyncGuid"]), out g))
                            _ser.SyncGuid = g;
                        else
                            _ser.SyncGuid = Guid.Empty;
                    }
                    else
                    {
                        _ser.SyncGuid = Guid.Empty;
                    }

                    _SerialNumbers.Add(_ser);
                }
            }
        }

        /// <summary>
        /// These four tables are null until the matching loaders below assign them.
        /// </summary>
        public DataTable OrderingGuidance { get { return _og; } }
        public DataTable SaleHistory { get { return _saleHistory; } }
        public DataTable OrderHistory { get { return _orderHistory; } }
        public DataTable KPIData { get { return _kpiData; } }

        public IItemPurchase Purchase
        {
            get
            {
                return this._purchase;
            }
        }

        #region Item_Inv_Details sections merged
        /// <summary>
        /// Turns the first ItemInv row into a FieldName, localized FieldCaption and formatted Value
        /// list, one list row per column, then appends the item's suppliers with their costs. Both
        /// the ItemInv and ItemSupplier tables must be in the DataSet; a missing one makes
        /// Tables[name] null and the row-count access throws.
        /// </summary>
        private void LoadOrderingGuidanceData(DataSet dsOG)
        {
            string tmpCurDigits = "",
                tmpDecDigits = "";
            CultureInfo tmpCI = CultureInfo.CurrentCulture;

            // Builds the zero patterns for the formats: with 2 currency decimal digits, prices use
            // 0.00 and costs 0.0000, so 12.5 prints as 12.50 and 12.5000 with the current
            // culture's separator.
            for (int i = 1; i <= tmpCI.NumberFormat.CurrencyDecimalDigits; i++)
                tmpCurDigits += "0";
            for (int i = 1; i <= (tmpCI.NumberFormat.CurrencyDecimalDigits + 2); i++)
                tmpDecDigits += "0";

            DataTable tmpTable =
                new DataTable("Ordering Guidance");
            tmpTable.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("FieldName", typeof (String)),
                new DataColumn("FieldCaption", typeof (String)),
                new DataColumn("Value", typeof (String))
            });

            if (dsOG.Tables["ItemInv"].Rows.Count > 0)
            {
                // Only the first ItemInv row is read.
                DataRow dr = dsOG.Tables["ItemInv"].Rows[0];

                // Walks columns, not rows, so each column becomes one output row. The switch
                // matches on Caption, which equals the column name unless a caption was set on the
                // column.
                foreach (DataColumn dc in dsOG.Tables["ItemInv"].Columns)
                {
                    DataRow newRow = tmpTable.NewRow();

                    switch (dc.Caption)
                    {
                        case "QtyITD":
                            newRow["FieldName"] = "QtyITD";
                            newRow["FieldCaption"] = AppResource.LBL_QTYITD;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "Price":

                            newRow["FieldName"] = "Price";
                            newRow["FieldCaption"] = AppResource.LBL_PRICE;
                            newRow["Value"] = string.Format("{0:0." + tmpCurDigits + "}", dr[dc]);
                            break;
                        case "LastCost":
                            newRow["FieldName"] = "LastCost";
                            newRow["FieldCaption"] = AppResource.ITEM_COLCAP_LASTCOST;
                            newRow["Value"] = string.Format("{0:0." + tmpDecDigits + "}", dr[dc]);

                            break;
                        case "Cost":
                            newRow["FieldName"] = "Cost";
                            newRow["FieldCaption"] = AppResource.COL_CAPTION_COST;
                            newRow["Value"] = string.Format("{0:0." + tmpDecDigits + "}", dr[dc]);
                            break;
                        case "Committed":
                            newRow["FieldName"] = "Committed";
                            newRow["FieldCaption"] = AppResource.LBL_COMMITTED;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "QtyRTD":
                            newRow["FieldName"] = "QtyRTD";
                            newRow["FieldCaption"] = AppResource.LBL_QTYRTD;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "MPQ":
                            newRow["FieldName"] = "MPQ";
                            newRow["FieldCaption"] = AppResource.SUPPLIER_COLUMN_MPQ;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "MinimumOrder":
                            // Some FieldName keys differ from the source column name, e.g.
                            // MinimumOrder becomes Minimum Order.
                            newRow["FieldName"] = "Minimum Order";
                            newRow["FieldCaption"] = AppResource.LBL_MIN_ORDER;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "ReorderPoint":
                            newRow["FieldName"] = "Reorder Point";
                            newRow["FieldCaption"] = AppResource.LOTMATRIX_PREV_REORDERPOINT;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "RestockLevel":
                            newRow["FieldName"] = "Restock Level";
                            newRow["FieldCaption"] = AppResource.LOTMATRIX_PREV_RESTOCKLEV;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "OnOrder":
                            newRow["FieldName"] = "On Order";
                            newRow["FieldCaption"] = AppResource.LBL_ITEM_ONORDER;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "ILC":
                            newRow["FieldName"] = "ILC";
                            newRow["FieldCaption"] = AppResource.LBL_ILC;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "Available":
                            newRow["FieldName"] = "Available";
                            newRow["FieldCaption"] = AppResource.VAL_ITEMAVAILABLE;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                        case "Description":
                            newRow["FieldName"] = "Description";
                            newRow["FieldCaption"] = AppResource.DESCRIPTION_CAPTION;
                            newRow["Value"] = Convert.ToString(dr[dc]);
                            break;
                    }

                    // Added for every column, including ones the switch does not match, which come
                    // out as rows with every field empty.
                    tmpTable.Rows.Add(newRow);
                }
            }

            if (dsOG.Tables["ItemSupplier"].Rows.Count > 0)
            {
                // A blank separator row, then a heading row with the supplier label in FieldName
                // and the cost caption in Value, then one row per supplier with its cost in the
                // four-decimal cost format.
                DataRow nrw1 = tmpTable.NewRow();
                tmpTable.Rows.Add(nrw1);

                DataRow nrw = tmpTable.NewRow();
                nrw["FieldName"] = AppResource.LBL_SUPPLIER;
                nrw["Value"] = AppResource.COL_CAPTION_COST;
                tmpTable.Rows.Add(nrw);

                foreach (DataRow dr in dsOG.Tables["ItemSupplier"].Rows)
                {
                    DataRow newRow = tmpTable.NewRow();
                    newRow["FieldName"] = dr["SupplierName"];
                    newRow["Value"] = string.Format("{0:0." + tmpDecDigits + "}", dr["Cost"]);
                    tmpTable.Rows.Add(newRow);
                }
            }

            this._og = tmpTable;
        }

        /// <summary>
        /// Pivots the SaleHistory table into a list: for each of Quantity, Sales and Profit, one
        /// heading row followed by six period rows, 3 x 7 = 21 rows in all. The period keys are the
        /// fixed English values matched against the Sale Desc column, while the captions come from
        /// AppResource.
        /// </summary>
        private void LoadSaleHistory(DataSet sh)
        {
            DataTable tmpTable = new DataTable();
            tmpTable.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("FieldName", typeof (String)),
                new DataColumn("FieldCaption", typeof (String)),
                new DataColumn("Value", typeof (String))
            });

            string[] headers =
            {
                "This week",
                "Last week",
                "This month",
                "Last month",
                "This year",
                "Last year"
            };
            var headersCaptions = new Dictionary<string, string>();

            headersCaptions.Add(headers[0], AppResource.LBL_THIS_WEEK);
            headersCaptions.Add(headers[1], AppResource.LBL_LASE_WEEK);
            headersCaptions.Add(headers[2], AppResource.LBL_THIS_MONTH);
            headersCaptions.Add(headers[3], AppResource.LBL_LAST_MONTH);
            headersCaptions.Add(headers[4], AppResource.LBL_THIS_YEAR);
            headersCaptions.Add(headers[5], AppResource.LBL_LAST_YEAR);

            string[] cols =
            {
                "Quantity",
                "Sales",
                "Profit"
            };

            var colsCaptions = new Dictionary<string, string>();

            colsCaptions.Add(cols[0], AppResource.LBL_QUANTITY);
            colsCaptions.Add(cols[1], AppResource.RECEIPTFORMAT_LBL_SALES);
            colsCaptions.Add(cols[2], AppResource.LBL_PROFIT);

            string[] rows =
            {
                "Quantity",
                "Sales",
                "Profit"
            };
            int i = 0;
            foreach (String col in cols)
            {
                
                DataRow newRow = tmpTable.NewRow();
                newRow["FieldName"] = col;
                newRow["FieldCaption"] = colsCaptions[col];
                tmpTable.Rows.Add(newRow);

                // rows holds the same names as cols, so this picks the metric column for the
                // current heading.
                string row = rows[i].ToString();

                foreach (String hdr in headers)
                {
                    DataRow rwHdr = tmpTable.NewRow();
                    rwHdr["FieldName"] = hdr;
                    rwHdr["FieldCaption"] = headersCaptions[hdr];
                    // An empty SaleHistory table, or a period with no matching row, leaves Value
                    // as DBNull for that row; when several rows match, only the first is used. The
                    // SaleHistory table itself must exist.
                    if (sh.Tables["SaleHistory"].Rows.Count > 0)
                    {
                        DataRow[] itms =
                            sh.Tables["SaleHistory"].Select("[Sale Desc]='" + hdr + "'");
                        if (itms.Length > 0)
                            rwHdr["Value"] = itms[0][row];
                    }

                    tmpTable.Rows.Add(rwHdr);
                }
                i++;
            }

            this._saleHistory = tmpTable;
        }        

        private void LoadOrderHistory(DataSet ds)
        {
            // Keeps a reference to the DataSet's own table, so the result is null when no table
            // has that name and later changes to that table show through here.
            this._orderHistory = ds.Tables["orderHistory"];
        }

        private void LoadKPIData(DataSet ds)
        {
            // Same as LoadOrderHistory, for the KPIData table.
            this._kpiData = ds.Tables["KPIData"];
        }
        #endregion

        /// <summary>
        /// Appends one KitComponent per row, reading quantities as double and price and cost as
        /// decimal.
        /// </summary>
        private void SelectKit(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectKitItem(con, _ID);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    KitComponent _kit = new KitComponent();

                    _kit.ID = Convert.ToInt32(dr["ID"]);
                    _kit.ComponentItemID = Convert.ToInt32(dr["ComponentItemID"]);
                    _kit.KitItemID = Convert.ToInt32(dr["KitItemID"]);
                    _kit.ItemLookupCode = Convert.ToString(dr["ItemLookupCode"]);
                    _kit.Description = Convert.ToString(dr["Description"]);
                    _kit.ActualQuantity = Convert.ToDouble(dr["ActualQuantity"]);
                    _kit.Price = Convert.ToDecimal(dr["Price"]);
                    _kit.QuantityCommitted = Convert.ToDouble(dr["QuantityCommitted"]);
                    _kit.Quantity = Convert.ToDouble(dr["Quantity"]);
                    _kit.Cost = Convert.ToDecimal(dr["Cost"]);
                    _kit.IsWholeNumber = Convert.ToBoolean(dr["WholeNumber"]);

                    _Kit.Add(_kit);
                }
            }
        }

        /// <summary>
        /// Only the first row is used. It holds four price tiers side by side; tier i reads
        /// Quantity{i}, Price{i} and Price{i}A, B and C, so tier 2 reads Quantity2, Price2,
        /// Price2A, Price2B and Price2C. All four entries are added whenever a row exists, whatever
        /// their values, and DiscountOddItemsCheckCheckBox is set apart from DiscountOddItems,
        /// which comes from the row.
        /// </summary>
        private void SelectPriceTable(SqlConnection con)
        {
            DataSet ds = GlobalRMS.DbRms.DO.CommandItem.SelectQuantityDiscount(con, _ID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                for (int i = 1; i <= 4; i++)
                {
                    QuantityDiscount _pricetbl = new QuantityDiscount();
                    _pricetbl.Quantity = Convert.ToDecimal(dr["Quantity" + i.ToString()]);
                    _pricetbl.Price = Convert.ToDecimal(dr["Price" + i.ToString()]);
                    _pricetbl.PriceA = Convert.ToDecimal(dr["Price" + i.ToString() + "A"]);
                    _pricetbl.PriceB = Convert.ToDecimal(dr["Price" + i.ToString() + "B"]);
                    _pricetbl.PriceC = Convert.ToDecimal(dr["Price" + i.ToString() + "C"]);

                    _QuantityDiscounts.Add(_pricetbl);
                    _QuantityDiscounts.DiscountOddItemsCheckCheckBox = true;
                }
                _QuantityDiscounts.ID = Convert.ToInt32(dr["ID"]);
                _QuantityDiscounts.Description = Convert.ToString(dr["Description"]);
                _QuantityDiscounts.DiscountOddItems = Convert.ToBoolean(dr["DiscountOddItems"]);
            }
        }

        /// <summary>
        /// Copies the item row into every attributed private instance field of borRmsItem by
        /// reflection, writing the fields directly so no setter, notification or recalculation
        /// runs. Enum fields receive the column converted to short, nullable fields are written
        /// only when marked IsDate, and every other field gets Convert.ChangeType to its own type.
        /// </summary>
        private void SetItemValues(DataRow dr)
        {
            FieldIdentityAttribute fieldAttr = null;
            Type itemType = typeof(borRmsItem);

            FieldInfo[] fields = itemType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (FieldInfo fi in fields)
            {
                foreach (Attribute attr in fi.GetCustomAttributes(typeof(FieldIdentityAttribute), false))
                {
                    fieldAttr = (FieldIdentityAttribute)attr;
                    if (dr[fieldAttr.FieldName] != DBNull.Value)
                    {
                        // BaseType equal to Enum picks out enum fields such as _ItemType and
                        // _CommissionMode.
                        if (fi.FieldType.BaseType == typeof(Enum))
                            fi.SetValue(this, Convert.ChangeType(dr[fieldAttr.FieldName], typeof(short)));
                        else
                        {
                            if (fieldAttr.Nullable)
                            {
                                // The as cast yields null for any value that is not a DateTime, so
                                // such a column value is stored as null rather than throwing.
                                if (fieldAttr.IsDate)
                                    fi.SetValue(this, (dr[fieldAttr.FieldName] as DateTime?));
                            }
                            else
                                fi.SetValue(this, Convert.ChangeType(dr[fieldAttr.FieldName], fi.FieldType));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ensures the item has a lookup code. A blank code is rejected or, when auto-numbering is
        /// enabled, replaced by a newly generated code that is announced in a message box; the code
        /// is then checked for duplicates together with _ID. Exceptions are thrown again after the
        /// finally block closes the connection.
        /// </summary>
        public bool ValidateItemLookupCode()
        {
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            try
            {
                con.Open();
                // IsNullOrWhiteSpace treats null, empty and spaces-only codes alike as blank.
                if (string.IsNullOrWhiteSpace(ItemLookupCode))
                {
                    bool statusUseAutoNumberConfig = false;
                    // On an HQ database the auto-number setting is not read, so
                    // statusUseAutoNumberConfig stays false and a blank code is rejected there.
                    if (ApplicationSession.Configuration.StoreType != StoreDatabaseType.HQ)
                    {
                        statusUseAutoNumberConfig = GlobalRMS.DbRms.DO.CommandConfiguration.GetStatusUseAutoNumberConfig(con);
                    }
                    if (!statusUseAutoNumberConfig)
                    {
                        this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.ERROR, AppResource.VAL_ITEMLOOKUPCODE)));
                        return false;
                    }
                    else
                    {
                        var autoItemLookupCode = GlobalRMS.DbRms.DO.CommandItem.GetNewAutoItemLookupCode(con);
                        // The generator reports failure through its first tuple item: on the
                        // literal Exception the second item is shown as the error text, otherwise
                        // the second item is the new code.
                        if (autoItemLookupCode.Item1.Equals("Exception"))
                        {
                            this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.ERROR, autoItemLookupCode.Item2)));
                            return false;
                        }
                        var message = AppResource.ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED + " " + autoItemLookupCode.Item2;
                        MessageBox.Show(message, AppResource.ITEMLOOKUPCODE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Assigned through the property, so PropertyChanged fires and the item
                        // becomes dirty; the generated code still goes through the duplicate check
                        // below.
                        this.ItemLookupCode = autoItemLookupCode.Item2;
                    }
                }

                // Runs on the code as it stands after any auto-assignment.
                if (GlobalRMS.DbRms.DO.CommandItem.IsDuplicateLookupCode(con, this._ItemLookupCode, this._ID))
                {
                    this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.ERROR, AppResource.VAL_ITEMLOOKUPCODEUNIQUE)));
                    return false;
                }
                // Closed here and again in finally; a second Close on a closed SqlConnection
                // raises no error.
                con.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Recomputes the margin from the current price and cost, overwriting any stored margin,
        /// and rejects it outside the Int32 range. Example: price 1 and cost -30000000 give
        /// 3,000,000,100, above Int32.MaxValue (2,147,483,647), so the message box appears and
        /// false is returned. A price of 0 makes ProfitMargin null; both comparisons are then false
        /// and the method returns true. In VAT mode it also updates TotalTax.
        /// </summary>
        public bool ValidateProfitMargin(String invalidCurrencyMessage)
        {
            var maxDecimal = Int32.MaxValue;
            var minDecimal = Int32.MinValue;
            _ProfitMargin = CalculateProfitMargin();
            if (ProfitMargin > maxDecimal || ProfitMargin < minDecimal)
            {
                MessageBox.Show(invalidCurrencyMessage, AppResource.STORE_OPR_MANAGER);
                return false;
            }
            return true;
        }

        public bool ValidateDescription()
        {
            // Only an exactly empty string fails; null or whitespace-only descriptions pass, and
            // the failure is reported as a warning.
            if (this.Description == String.Empty)
            {
                this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.WARNING, AppResource.VAL_DESCRIPTIONBLANCK)));
                return false;
            }

            return true;
        }

        public bool ValidateTareWeightBlank()
        {
            // Fails only when both the fixed tare weight and the tare percentage are 0; either one
            // being set is enough.
            if ((this.TareWeight == 0) && (this.TareWeightPercent)== 0)
            {
                this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.WARNING, AppResource.MSG_FIXEDTAREWT)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stops at the first failure, so ValidationResult receives at most one message per call.
        /// The lookup-code, tag-along and parent checks apply only to Store databases; the restock
        /// check applies to every database type.
        /// </summary>
        public bool Validate()
        {
            if (ApplicationSession.Configuration.StoreType == StoreDatabaseType.Store)
            {
                if (!ValidateItemLookupCode())
                {
                    return false;
                }


                // A linked tag-along or parent item needs a positive quantity: TagAlongItem 12
                // with TagAlongQuantity 0 fails at CRITICAL level, and the parent case fails at
                // FATAL level.
                if (this._TagAlongItem > 0)
                {
                    if (this._TagAlongQuantity <= 0)
                    {
                        this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.CRITICAL, AppResource.VAL_TAGQUANTITY)));
                        return false;
                    }
                }

                if (this._ParentItem > 0)
                {

                    if (this._ParentQuantity <= 0)
                    {
                        this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.FATAL, AppResource.VAL_PARENTQUANTITY)));
                        return false;
                    }
                }

            }
            // RestockLevel must be at least ReorderPoint: restock 5 with reorder 10 fails, equal
            // values pass. It is reported at INFO level yet still returns false.
            if (this._RestockLevel < this._ReorderPoint)
            {
                this.ValidationResult((new RREventArgs((int)MELDADEX.APP.Core.Shared.ErrorLevel.INFO, AppResource.VAL_RESTOCK_LEVEL_MUST_BE_GREATER)));
                return false;
            }


            return true;
        }

        /// <summary>
        /// Sets _Price from _Cost and _ProfitMargin using double arithmetic and returns the margin
        /// unchanged; with a zero cost it clears the margin and returns null instead. The field is
        /// written directly, so no notification, dirty flag, tax or rounding applies, unlike
        /// CalculatePrice. Example: cost 60 and margin 25 give 60 / 0.75 = 80. A null margin
        /// converts to 0, giving a price equal to the cost; a margin of 100 yields infinity, which
        /// Convert.ToDecimal rejects with OverflowException.
        /// </summary>
        public decimal? CalculateMargin()
        {
            if (_Cost != 0)
            {
                decimal result = Convert.ToDecimal(Convert.ToDouble(_Cost) / ((100 - Convert.ToDouble(_ProfitMargin)) / 100));
                this._Price = result;
            }
            else
            {
                _ProfitMargin = null;
            }
            return _ProfitMargin;
        }

        /// <summary>
        /// Opens a connection just for this query and returns what CommandItem.IsCircularReference
        /// reports for the two given IDs; the instance's own fields are not used.
        /// </summary>
        public bool IsCircularReference(int TagAlongItemID, int ItemID)
        {
            bool bInd = false;
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();
            if (GlobalRMS.DbRms.DO.CommandItem.IsCircularReference(con, TagAlongItemID, ItemID)) bInd = true;
            con.Close();
            return bInd;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Marks the item dirty whether or not anyone has subscribed, so every notifying setter
        /// also serves as the dirty tracker.
        /// </summary>
        private void InvokePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            _IsDirty = true;
        }

        /// <summary>
        /// Static query returning ID, Style and Caption for the CustomCaption rows with Style 16 to
        /// 18 inclusive. The using blocks dispose the connection and command on return; the filled
        /// DataTable does not depend on them afterwards.
        /// </summary>
        public static DataTable GetCustomCaption()
        {
            try
            {
                string spName = "select ID,Style,Caption from CustomCaption where Style>=16 and Style <=18";
                using (SqlConnection conn = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = spName;
                        conn.Open();
                        SqlDataAdapter sqlDa = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        sqlDa.Fill(ds);
                        return ds.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SyncGuid { get; }

        /// <summary>
        /// Exposes the same Aliases collection through the IItemModel interface as a sequence of
        /// IItemAlias.
        /// </summary>
        IEnumerable<IItemAlias> IItemModel.Aliases => this.Aliases;

        /// <summary>
        /// Tax callback taking the tax ID, an amount and the cost; its return value becomes
        /// TotalTax. CalculatePrice passes the tentative gross price, CalculateProfitMargin and the
        /// TaxID setter pass the current price. With no handler attached, the VAT calculations use
        /// a tax of 0 and the TaxID setter skips its refresh.
        /// </summary>
        public event Func<int, decimal, decimal, decimal> OnTaxId_ProfitMargin_Change_GetTaxValue;

    }
}
