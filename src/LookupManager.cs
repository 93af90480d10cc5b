/*
 * Opens modal list forms that let a user pick a record for an ILookupable, one public method per
 * kind of record, and reports whether a row came back. Most methods keep their form in a field and
 * reuse it across calls, building and initializing it only while the field is null; the rest build
 * a new form on every call. Each lookup follows the same steps: Initialize with a schema from
 * GlobalRMS.TableSchema, refuse if the form is already visible, apply any filter (through the
 * constructor, a property or ChangesForFilter), Open with the caller's timestamp, pass the
 * lookup's ID to FindByID, then ShowDialog and return GetRow on OK. A failed Initialize or Open
 * disposes the form and nulls its field, and Close disposes a subset of the cached forms.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMS.BO;
using System.ComponentModel;
using System.Linq;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.ServiceClient;
using MELDADEX.AR.BO;
namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Each public method except RMSNIItems is virtual, so a subclass can replace single lookups.
    /// Table gives a name-based entry to four of them.
    /// </summary>
    public class LookupManager
    {
        #region Form References
        /// <summary>
        /// One field per lookup form. A null field means the form has not been built yet, or was
        /// released after a failed Initialize or Open or by Close. A non-null cached form is the
        /// same instance from call to call, so anything set on it, such as a filter, is still set
        /// on the next call.
        /// </summary>
        frmCrDepartmentList     _fdept0;
        frmSalesRepresentativeList _fsalerep0;
        frmCashierLookUp        fCashier0;
        frmCrCategoryList       _fcatg0;
        frmSupplierList         _fsupl0;
        frmCustomerList         _fcust0;
        frmShippingAddressList  _fShippingAddress;
        frmItemClass            _fitemClass0;
        frmItemClassDetails     _fitemClassDetails0;
        frmRMSSerialList        _frmsSr0;
        frmRMSPOSerialList      _frmPOSr0;
        frmRRSerialList         _frmRRSR0;
        frmRRBBSerialList       _frmRRBBSR0;
        frmRMSReasonCode        _frmRMSREAS0;
        frmRMSTenderList        _frmRMSTEND0;
        frmRMSGlobalVoucherItemList _frmRMSGV0;
        /// <summary>
        /// Records the GVFlag the cached _frmRMSGV0 was built with; RmsGV compares each call's flag
        /// against it to decide whether that form can be reused.
        /// </summary>
        bool                    _frmRMSGV0Flag;
        /// <summary>
        /// _fItem0 backs RMSItem with the RMS list type and _fItem1 backs RMSNIItems with the
        /// NIItems list type, so the two lookups never share a form.
        /// </summary>
        frmItemList             _fItem0;
        frmItemList             _fItem1;
        frmMatrixItemList       _fMItem0;
        /// <summary>
        /// Copy of the CustomID array the cached _fMItem0 was built with, or null when it was built
        /// with null; MatrixItemList compares each new call's IDs against it through SameCustomIDs.
        /// </summary>
        string[]                _fMItem0CustomID;
        frmMatrixItemList       _fMItem1;
        frmCrItemMessageList    _fMessage;
        frmComponentItemList _fCompItemList;
        frmDisplayChannelsList  _fchannel0;
        frmKeyboardConfigList   _fkey0;
        frmPoleDisplayList      _fpdmsg0;
        frmReceiptFormatList    _frecp0;
        frmPaymentProfileList   _fPayProf0;
        frmPaymentDeviceProfileList _fPayDev0;
        frmPaymentFunctionalityProfileList _fPayFunct0;
        frmShippingCarrierList _fShippingCarrier0;
        frmPOSProfileList _fPOSProfile0;
        frmPOSTaskPadList _fPOSTaskPad0;
        frmBatchList fBatch;
        frmJournalList fJournalList;
        public MELDADEX.RMS.BO.ContextAccessManagerRms AccessManager { get; set; }
        #endregion

        #region "Public Subs"

        /// <summary>
        /// Dispatches by table name after ToLower, so "Customer" and "CUSTOMER" both reach
        /// Customer. Four names are recognized; any other name returns false without building or
        /// showing a form.
        /// </summary>
        public virtual bool Table(string table, int subtype, ILookupable lookup, DateTime timestamp)
        {
            switch (table.ToLower())
            {
                case "department":
                    return Department(lookup, timestamp);

                case "category":
                    {
                        // Passes 0 as the department filter, so this goes through the filtering
                        // Category overload rather than the two-argument one.
                        return Category(lookup, timestamp, 0);

                    }
                case "supplier":
                    return Supplier(lookup, timestamp);
                case "customer":
                    return Customer(lookup, timestamp);

                default:
                    return false;
            }
        }

        /// <summary>
        /// Disposes and nulls twelve cached forms: department, category, supplier, customer, the
        /// RMS item list, both item class forms, the four serial lists and the reason code form.
        /// Other fields, such as the cashier, tender, voucher, matrix item, payment profile, batch
        /// and journal forms, are left as they are. After Close, the next call to a released lookup
        /// rebuilds and re-initializes its form.
        /// </summary>
        public virtual void Close()
        {
            if (_fdept0 != null) { _fdept0.Dispose(); _fdept0 = null; }
            if (_fcatg0 != null) { _fcatg0.Dispose(); _fcatg0 = null; }
            if (_fsupl0 != null) { _fsupl0.Dispose(); _fsupl0 = null; }
            if (_fcust0 != null) { _fcust0.Dispose(); _fcust0 = null; }
            if (_fItem0 != null) { _fItem0.Dispose(); _fItem0 = null; }
            if (_fitemClass0 != null) { _fitemClass0.Dispose(); _fitemClass0 = null; }
            if (_fitemClassDetails0 != null) { _fitemClassDetails0.Dispose(); _fitemClassDetails0 = null; }
            if (_frmsSr0 != null) { _frmsSr0.Dispose(); _frmsSr0 = null; }
            if (_frmPOSr0 != null) { _frmPOSr0.Dispose(); _frmPOSr0 = null; }
            if (_frmRRSR0 != null) { _frmRRSR0.Dispose(); _frmRRSR0 = null; }
            if (_frmRRBBSR0 != null) { _frmRRBBSR0.Dispose(); _frmRRBBSR0 = null; }
            if (_frmRMSREAS0 != null) { _frmRMSREAS0.Dispose(); _frmRMSREAS0 = null; }
        }

        /// <summary>
        /// Reuses the cached reason code form. intType picks the filter value: 0 passes 0 to
        /// ChangesForFilter, and any other value, such as 1 or -1, passes 4. The filter is applied
        /// on every call before Open, so a reused form is filtered again each time.
        /// </summary>
        public virtual bool RmsReason(ILookupable lookup, DateTime timestamp, int intType)
        {
            if (_frmRMSREAS0 == null)
            {
                this._frmRMSREAS0 = new frmRMSReasonCode();
                if (!this._frmRMSREAS0.Initialize(GlobalRMS.TableSchema["RRSerial"], true))
                {
                    this._frmRMSREAS0.Dispose();
                    this._frmRMSREAS0 = null;
                    return false;
                }
            }
            // Returns false when the cached form is already on screen, for example when this
            // lookup is reached again from inside its own dialog; WinForms throws if ShowDialog is
            // called on a form that is already visible.
            if (this._frmRMSREAS0.Visible) return false;
            if (intType == 0)
            {
                _frmRMSREAS0.ChangesForFilter(0);
            }
            else
            {
                _frmRMSREAS0.ChangesForFilter(4);
            }
            // Open gets the caller's timestamp. On success the current lookup.ID goes to FindByID
            // and the dialog is shown; only an OK result returns GetRow's answer, and any other
            // result leaves the form cached for the next call.
            if (this._frmRMSREAS0.Open(timestamp))
            {
                this._frmRMSREAS0.FindByID(lookup.ID);
                if (this._frmRMSREAS0.ShowDialog() == DialogResult.OK) return this._frmRMSREAS0.GetRow(lookup);
                
            }
            else
            {
                // A failed Open disposes the form and clears the field, so the next call starts
                // over with a new form and a fresh Initialize.
                _frmRMSREAS0.Dispose();
                _frmRMSREAS0 = null;
            }
                return false;
        }
        /// <param name="reasonCodeTypeFilter">The reason code type to filter records with. OPTIONAL.</param>
        public virtual bool ReasonCodeLookup(ILookupable lookup, DateTime timestamp, ReasonCodeType? reasonCodeTypeFilter)
        {
            // Builds a new form on every call, with the optional type filter passed to its
            // constructor; a null filter is passed through as is. The form lives only in this
            // local variable, so nothing is cached between calls.
            var frmReasonCodeList = new frmReasonCodeList(reasonCodeTypeFilter);
            if (!frmReasonCodeList.Initialize(GlobalRMS.TableSchema["ReasonCode"], true))
            {
                frmReasonCodeList.Dispose();
                frmReasonCodeList = null;
                return false;
            }
            if (frmReasonCodeList.Open(timestamp))
            {
                frmReasonCodeList.FindByID(lookup.ID);
                if (frmReasonCodeList.ShowDialog() == DialogResult.OK)
                    return frmReasonCodeList.GetRow(lookup);
            }
            else
            {
                frmReasonCodeList.Dispose();
                frmReasonCodeList = null;
            }
            return false;
        }

        /// <summary>
        /// Cached tender form, initialized once with the Tender schema and opened without a filter.
        /// </summary>
        public virtual bool RmsTender(ILookupable lookup, DateTime timestamp)
        {
            if (_frmRMSTEND0 == null)
            {
                this._frmRMSTEND0 = new frmRMSTenderList();
                if (!this._frmRMSTEND0.Initialize(GlobalRMS.TableSchema["Tender"], true))
                {
                    this._frmRMSTEND0.Dispose();
                    this._frmRMSTEND0 = null;
                    return false;
                }
            }
            if (this._frmRMSTEND0.Visible) return false;
            if (this._frmRMSTEND0.Open(timestamp))
            {
                this._frmRMSTEND0.FindByID(lookup.ID);
                if (this._frmRMSTEND0.ShowDialog() == DialogResult.OK) return this._frmRMSTEND0.GetRow(lookup);
            }
            else
            {
                this._frmRMSTEND0.Dispose();
                this._frmRMSTEND0 = null;
            }
            return false;
        }

        public virtual bool RmsGV(ILookupable lookup, DateTime timestamp, bool GVFlag)
        {
            // A cached form built with a different GVFlag is disposed, but only while it is
            // hidden; a visible one is kept and the check below returns false. Example: a call
            // with true builds the form, a later call with true reuses it, and a call with false
            // disposes it and builds a new one.
            if (_frmRMSGV0 != null && !_frmRMSGV0.Visible && _frmRMSGV0Flag != GVFlag)
            {
                this._frmRMSGV0.Dispose();
                this._frmRMSGV0 = null;
            }
            if (_frmRMSGV0 == null)
            {
                // GVFlag reaches the form only through its constructor, so it takes effect on the
                // call that creates the form. Later calls reuse the cached form only while they
                // pass the same flag; a different flag rebuilds it. Close does not clear this field.
                this._frmRMSGV0 = new frmRMSGlobalVoucherItemList(GVFlag);
                // Stored alongside the new form so the check above compares against the flag this
                // instance was built with. It is set even if Initialize then fails, but the form
                // field is nulled in that case, so that flag is never compared.
                this._frmRMSGV0Flag = GVFlag;
                if (!this._frmRMSGV0.Initialize(GlobalRMS.TableSchema["GV"], true))
                {
                    this._frmRMSGV0.Dispose();
                    this._frmRMSGV0 = null;
                    return false;
                }
            }
            if (this._frmRMSGV0.Visible) return false;
            if (this._frmRMSGV0.Open(timestamp))
            {
                this._frmRMSGV0.FindByID(lookup.ID);
                if (this._frmRMSGV0.ShowDialog() == DialogResult.OK) return this._frmRMSGV0.GetRow(lookup);
            }
            else
            {
                // A failed Open releases the form; the next call rebuilds it with that call's
                // GVFlag.
                this._frmRMSGV0.Dispose();
                this._frmRMSGV0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached department form, initialized once with the Department schema and opened without a
        /// filter; reached directly or through Table("department").
        /// </summary>
        public virtual bool Department(ILookupable lookup, DateTime timestamp)
        {
            if (_fdept0 == null)
            {
                this._fdept0 = new frmCrDepartmentList();
                if (!this._fdept0.Initialize(GlobalRMS.TableSchema["Department"], true))
                {
                    this._fdept0.Dispose();
                    this._fdept0 = null;
                    return false;
                }
            }
            // Same re-entry guard as the other lookups: a visible form returns false instead of
            // reaching ShowDialog.
            if (this._fdept0.Visible) return false;

            if (this._fdept0.Open(timestamp))
            {
                this._fdept0.FindByID(lookup.ID);
                if (this._fdept0.ShowDialog() == DialogResult.OK) return this._fdept0.GetRow(lookup);
            }
            else
            {
                this._fdept0.Dispose();
                this._fdept0 = null;
            }
            return false;
        }

        /// <summary>
        /// Category lookup filtered by department: intDeptId goes to ChangesForFilter on every call
        /// before Open, and Table passes 0. It shares the cached _fcatg0 with the two-argument
        /// Category and with ShippingService, so all three work on one form instance.
        /// </summary>
        public virtual bool Category(ILookupable lookup, DateTime timestamp, int intDeptId)
        {
            if (_fcatg0 == null)
            {
                this._fcatg0 = new frmCrCategoryList();
                if (!this._fcatg0.Initialize(GlobalRMS.TableSchema["Category"], true))
                {
                    this._fcatg0.Dispose();
                    this._fcatg0 = null;
                    return false;
                }
            }
            if (this._fcatg0.Visible) return false;
            // Because this comes after the visibility check, a form already on screen never has
            // its filter changed by a second call.
            _fcatg0.ChangesForFilter(intDeptId);
            if (this._fcatg0.Open(timestamp))
            {
                this._fcatg0.FindByID(lookup.ID);
                if (this._fcatg0.ShowDialog() == DialogResult.OK) return this._fcatg0.GetRow(lookup);
            }
            else
            {
                this._fcatg0.Dispose();
                this._fcatg0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached item class form; intItemId goes to ChangesForFilter on each call before Open.
        /// ItemClassDetails uses the same itemclass schema key but has its own form and field.
        /// </summary>
        public virtual bool ItemClass(ILookupable lookup, DateTime timestamp, int intItemId)
        {
            if (_fitemClass0 == null)
            {
                _fitemClass0 = new frmItemClass();
                if (!_fitemClass0.Initialize(GlobalRMS.TableSchema["itemclass"], true))
                {
                    _fitemClass0.Dispose();
                    _fitemClass0 = null;
                    return false;
                }
            }
            if (_fitemClass0.Visible) return false;
            _fitemClass0.ChangesForFilter(intItemId);
            if (_fitemClass0.Open(timestamp))
            {
                _fitemClass0.FindByID(lookup.ID);
                if (_fitemClass0.ShowDialog() == DialogResult.OK) return _fitemClass0.GetRow(lookup);
            }
            else
            {
                _fitemClass0.Dispose();
                _fitemClass0 = null;
            }
            return false;
        }

        /// <summary>
        /// Same steps as ItemClass on a separate cached frmItemClassDetails, also filtered by
        /// intItemId before Open.
        /// </summary>
        public virtual bool ItemClassDetails(ILookupable lookup, DateTime timestamp, int intItemId)
        {
            if (_fitemClassDetails0 == null)
            {
                _fitemClassDetails0 = new frmItemClassDetails();
                if (!_fitemClassDetails0.Initialize(GlobalRMS.TableSchema["itemclass"], true))
                {
                    _fitemClassDetails0.Dispose();
                    _fitemClassDetails0 = null;
                    return false;
                }
            }
            if (_fitemClassDetails0.Visible) return false;
            _fitemClassDetails0.ChangesForFilter(intItemId);
            if (_fitemClassDetails0.Open(timestamp))
            {
                _fitemClassDetails0.FindByID(lookup.ID);
                if (_fitemClassDetails0.ShowDialog() == DialogResult.OK) return _fitemClassDetails0.GetRow(lookup);
            }
            else
            {
                _fitemClassDetails0.Dispose();
                _fitemClassDetails0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached serial list form. blnStatus picks the ChangesForFilter overload: false passes
        /// only intItemId, true passes intItemId and 0. For example Serial(l, t, 25, true) calls
        /// ChangesForFilter(25, 0).
        /// </summary>
        public virtual bool Serial(ILookupable lookup, DateTime timestamp, int intItemId, bool blnStatus)
        {
            if (_frmsSr0 == null)
            {
                this._frmsSr0 = new frmRMSSerialList();
                if (!this._frmsSr0.Initialize(GlobalRMS.TableSchema["Serial"], true))
                {
                    this._frmsSr0.Dispose();
                    this._frmsSr0 = null;
                    return false;
                }
            }
            if (this._frmsSr0.Visible) return false;
            if (blnStatus == false)
            {
                this._frmsSr0.ChangesForFilter(intItemId);
            }
            else
            {
                this._frmsSr0.ChangesForFilter(intItemId, 0);
            }
            if (this._frmsSr0.Open(timestamp))
            {
                this._frmsSr0.FindByID(lookup.ID);
                if (this._frmsSr0.ShowDialog() == DialogResult.OK) return this._frmsSr0.GetRow(lookup);
            }
            else
            {
                this._frmsSr0.Dispose();
                this._frmsSr0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached cashier form, initialized once with the Cashier schema and opened without a
        /// filter.
        /// </summary>
        public virtual bool Cashier(ILookupable lookup, DateTime timestamp)
        {
            if (fCashier0 == null)
            {
                this.fCashier0 = new frmCashierLookUp();
                if (!this.fCashier0.Initialize(GlobalRMS.TableSchema["Cashier"], true))
                {
                    this.fCashier0.Dispose();
                    this.fCashier0 = null;
                    return false;
                }
            }
            if (this.fCashier0.Visible) return false;
            if (this.fCashier0.Open(timestamp))
            {
                this.fCashier0.FindByID(lookup.ID);
                if (this.fCashier0.ShowDialog() == DialogResult.OK) return this.fCashier0.GetRow(lookup);
            }
            else
            {
                this.fCashier0.Dispose();
                this.fCashier0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached sales representative form, initialized once with the SalesRepresentative schema
        /// and opened without a filter.
        /// </summary>
        public virtual bool SalesRep(ILookupable lookup, DateTime timestamp)
        {
            if (_fsalerep0 == null)
            {
                this._fsalerep0 = new frmSalesRepresentativeList();
                if (!this._fsalerep0.Initialize(GlobalRMS.TableSchema["SalesRepresentative"], true))
                {
                    this._fsalerep0.Dispose();
                    this._fsalerep0 = null;
                    return false;
                }
            }
            if (this._fsalerep0.Visible) return false;
            if (this._fsalerep0.Open(timestamp))
            {
                this._fsalerep0.FindByID(lookup.ID);
                if (this._fsalerep0.ShowDialog() == DialogResult.OK) return this._fsalerep0.GetRow(lookup);
            }
            else
            {
                this._fsalerep0.Dispose();
                this._fsalerep0 = null;
            }
            return false;
        }
        /// <summary>
        /// Builds a new PO serial form on every call and stores it in _frmPOSr0, replacing whatever
        /// that field held. lookup is passed by ref: when the dialog closes without OK the caller's
        /// variable is set to null, while a failed Initialize or Open leaves it untouched.
        /// </summary>
        public virtual bool POSerial(ref ILookupable lookup, DateTime timestamp, int intItemId, int OrderID, int ReceiptID, string ConnectingString, enumSerialNumberCount serialnumcount)
        {
            this._frmPOSr0 = new frmRMSPOSerialList();
            this._frmPOSr0.ItemID = intItemId;
            // RMS_Purchase is 1 only for a positive OrderID; zero or a negative OrderID gives 0.
            // For example OrderID 120 gives 1 and OrderID 0 gives 0.
            if (OrderID > 0)
                this._frmPOSr0.RMS_Purchase = 1;
            else
                this._frmPOSr0.RMS_Purchase = 0;
            // ItemID, RMS_Purchase and the serial number count are all set on the new form before
            // Initialize runs.
            this._frmPOSr0._serialNumberCount = serialnumcount;
            if (!this._frmPOSr0.Initialize(GlobalRMS.TableSchema["rrserial"], true))
            {
                this._frmPOSr0.Dispose();
                this._frmPOSr0 = null;
                return false;
            }
            if (this._frmPOSr0.Visible) return false;
            // Item, order, receipt and the connection string go to ChangesForFilter before Open.
            this._frmPOSr0.ChangesForFilter(intItemId, OrderID, ReceiptID, ConnectingString);
            if (this._frmPOSr0.Open(timestamp))
            {
                this._frmPOSr0.FindByID(lookup.ID);
                if (this._frmPOSr0.ShowDialog() == DialogResult.OK) return this._frmPOSr0.GetRow(lookup);
                // Reached only after Open succeeded and the dialog returned something other than
                // OK; since lookup is a ref parameter, a caller that reads it after a false return
                // must allow for null.
                lookup = null;
            }
            else
            {
                this._frmPOSr0.Dispose();
                this._frmPOSr0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached form filtered on each call by item and transaction number before Open. It has its
        /// own field, separate from _frmRRSR0, although both use the RRSerial schema key.
        /// </summary>
        public virtual bool RRBBSerial(ILookupable lookup, DateTime timestamp, int intItemId, int TransactionNo)
        {
            if (_frmRRBBSR0 == null)
            {
                this._frmRRBBSR0 = new frmRRBBSerialList();
                if (!this._frmRRBBSR0.Initialize(GlobalRMS.TableSchema["RRSerial"], true))
                {
                    this._frmRRBBSR0.Dispose();
                    this._frmRRBBSR0 = null;
                    return false;
                }
            }
            if (this._frmRRBBSR0.Visible) return false;
            this._frmRRBBSR0.ChangesForFilter(intItemId, TransactionNo);
            if (this._frmRRBBSR0.Open(timestamp))
            {
                this._frmRRBBSR0.FindByID(lookup.ID);
                if (this._frmRRBBSR0.ShowDialog() == DialogResult.OK) return this._frmRRBBSR0.GetRow(lookup);
            }
            else
            {
                this._frmRRBBSR0.Dispose();
                this._frmRRBBSR0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached RR serial form filtered on each call by item, order and receipt ID. Unlike
        /// POSerial it keeps its form between calls and never changes the caller's lookup
        /// reference.
        /// </summary>
        public virtual bool RRSerial(ILookupable lookup, DateTime timestamp, int intItemId, int OrderID, int ReceiptID)
        {
            if (_frmRRSR0 == null)
            {
                this._frmRRSR0 = new frmRRSerialList();
                if (!this._frmRRSR0.Initialize(GlobalRMS.TableSchema["RRSerial"], true))
                {
                    this._frmRRSR0.Dispose();
                    this._frmRRSR0 = null;
                    return false;
                }
            }
            if (_frmRRSR0.Visible) return false;
            _frmRRSR0.ChangesForFilter(intItemId, OrderID, ReceiptID);
            if (this._frmRRSR0.Open(timestamp))
            {
                _frmRRSR0.FindByID(lookup.ID);
                if (_frmRRSR0.ShowDialog() == DialogResult.OK) return _frmRRSR0.GetRow(lookup);
            }
            else
            {
                _frmRRSR0.Dispose();
                _frmRRSR0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached supplier form, opened without a filter; also reached through Table("supplier").
        /// </summary>
        public virtual bool Supplier(ILookupable lookup, DateTime timestamp)
        {
            if (_fsupl0 == null)
            {
                this._fsupl0 = new frmSupplierList();
                if (!this._fsupl0.Initialize(GlobalRMS.TableSchema["Supplier"], true))
                {
                    _fsupl0.Dispose();
                    _fsupl0 = null;
                    return false;
                }
            }
            if (_fsupl0.Visible) return false;

            if (_fsupl0.Open(timestamp))
            {
                _fsupl0.FindByID(lookup.ID);
                if (this._fsupl0.ShowDialog() == DialogResult.OK) return _fsupl0.GetRow(lookup);
            }
            else
            {
                _fsupl0.Dispose();
                _fsupl0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached customer form, opened without a filter; also reached through Table("customer").
        /// </summary>
        public virtual bool Customer(ILookupable lookup, DateTime timestamp)
        {
            if (_fcust0 == null)
            {
                this._fcust0 = new frmCustomerList();
                if (!this._fcust0.Initialize(GlobalRMS.TableSchema["Customer"], true))
                {
                    this._fcust0.Dispose();
                    this._fcust0 = null;
                    return false;
                }
            }
            if (this._fcust0.Visible) return false;

            if (this._fcust0.Open(timestamp))
            {
                this._fcust0.FindByID(lookup.ID);
                if (this._fcust0.ShowDialog() == DialogResult.OK) return this._fcust0.GetRow(lookup);
            }
            else
            {
                this._fcust0.Dispose();
                this._fcust0 = null;
            }
            return false;
        }

        /// <summary>
        /// Builds a new form on every call, passing lookup.ID to its constructor; the same ID is
        /// later passed to FindByID. Each call overwrites _fShippingAddress with the new form.
        /// </summary>
        public virtual bool ShippingAddress(ILookupable lookup, DateTime timestamp)
        {
            _fShippingAddress = new frmShippingAddressList(lookup.ID);
            if (!_fShippingAddress.Initialize(GlobalRMS.TableSchema["shppingaddress"], true))
            {
                _fShippingAddress.Dispose();
                _fShippingAddress = null;
                return false;
            }
            if (_fShippingAddress.Visible) return false;

            if (_fShippingAddress.Open(timestamp))
            {
                _fShippingAddress.FindByID(lookup.ID);
                if (this._fShippingAddress.ShowDialog() == DialogResult.OK) return _fShippingAddress.GetRow(lookup);
            }
            else
            {
                _fShippingAddress.Dispose();
                _fShippingAddress = null;
            }
            return false;
        }

        #region [NON INVENTORY LIST FOR RMS]
        /// <summary>
        /// Method to include only NON-INVENTORY ITEMS in ITEMLIST
        /// </summary>
        public bool RMSNIItems(ILookupable lookup, DateTime timestamp)
        {
            // Uses _fItem1 with the NIItems list type and caches it like the other lookups; unlike
            // them, this method is not virtual.
            if (_fItem1 == null)
            {
                this._fItem1 = new frmItemList(enumListType.NIItems);
                if (!this._fItem1.Initialize(GlobalRMS.TableSchema["ItemList"], true))
                {
                    this._fItem1.Dispose();
                    this._fItem1 = null;
                    return false;
                }
            }
            if (this._fItem1.Visible) return false;

            if (this._fItem1.Open(timestamp))
            {
                this._fItem1.FindByID(lookup.ID);
                if (this._fItem1.ShowDialog() == DialogResult.OK) return this._fItem1.GetRow(lookup);
            }
            else
            {
                this._fItem1.Dispose();
                this._fItem1 = null;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Cached item list form built with the RMS list type. It is separate from the
        /// non-inventory list, so alternating between the two lookups rebuilds neither form.
        /// </summary>
        public virtual bool RMSItem(ILookupable lookup, DateTime timestamp)
        {
            if (_fItem0 == null)
            {
                this._fItem0 = new frmItemList(enumListType.RMS);
                if (!this._fItem0.Initialize(GlobalRMS.TableSchema["ItemList"], true))
                {
                    this._fItem0.Dispose();
                    this._fItem0 = null;
                    return false;
                }
            }
            if (this._fItem0.Visible) return false;

            if (this._fItem0.Open(timestamp))
            {
                this._fItem0.FindByID(lookup.ID);
                if (this._fItem0.ShowDialog() == DialogResult.OK) return this._fItem0.GetRow(lookup);
            }
            else
            {
                this._fItem0.Dispose();
                this._fItem0 = null;
            }
            return false;
        }

        public virtual bool MatrixItemList(ILookupable lookup, DateTime timestamp, string[] CustomID)
        {
            // Dispose-and-rebuild happens only when the cached form is hidden and its recorded IDs
            // differ from this call's; a visible form is left alone and the check below returns
            // false. Example: built with {"A","B"}, a call with {"A","B"} reuses it, while
            // {"B","A"} rebuilds it because the comparison is order-sensitive.
            if (_fMItem0 != null && !_fMItem0.Visible && !SameCustomIDs(_fMItem0CustomID, CustomID))
            {
                this._fMItem0.Dispose();
                this._fMItem0 = null;
            }
            if (_fMItem0 == null)
            {
                // CustomID reaches the form only through its constructor. Later calls reuse the
                // cached form only while they pass the same IDs; different IDs rebuild it.
                // Close does not clear this field.
                this._fMItem0 = new frmMatrixItemList(enumListType.MatrixForFrame, CustomID);
                // Stores a clone rather than the caller's array, so if the caller later changes
                // elements of the array it passed, the recorded IDs still match what this form was
                // built with.
                this._fMItem0CustomID = CustomID == null ? null : (string[])CustomID.Clone();
                if (!this._fMItem0.Initialize(GlobalRMS.TableSchema["MatrixItemList"], true))
                {
                    this._fMItem0.Dispose();
                    this._fMItem0 = null;
                    return false;
                }
            }
            if (this._fMItem0.Visible) return false;

            if (this._fMItem0.Open(timestamp))
            {
                this._fMItem0.FindByID(lookup.ID);
                if (this._fMItem0.ShowDialog() == DialogResult.OK) return this._fMItem0.GetRow(lookup);
            }
            else
            {
                this._fMItem0.Dispose();
                this._fMItem0 = null;
            }
            return false;
        }

        /// <summary>
        /// Two nulls count as equal; null against any array, even an empty one, counts as
        /// different. Otherwise the arrays match only with the same length and the same strings in
        /// the same order under default ordinal comparison, so {"a"} and {"A"} differ.
        /// </summary>
        private static bool SameCustomIDs(string[] a, string[] b)
        {
            if (a == null || b == null) return a == b;
            return a.SequenceEqual(b);
        }

        /// <summary>
        /// Cached matrix list form of the custom-items list type, built without custom IDs and kept
        /// in its own field, so it never touches the CustomID-keyed form used by MatrixItemList.
        /// </summary>
        public virtual bool MatrixItemListForCustom(ILookupable lookup, DateTime timestamp)
        {
            if (_fMItem1 == null)
            {
                this._fMItem1 = new frmMatrixItemList(enumListType.MatrixForCustomItems);
                if (!this._fMItem1.Initialize(GlobalRMS.TableSchema["MatrixItemList"], true))
                {
                    this._fMItem1.Dispose();
                    this._fMItem1 = null;
                    return false;
                }
            }
            if (this._fMItem1.Visible) return false;

            if (this._fMItem1.Open(timestamp))
            {
                this._fMItem1.FindByID(lookup.ID);
                if (this._fMItem1.ShowDialog() == DialogResult.OK) return this._fMItem1.GetRow(lookup);
            }
            else
            {
                this._fMItem1.Dispose();
                this._fMItem1 = null;
            }
            return false;
        }


        /// <summary>
        /// Category lookup with no department argument. It makes no ChangesForFilter call, so the
        /// shared _fcatg0 opens with whatever filter state that instance already holds, for example
        /// one set by an earlier Category(lookup, t, 5) or ShippingService call.
        /// </summary>
        public virtual bool Category(ILookupable lookup, DateTime timestamp)
        {
            if (_fcatg0 == null)
            {
                this._fcatg0 = new frmCrCategoryList();
                if (!this._fcatg0.Initialize(GlobalRMS.TableSchema["Category"], true))
                {
                    this._fcatg0.Dispose();
                    this._fcatg0 = null;
                    return false;
                }
            }
            if (this._fcatg0.Visible) return false;

            if (this._fcatg0.Open(timestamp))
            {
                this._fcatg0.FindByID(lookup.ID);
                if (this._fcatg0.ShowDialog() == DialogResult.OK) return this._fcatg0.GetRow(lookup);
            }
            else
            {
                this._fcatg0.Dispose();
                this._fcatg0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached item message form, initialized once with the ItemMessage schema and opened
        /// without a filter.
        /// </summary>
        public virtual bool ItemMessage(ILookupable lookup, DateTime timestamp)
        {
            if (_fMessage == null)
            {
                this._fMessage = new frmCrItemMessageList();
                if (!this._fMessage.Initialize(GlobalRMS.TableSchema["ItemMessage"], true))
                {
                    this._fMessage.Dispose();
                    this._fMessage = null;
                    return false;
                }
            }
            if (this._fMessage.Visible) return false;

            if (this._fMessage.Open(timestamp))
            {
                this._fMessage.FindByID(lookup.ID);
                if (this._fMessage.ShowDialog() == DialogResult.OK) return this._fMessage.GetRow(lookup);
            }
            else
            {
                this._fMessage.Dispose();
                this._fMessage = null;
            }
            return false;
        }

        /// <summary>
        /// Builds a new component list on every call, passing the item type and ID to the
        /// constructor, and stores it in _fCompItemList. Unlike the other lookups, the result of
        /// FindByID decides whether the dialog is shown at all.
        /// </summary>
        public virtual bool ComponentItem(ILookupable lookup, DateTime timestamp, ItemType ItemType, int ItemID)
        {
            
            this._fCompItemList = new frmComponentItemList(ItemType, ItemID);
            if (!this._fCompItemList.Initialize(GlobalRMS.TableSchema["Item"], true))
            {
                this._fCompItemList.Dispose();
                this._fCompItemList = null;
                return false;
            }

            if (this._fCompItemList.Visible)
                return false;

            if (this._fCompItemList.Open(timestamp))
            {
                // When FindByID returns false, a validation message goes through
                // GlobalRMS.HandleValidation and the method returns false without showing the
                // dialog.
                if (this._fCompItemList.FindByID(lookup.ID))
                {
                    if (this._fCompItemList.ShowDialog() == DialogResult.OK) return this._fCompItemList.GetRow(lookup);
                    // A Cancel result returns false here; any other non-OK result falls through to
                    // the final return, which is also false.
                    if (_fCompItemList.DialogResult == DialogResult.Cancel) return false;
                }
                else
                {
                    GlobalRMS.HandleValidation("This Assembly, Matrix or Lot Matrix does not have any members to select.");
                    return false;
                }
            }
            else
            {
                this._fCompItemList.Dispose();
                this._fCompItemList = null;
            }
            return false;
        }

        /// <summary>
        /// Cached display channel form, initialized once with the NetDisplayChannel schema and
        /// opened without a filter.
        /// </summary>
        public virtual bool NetDisplayChannel(ILookupable lookup, DateTime timestamp)
        {
            if (_fchannel0 == null)
            {
                this._fchannel0 = new frmDisplayChannelsList();
                if (!this._fchannel0.Initialize(GlobalRMS.TableSchema["NetDisplayChannel"], true))
                {
                    this._fchannel0.Dispose();
                    this._fchannel0 = null;
                    return false;
                }
            }
            if (this._fchannel0.Visible) return false;

            if (this._fchannel0.Open(timestamp))
            {
                this._fchannel0.FindByID(lookup.ID);
                if (this._fchannel0.ShowDialog() == DialogResult.OK) return this._fchannel0.GetRow(lookup);
            }
            else
            {
                this._fchannel0.Dispose();
                this._fchannel0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached payment profile form, initialized once with the PSEFTPROFILE schema and opened
        /// without a filter.
        /// </summary>
        public virtual bool PaymentProfile(ILookupable lookup, DateTime timestamp)
        {
            if (_fPayProf0 == null)
            {
                this._fPayProf0 = new frmPaymentProfileList();
                if (!this._fPayProf0.Initialize(GlobalRMS.TableSchema["PSEFTPROFILE"], true))
                {
                    this._fPayProf0.Dispose();
                    this._fPayProf0 = null;
                    return false;
                }
            }
            if (this._fPayProf0.Visible) return false;

            if (this._fPayProf0.Open(timestamp))
            {
                this._fPayProf0.FindByID(lookup.ID);
                if (this._fPayProf0.ShowDialog() == DialogResult.OK) return this._fPayProf0.GetRow(lookup);
            }
            else
            {
                this._fPayProf0.Dispose();
                this._fPayProf0 = null;
            }
            return false;
        }
        /// <summary>
        /// Builds a new device profile form on every call and sets its ProcessorType before
        /// Initialize; a null processorType is assigned as is. Since nothing is reused, each call's
        /// form carries the processor type that call was given.
        /// </summary>
        public virtual bool DeviceProfile(ILookupable lookup, DateTime timestamp, EftProcessorType? processorType)
        {
            this._fPayDev0 = new frmPaymentDeviceProfileList();
            this._fPayDev0.ProcessorType = processorType;
            if (!this._fPayDev0.Initialize(GlobalRMS.TableSchema["PSEFTDEVICEPROFILE"], true))
            {
                this._fPayDev0.Dispose();
                _fPayDev0 = null;
                return false;
            }
            if (_fPayDev0.Visible) return false;

            if (_fPayDev0.Open(timestamp))
            {
                _fPayDev0.FindByID(lookup.ID);
                if (_fPayDev0.ShowDialog() == DialogResult.OK) return _fPayDev0.GetRow(lookup);
            }
            else
            {
                _fPayDev0.Dispose();
                _fPayDev0 = null;
            }
            return false;
        }
        /// <summary>
        /// Same pattern as DeviceProfile for functionality profiles: a new form per call,
        /// ProcessorType assigned before Initialize, and the PSEFTFUNCTIONALITYPROFILE schema.
        /// </summary>
        public virtual bool FunctionalityProfile(ILookupable lookup, DateTime timestamp, EftProcessorType? processorType)
        {
            this._fPayFunct0 = new frmPaymentFunctionalityProfileList();
            this._fPayFunct0.ProcessorType = processorType;
            if (!this._fPayFunct0.Initialize(GlobalRMS.TableSchema["PSEFTFUNCTIONALITYPROFILE"], true))
            {
                this._fPayFunct0.Dispose();
                this._fPayFunct0 = null;
                return false;
            }
            if (this._fPayFunct0.Visible) return false;

            if (this._fPayFunct0.Open(timestamp))
            {
                this._fPayFunct0.FindByID(lookup.ID);
                if (this._fPayFunct0.ShowDialog() == DialogResult.OK)
                    return this._fPayFunct0.GetRow(lookup);
            }
            else
            {
                _fPayFunct0.Dispose();
                _fPayFunct0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached keyboard configuration form. It is initialized with the PoleDisplayMessage schema
        /// key, the same key PoleDisplayMessage uses, but has its own field and form.
        /// </summary>
        public virtual bool TouchScreenKeyboard(ILookupable lookup, DateTime timestamp)
        {
            if (_fkey0 == null)
            {
                this._fkey0 = new frmKeyboardConfigList();
                if (!this._fkey0.Initialize(GlobalRMS.TableSchema["PoleDisplayMessage"], true))
                {
                    this._fkey0.Dispose();
                    this._fkey0 = null;
                    return false;
                }
            }
            if (this._fkey0.Visible) return false;

            if (this._fkey0.Open(timestamp))
            {
                this._fkey0.FindByID(lookup.ID);
                if (this._fkey0.ShowDialog() == DialogResult.OK) return this._fkey0.GetRow(lookup);
            }
            else
            {
                this._fkey0.Dispose();
                this._fkey0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached pole display form, initialized once and opened without a filter.
        /// </summary>
        public virtual bool PoleDisplayMessage(ILookupable lookup, DateTime timestamp)
        {
            if (_fpdmsg0 == null)
            {
                this._fpdmsg0 = new frmPoleDisplayList();
                if (!this._fpdmsg0.Initialize(GlobalRMS.TableSchema["PoleDisplayMessage"], true))
                {
                    this._fpdmsg0.Dispose();
                    this._fpdmsg0 = null;
                    return false;
                }
            }
            if (this._fpdmsg0.Visible) return false;

            if (this._fpdmsg0.Open(timestamp))
            {
                this._fpdmsg0.FindByID(lookup.ID);
                if (this._fpdmsg0.ShowDialog() == DialogResult.OK) return this._fpdmsg0.GetRow(lookup);
            }
            else
            {
                this._fpdmsg0.Dispose();
                this._fpdmsg0 = null;
            }
            return false;
        }
        /// <summary>
        /// Cached POS profile form, initialized once with the posprofile schema and opened without
        /// a filter.
        /// </summary>
        public virtual bool POSProfile(ILookupable lookup, DateTime timestamp)
        {
            if (_fPOSProfile0 == null)
            {
                this._fPOSProfile0 = new frmPOSProfileList();
                if (!this._fPOSProfile0.Initialize(GlobalRMS.TableSchema["posprofile"], true))
                {
                    this._fPOSProfile0.Dispose();
                    this._fPOSProfile0 = null;
                    return false;
                }
            }
            if (this._fPOSProfile0.Visible) return false;

            if (_fPOSProfile0.Open(timestamp))
            {
                _fPOSProfile0.FindByID(lookup.ID);
                if (_fPOSProfile0.ShowDialog() == DialogResult.OK) return _fPOSProfile0.GetRow(lookup);
            }
            else
            {
                _fPOSProfile0.Dispose();
                _fPOSProfile0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached shipping carrier form, initialized once with the shippingcarrier schema and
        /// opened without a filter.
        /// </summary>
        public virtual bool ShippingCarrier(ILookupable lookup, DateTime timestamp)
        {
            if (_fShippingCarrier0 == null)
            {
                _fShippingCarrier0 = new frmShippingCarrierList();
                if (!this._fShippingCarrier0.Initialize(GlobalRMS.TableSchema["shippingcarrier"], true))
                {
                    this._fShippingCarrier0.Dispose();
                    this._fShippingCarrier0 = null;
                    return false;
                }
            }
            if (this._fShippingCarrier0.Visible) return false;

            if (_fShippingCarrier0.Open(timestamp))
            {
                _fShippingCarrier0.FindByID(lookup.ID);
                if (_fShippingCarrier0.ShowDialog() == DialogResult.OK) return _fShippingCarrier0.GetRow(lookup);
            }
            else
            {
                _fShippingCarrier0.Dispose();
                _fShippingCarrier0 = null;
            }
            return false;
        }
        /// <summary>
        /// Runs the same steps as the three-argument Category on the same cached category form and
        /// Category schema, filtering by intDeptId before Open; it opens the category list, not a
        /// form of its own.
        /// </summary>
        public virtual bool ShippingService(ILookupable lookup, DateTime timestamp, int intDeptId)
        {
            if (_fcatg0 == null)
            {
                this._fcatg0 = new frmCrCategoryList();
                if (!this._fcatg0.Initialize(GlobalRMS.TableSchema["Category"], true))
                {
                    this._fcatg0.Dispose();
                    this._fcatg0 = null;
                    return false;
                }
            }
            if (this._fcatg0.Visible) return false;
            _fcatg0.ChangesForFilter(intDeptId);
            if (this._fcatg0.Open(timestamp))
            {
                this._fcatg0.FindByID(lookup.ID);
                if (this._fcatg0.ShowDialog() == DialogResult.OK) return this._fcatg0.GetRow(lookup);
            }
            else
            {
                this._fcatg0.Dispose();
                this._fcatg0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached receipt format form, initialized once with the receiptformat schema and opened
        /// without a filter.
        /// </summary>
        public virtual bool ReceiptFormat(ILookupable lookup, DateTime timestamp)
        {
            if (_frecp0 == null)
            {
                this._frecp0 = new frmReceiptFormatList();
                if (!this._frecp0.Initialize(GlobalRMS.TableSchema["receiptformat"], true))
                {
                    this._frecp0.Dispose();
                    _frecp0 = null;
                    return false;
                }
            }
            if (_frecp0.Visible) return false;

            if (_frecp0.Open(timestamp))
            {
                _frecp0.FindByID(lookup.ID);
                if (_frecp0.ShowDialog() == DialogResult.OK) return _frecp0.GetRow(lookup);
            }
            else
            {
                _frecp0.Dispose();
                _frecp0 = null;
            }
            return false;
        }

        /// <summary>
        /// Builds a new task pad form on every call and sets filterID from strFilter before
        /// Initialize, so each call's filter reaches a fresh instance.
        /// </summary>
        public virtual bool POSTaskPad(ILookupable lookup, DateTime timestamp, string strFilter)
        {
            this._fPOSTaskPad0 = new frmPOSTaskPadList();
            this._fPOSTaskPad0.filterID = strFilter;
            if (!this._fPOSTaskPad0.Initialize(GlobalRMS.TableSchema["TaskPad"], true))
            {
                _fPOSTaskPad0.Dispose();
                _fPOSTaskPad0 = null;
                return false;
            }
            if (this._fPOSTaskPad0.Visible) return false;

            if (_fPOSTaskPad0.Open(timestamp))
            {
                _fPOSTaskPad0.FindByID(lookup.ID);
                if (_fPOSTaskPad0.ShowDialog() == DialogResult.OK) return _fPOSTaskPad0.GetRow(lookup);
            }
            else
            {
                _fPOSTaskPad0.Dispose();
                _fPOSTaskPad0 = null;
            }
            return false;
        }

        /// <summary>
        /// Cached batch form, initialized once with the Batch schema and opened without a filter.
        /// </summary>
        public virtual bool Lookup_Batch(ILookupable lookup, DateTime timestamp)
        {
            if (fBatch == null)
            {
                this.fBatch = new frmBatchList();
                if (!this.fBatch.Initialize(GlobalRMS.TableSchema["Batch"], true))
                {
                    this.fBatch.Dispose();
                    this.fBatch = null;
                    return false;
                }
            }

            if (this.fBatch.Visible)
                return false;

            if (this.fBatch.Open(timestamp))
            {
                this.fBatch.FindByID(lookup.ID);
                if (this.fBatch.ShowDialog() == DialogResult.OK)
                    return this.fBatch.GetRow(lookup);
            }
            else
            {
                fBatch.Dispose();
                fBatch = null;
            }
            return false;
        }
        /// <summary>
        /// Builds a new journal list on every call; unlike Lookup_Batch, it keeps nothing between
        /// calls except the latest instance in fJournalList.
        /// </summary>
        public virtual bool Lookup_Journal(ILookupable lookup, DateTime timestamp)
        {
            this.fJournalList = new frmJournalList();
            if (!this.fJournalList.Initialize(GlobalRMS.TableSchema["journallist"], true))
            {
                this.fJournalList.Dispose();
                this.fJournalList = null;
                return false;
            }

            if (this.fJournalList.Visible)
                return false;

            if (this.fJournalList.Open(timestamp))
            {
                this.fJournalList.FindByID(lookup.ID);
                if (this.fJournalList.ShowDialog() == DialogResult.OK)
                    return fJournalList.GetRow(lookup);
            }
            else
            {
                fJournalList.Dispose();
                fJournalList = null;
            }
            return false;
        }
        #endregion
    }
}
