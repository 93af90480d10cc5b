/*
 * Holds one register's settings (general data, two receipt printers, peripheral devices and EFT
 * fields) as settable properties, loads them from the database and checks them before they are
 * saved. Load and LoadRegisterByRegisterNumber each fetch one row through the data-access commands
 * and copy its columns into the properties through AssignRegisterGeneral. Load also resolves the
 * task pad ID and its name with a second query. The Fill methods return lookup tables built from
 * simple SELECT statements. Validate runs a fixed sequence of checks, reports the first failure
 * through the ValidationResult delegate and returns false. The load methods pass exception
 * messages to GlobalRMS.HandleError instead of rethrowing them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;
using ReceiptPrinterPaperSize = SelneRia.POS.Device.ReceiptPrinter.Model.PaperSize;
using MELDADEX.APP.Core.Shared.Global;
using MELDADEX.APP.Core.Shared.Contracts;
using MELDADEX.APP.Core.Shared;
using SelneRia.POS.Core.Shared.Logging;
using MELDADEX.APP.Core.Shared.CommandService;
using SelneRia.POS.Core.Shared.Enumerations;
using SelneRia.POS.Core.Shared.Extensions;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.DB.Struct;
using MELDADEX.RMSPOP.DB.DO;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A plain mutable holder that implements IRegister. Every setter stores its value unchanged,
    /// with no checking or change notification, so values are only checked when Validate or
    /// Validation is called. The usual sequence is to fill an instance with Load or
    /// LoadRegisterByRegisterNumber, edit it through the properties, then check it.
    /// </summary>
    public class borRegisters : IRegister
    {
        #region Properties...
        /// <summary>
        /// Validate invokes this delegate directly, without a null check, each time a check fails.
        /// It passes the failing device type and a message resource. A caller that can hit a
        /// failing check must assign it before calling Validate. Validation and the load methods
        /// never invoke it.
        /// </summary>
        public CommonEvents.ValidatonResultHandler ValidationResult;

        /// <summary>
        /// Record key. AssignRegisterGeneral overwrites it with the row's ID column. Validate
        /// passes it, together with _Number, to the duplicate register number query.
        /// </summary>
        private int _ID;
        private int _Number;
        private string _Description;
        private int _DefaultPriceLevel;
        private int _POSTaskpad;
        private string _POSTaskpadName;
        private int _DefaultServiceID;
        private int _CarrierID;
        private string _CarrierName;

        private int _POSProfileID;		//ID of POS profile
        private string _POSProfileCode;		//SiteService code
        private string _POSProfileName;		//SiteService name

        /// <summary>
        /// Stays 0 until AssignRegisterGeneral reads a non-null RegisterExtID column. A null column
        /// also gives 0, so 0 covers both the never-loaded case and the no-extended-row case.
        /// </summary>
        private int _RegisterExtID = 0;		//EReal ID from Register extended properties        
        private string _ExtendedData;		//XML string for the new register extended properties

        private int _Receipt2ID;
        private int _Receipt1ID;
        /// <summary>
        /// Both printer types are kept as the PrinterType enum. IRegister sees them as plain ints
        /// through the explicit implementations at the end of the properties. AssignRegisterGeneral
        /// casts the column's integer to the enum without checking that it matches a defined
        /// member.
        /// </summary>
        private SelneRia.POS.Core.Shared.Enumerations.PrinterType _Printer1Type;
        private SelneRia.POS.Core.Shared.Enumerations.PrinterType _Printer2Type;
        private string _Printer1Name;
        private string _Printer2Name;
        /// <summary>
        /// Hold PrinterOptions values as ints. Validate requires a matching receipt name when an
        /// option equals one of the four printing values it lists. Other option values need no
        /// receipt name.
        /// </summary>
        private int _Printer1Options;
        private int _Printer2Options;
        private int _Printer1GiftOptions;
        private int _Printer2GiftOptions;

        private string _Receipt1Name;
        private string _Receipt2Name;
       
        private string _PoleDisplayMessage;
        private string _Keyboard;
        private string _Channel;

        private string _MSRName;
        private bool _MSREnabled;
        private bool _MICREnabled;
        private string _MICRName;
        private float _MICRTimeout;
        private bool _SignatureCaptureEnabled;
        private string _SignatureCaptureName;
        private string _SignatureCaptureFormName;
        private bool _RealTimeSigCap;

        private string _CashDrawer1Name;
        private bool _CashDrawer1Enabled;
        private bool _CashDrawer1WaitForClose;
        private int _CashDrawer1OpenTimeout;

        private string _CashDrawer2Name;
        private bool _CashDrawer2Enabled;
        private bool _CashDrawer2WaitForClose;
        private int _CashDrawer2OpenTimeout;
        private bool _PoleDisplayEnabled;
        private string _PoleDisplayName;
        private int _PoleDisplayMessageID;
        private bool _NetDisplayEnabled;
        private int _ChannelID;
        private bool _TouchScreenEnabled;
        private int _KeyboardID;
        private bool _ScaleEnabled;        
        private string _ScaleName;
        private double _ScaleTimeout;
        /// <summary>
        /// Unlike the other scale fields, AssignRegisterGeneral does not read this one. After a
        /// load it still holds whatever a caller last assigned, or null on a new instance.
        /// </summary>
        private string _MaxScaleCapacity;

        private bool _ScannerEnabled;
        private string _ScannerName;
        private bool _PINPadEnabled;
        private string _PINPadName;
        private int _TransactionHost;

        //EFT - Physical Device Configuration
        private int _PSTERMINALID;
        /// <summary>
        /// None of the EFT fields, including _processorType and the profile names, is read by
        /// AssignRegisterGeneral. They only change through their own setters.
        /// </summary>
        private int _EFTPROFILERECID;
        private int _EFTDEVICEPROFILERECID;
        private int _EFTFUNCTIONALITYPROFILERECID;
        private int _processorType;
        private string _EFTPROFILE;
        private string _EFTDEVICEPROFILE;
        private string _EFTFUNCTIONALITYPROFILE;

        /// <summary>
        /// Not stored per instance. It reads the current session configuration on every get and has
        /// no setter, so every instance reports the same store.
        /// </summary>
        public int StoreID
        {
            get { return ApplicationSession.Configuration.StoreID; }
        }

        public int RegisterExtID
        {
            get { return _RegisterExtID; }
            set { _RegisterExtID = value; }
        }

        public int POSProfileID
        {
            get { return _POSProfileID; }
            set { _POSProfileID = value; }
        }

        public string ExtendedData
        {
            get { return _ExtendedData; }
            set { _ExtendedData = value; }
        }

        public string POSProfileName
        {
            get { return _POSProfileName; }
            set { _POSProfileName = value; }
        }

        public string POSProfileCode
        {
            get { return _POSProfileCode; }
            set { _POSProfileCode = value; }
        }
        
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public int Number
        {
            get
            {
                return _Number;
            }
            set
            {
                _Number = value;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        public int DefaultPriceLevel
        {
            get
            {
                return _DefaultPriceLevel;
            }
            set
            {
                _DefaultPriceLevel = value;
            }
        }

        public int POSTaskpad
        {
            get
            {
                return _POSTaskpad;
            }
            set
            {
                _POSTaskpad = value;
            }
        }

        public string POSTaskpadName
        {
            get
            {
                return _POSTaskpadName;
            }
            set
            {
                _POSTaskpadName = value;
            }
        }

        public int DefaultServiceID
        {
            get
            {
                return _DefaultServiceID;
            }
            set
            {
                _DefaultServiceID = value;
            }
        }

        public int CarrierID
        {
            get
            {
                return _CarrierID;
            }
            set
            {
                _CarrierID = value;
            }
        }

        public string CarrierName
        {
            get
            {
                return _CarrierName;
            }
            set
            {
                _CarrierName = value;
            }
        }

        public int Receipt2ID
        {
            get
            {
                return _Receipt2ID;
            }
            set
            {
                _Receipt2ID = value;
            }
        }

        public int Receipt1ID
        {
            get
            {
                return _Receipt1ID;
            }
            set
            {
                _Receipt1ID = value;
            }
        }

        public PrinterType Printer1Type
        {
            get
            {
                return _Printer1Type;
            }
            set
            {
                _Printer1Type = value;
            }
        }

        public PrinterType Printer2Type
        {
            get
            {
                return _Printer2Type;
            }
            set
            {
                _Printer2Type = value;
            }
        }

        public string Printer1Name
        {
            get
            {
                return _Printer1Name;
            }
            set
            {
                _Printer1Name = value;
            }
        }

        public string Printer2Name
        {
            get
            {
                return _Printer2Name;
            }
            set
            {
                _Printer2Name = value;
            }
        }

        public int Printer1Options
        {
            get
            {
                return _Printer1Options;
            }
            set
            {
                _Printer1Options = value;
            }
        }

        public int Printer2Options
        {
            get
            {
                return _Printer2Options;
            }
            set
            {
                _Printer2Options = value;
            }
        }

        public int Printer1GiftOptions
        {
            get
            {
                return _Printer1GiftOptions;
            }
            set
            {
                _Printer1GiftOptions = value;
            }
        }

        public int Printer2GiftOptions
        {
            get
            {
                return _Printer2GiftOptions;
            }
            set
            {
                _Printer2GiftOptions = value;
            }
        }

        public string MSRName
        {
            get
            {
                return _MSRName;
            }
            set
            {
                _MSRName = value;
            }
        }

        public bool MSREnabled
        {
            get
            {
                return _MSREnabled;
            }
            set
            {
                _MSREnabled = value;
            }
        }

        public string MICRName
        {
            get
            {
                return _MICRName;
            }
            set
            {
                _MICRName = value;
            }
        }

        public bool MICREnabled
        {
            get
            {
                return _MICREnabled;
            }
            set
            {
                _MICREnabled = value;
            }
        }

        public float MICRTimeout
        {
            get
            {
                return _MICRTimeout;
            }
            set
            {
                _MICRTimeout = value;
            }
        }

        public bool SignatureCaptureEnabled
        {
            get
            {
                return _SignatureCaptureEnabled;
            }
            set
            {
                _SignatureCaptureEnabled = value;
            }
        }

        public string SignatureCaptureName
        {
            get
            {
                return _SignatureCaptureName;
            }
            set
            {
                _SignatureCaptureName = value;
            }
        }

        public string SignatureCaptureFormName
        {
            get
            {
                return _SignatureCaptureFormName;
            }
            set
            {
                _SignatureCaptureFormName = value;
            }
        }

        public bool RealTimeSigCap
        {
            get
            {
                return _RealTimeSigCap;
            }
            set
            {
                _RealTimeSigCap = value;
            }
        }

        public bool CashDrawer1Enabled
        {
            get
            {
                return _CashDrawer1Enabled;
            }
            set
            {
                _CashDrawer1Enabled = value;
            }
        }

        public string CashDrawer1Name
        {
            get
            {
                return _CashDrawer1Name;
            }
            set
            {
                _CashDrawer1Name = value;
            }
        }

        public int CashDrawer1OpenTimeout
        {
            get
            {
                return _CashDrawer1OpenTimeout;
            }
            set
            {
                _CashDrawer1OpenTimeout = value;
            }
        }

        public bool CashDrawer1WaitForClose
        {
            get
            {
                return _CashDrawer1WaitForClose;
            }
            set
            {
                _CashDrawer1WaitForClose = value;
            }
        }

        public bool CashDrawer2Enabled
        {
            get
            {
                return _CashDrawer2Enabled;
            }
            set
            {
                _CashDrawer2Enabled = value;
            }
        }

        public string CashDrawer2Name
        {
            get
            {
                return _CashDrawer2Name;
            }
            set
            {
                _CashDrawer2Name = value;
            }
        }

        public int CashDrawer2OpenTimeout
        {
            get
            {
                return _CashDrawer2OpenTimeout;
            }
            set
            {
                _CashDrawer2OpenTimeout = value;
            }
        }

        public bool CashDrawer2WaitForClose
        {
            get
            {
                return _CashDrawer2WaitForClose;
            }
            set
            {
                _CashDrawer2WaitForClose = value;
            }
        }

        public bool PoleDisplayEnabled
        {
            get
            {
                return _PoleDisplayEnabled;
            }
            set
            {
                _PoleDisplayEnabled = value;
            }
        }

        public string PoleDisplayName
        {
            get
            {
                return _PoleDisplayName;
            }
            set
            {
                _PoleDisplayName = value;
            }
        }

        public int PoleDisplayMessageID
        {
            get
            {
                return _PoleDisplayMessageID;
            }
            set
            {
                _PoleDisplayMessageID = value;
            }
        }

        public bool NetDisplayEnabled
        {
            get
            {
                return _NetDisplayEnabled;
            }
            set
            {
                _NetDisplayEnabled = value;
            }
        }

        public int ChannelID
        {
            get
            {
                return _ChannelID;
            }
            set
            {
                _ChannelID = value;
            }
        }

        public bool TouchScreenEnabled
        {
            get
            {
                return _TouchScreenEnabled;
            }
            set
            {
                _TouchScreenEnabled = value;
            }
        }

        public int KeyboardID
        {
            get
            {
                return _KeyboardID;
            }
            set
            {
                _KeyboardID = value;
            }
        }

        public bool ScaleEnabled
        {
            get
            {
                return _ScaleEnabled;
            }
            set
            {
                _ScaleEnabled = value;
            }
        }

        public string ScaleName
        {
            get
            {
                return _ScaleName;
            }
            set
            {
                _ScaleName = value;
            }
        }

        public double ScaleTimeout
        {
            get
            {
                return _ScaleTimeout;
            }
            set
            {
                _ScaleTimeout = value;
            }
        }

        public string MaxScaleCapacity
        {
            get
            {
                return _MaxScaleCapacity;
            }
            set
            {
                _MaxScaleCapacity = value;
            }
        }

        public bool ScannerEnabled
        {
            get
            {
                return _ScannerEnabled;
            }
            set
            {
                _ScannerEnabled = value;
            }
        }

        public string ScannerName
        {
            get
            {
                return _ScannerName;
            }
            set
            {
                _ScannerName = value;
            }
        }

        public bool PINPadEnabled
        {
            get
            {
                return _PINPadEnabled;
            }
            set
            {
                _PINPadEnabled = value;
            }
        }

        public string PINPadName
        {
            get
            {
                return _PINPadName;
            }
            set
            {
                _PINPadName = value;
            }
        }

        public int TransactionHost
        {
            get
            {
                return _TransactionHost;
            }
            set
            {
                _TransactionHost = value;
            }
        }

        public string Receipt1Name
        {
            get
            {
                return _Receipt1Name;
            }
            set
            {
                _Receipt1Name = value;
            }
        }

        public string Receipt2Name
        {
            get
            {
                return _Receipt2Name;
            }
            set
            {
                _Receipt2Name = value;
            }
        }

        public string PoleDisplayMessage
        {
            get
            {
                return _PoleDisplayMessage;
            }
            set
            {
                _PoleDisplayMessage = value;
            }
        }

        public string Keyboard
        {
            get
            {
                return _Keyboard;
            }
            set
            {
                _Keyboard = value;
            }
        }

        public string Channel
        {
            get
            {
                return _Channel;
            }
            set
            {
                _Channel = value;
            }
        }

        //EFT - Physical Device Configuration
        public int PSTERMINALID
        {
            get { return _PSTERMINALID; }
            set { _PSTERMINALID = value; }
        }

        public int EFTPROFILERECID
        {
            get { return _EFTPROFILERECID; }
            set { _EFTPROFILERECID = value; }
        }

        public int EFTDEVICEPROFILERECID
        {
            get { return _EFTDEVICEPROFILERECID; }
            set { _EFTDEVICEPROFILERECID = value; }
        }

        public int processorType
        {
            get { return _processorType; }
            set { _processorType = value; }
        }

        public int EFTFUNCTIONALITYPROFILERECID
        {
            get { return _EFTFUNCTIONALITYPROFILERECID; }
            set { _EFTFUNCTIONALITYPROFILERECID = value; }
        }
        
        public string EFTPROFILE
        {
            get { return _EFTPROFILE; }
            set { _EFTPROFILE = value; }
        }

        public string EFTDEVICEPROFILE
        {
            get { return _EFTDEVICEPROFILE; }
            set { _EFTDEVICEPROFILE = value; }
        }

        public string EFTFUNCTIONALITYPROFILE
        {
            get { return _EFTFUNCTIONALITYPROFILE; }
            set { _EFTFUNCTIONALITYPROFILE = value; }
        }

        public bool IsAsyncWeightScale { get; set; }
        /// <summary>
        /// Explicit IRegister implementations that return the enum field as its underlying int. For
        /// example, a printer type stored as the enum member with value 2 comes back as 2. Class
        /// users who do not go through the interface see the enum-typed public property instead.
        /// </summary>
        int IRegister.Printer1Type { get { return (int)_Printer1Type; } }
        int IRegister.Printer2Type { get { return (int)_Printer2Type; } }
        public string SyncGuid { get; set; }

        #endregion

        #region Method...

        /// <summary>
        /// Sets POSTaskpad and POSTaskpadName to a default chosen by row position from the full
        /// task pad list. It is not chosen by ID or name. Nothing else in this class calls it, and
        /// Load uses its own default of ID 2 instead.
        /// </summary>
        public void SelectDefaultPOSTaskPad()
        {
            // Each database method here creates its own connection inside a using block, so the
            // connection is disposed even when an exception leaves the block. Open runs before the
            // try, so a failure to connect propagates to the caller instead of reaching
            // GlobalRMS.HandleError.
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();

                try
                {
                    //Execute a Function and return Dataset.
                    DataSet ds = GlobalRMS.DbRms.DO.CommandPOSTaskPad.SelectAllTaskPad(con);

                    // Picks by position. With more than two rows it takes index 2, the third row,
                    // and otherwise it takes index 1. For example, five rows give Rows[2] and two
                    // rows give Rows[1]. Any exception from the query or the row access goes to
                    // the catch below.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr;
                        if (ds.Tables[0].Rows.Count > 2)
                            dr = ds.Tables[0].Rows[2];
                        else
                            dr = ds.Tables[0].Rows[1];

                        // Only these two properties change. When the query returns no rows, both
                        // keep their previous values and nothing is reported.
                        POSTaskpad = Convert.ToInt32(dr["ID"]);
                        POSTaskpadName = Convert.ToString(dr["TaskpadName"]);
                    }
                }

                catch (Exception ex)
                {
                    // The exception becomes a message passed to GlobalRMS.HandleError, and the
                    // method returns normally. A caller cannot tell from the method itself whether
                    // the task pad was updated.
                    GlobalRMS.HandleError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Looks up the name for the given task pad ID and updates POSTaskpadName only. POSTaskpad
        /// is not touched, so callers set the ID themselves. Load does this first, then calls this
        /// method so the name matches the chosen ID.
        /// </summary>
        public void SelectPOSTaskPadName(int ID)
        {
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();

                try
                {
                    //Execute a Function and return Dataset.
                    DataTable ds = GlobalRMS.DbRms.DO.CommandPOSTaskPad.Load_SelectTaskPad(con, ID);

                    // When no task pad has this ID, POSTaskpadName keeps its earlier value. That
                    // value may belong to a different task pad.
                    if (ds.Rows.Count > 0)
                    {
                        DataRow dr = ds.Rows[0];
                        POSTaskpadName = Convert.ToString(dr["TaskpadName"]);
                    }
                }

                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }	
            }
        }

        /// <summary>
        /// Loads the register with the given record ID. It copies the general columns, then sets
        /// the task pad ID and looks up its name. Any exception after the connection opens,
        /// including a failed column conversion, goes to GlobalRMS.HandleError and may leave the
        /// instance partly updated.
        /// </summary>
        public void Load(int ID)
        {
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();

                try
                {
                    //Execute a Function and return Dataset.
                    DataSet ds = GlobalRMS.DbRms.DO.CommandRegisters.SelectRegister(con, ID);
                    // The DataSet is already filled, so the connection is closed here. This
                    // happens before SelectPOSTaskPadName opens its own second connection. The
                    // later Dispose from the using block on a closed connection does nothing
                    // harmful.
                    con.Close();

                    // If no register has this ID, no property changes and no error is reported.
                    // Callers can compare ID afterwards to detect the miss.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // After the general columns, the POSTaskpad column is read separately. A
                        // stored 0 becomes task pad 2 and any other value is kept, so 0 → 2 and 7
                        // → 7. The name is then looked up for that resulting ID.
                        DataRow dr = ds.Tables[0].Rows[0];
                        // Register Info: General Tab
                        AssignRegisterGeneral(dr);
                        // Task Pad Tab
                        POSTaskpad = Convert.ToInt32(dr["POSTaskpad"]) == 0 ? 2 : Convert.ToInt32(dr["POSTaskpad"]);
                        SelectPOSTaskPadName(POSTaskpad);
                    }
                }

                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }	
            }
        }

        /// <summary>
        /// Same flow as Load, but keyed by the register number instead of the record ID. It only
        /// copies the general columns, so POSTaskpad and POSTaskpadName keep whatever values they
        /// had before the call.
        /// </summary>
        public void LoadRegisterByRegisterNumber(int registerNumber)
        {
            using (SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                con.Open();

                try
                {
                    //Execute a Function and return Dataset.
                    DataSet ds = GlobalRMS.DbRms.DO.CommandRegisters.SelectRegisterByRegisterNumber(con, registerNumber);
                    con.Close();

                    // When no register has this number, the instance is left unchanged and nothing
                    // is reported.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        // Register Info: General Tab
                        AssignRegisterGeneral(dr);
                    }
                }

                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }	
            }
        }

        /// <summary>
        /// This method is used to assign the current Register's Information
        /// to Register Properties.
        /// </summary>
        /// <param name="dr"> A DataRow containing registef info</param>
        private void AssignRegisterGeneral(DataRow dr)
        {
            ID = Convert.ToInt32(dr["ID"]);
            Number = Convert.ToInt32(dr["Number"]);
            Description = Convert.ToString(dr["Description"]);
            // The column goes through Convert.ToInt16 before being widened to int. A value outside
            // -32768 to 32767, such as 40000, throws OverflowException even though the property
            // itself is an int.
            DefaultPriceLevel = Convert.ToInt16(dr["DefaultPriceLevel"]);
            DefaultServiceID = Convert.ToInt32(dr["DefaultServiceID"]);
            CarrierID = Convert.ToInt32(dr["CarrierID"]);
            CarrierName = Convert.ToString(dr["CarrierName"]);

            // POSProfileID and RegisterExtID are the only numeric columns here that accept null,
            // and both map it to 0. For example, a register with no profile loads POSProfileID 0.
            POSProfileID = dr["POSProfileID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["POSProfileID"]);
            // Trim removes padding around the code and the description, so "POS1   " becomes
            // "POS1". A null column gives "" through Convert.ToString, so Trim never sees null
            // here.
            POSProfileCode = Convert.ToString(dr["POSCode"]).Trim();
            POSProfileName = Convert.ToString(dr["POSDescription"]).Trim();

            RegisterExtID = dr["RegisterExtID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["RegisterExtID"]);
            
            //Selected Printers
            Receipt1ID = Convert.ToInt32(dr["Receipt1ID"]);
            Receipt2ID = Convert.ToInt32(dr["Receipt2ID"]);
            Printer1Options = Convert.ToInt32(dr["Printer1Options"]);
            Printer2Options = Convert.ToInt32(dr["Printer2Options"]);
            Printer1GiftOptions = Convert.ToInt32(dr["Printer1GiftOptions"]);
            Printer2GiftOptions = Convert.ToInt32(dr["Printer2GiftOptions"]);
            // The integer column is cast straight to PrinterType. Any int is accepted, including
            // one that matches no named member.
            Printer1Type = (SelneRia.POS.Core.Shared.Enumerations.PrinterType)Convert.ToInt32(dr["Printer1Type"]);
            Printer2Type = (SelneRia.POS.Core.Shared.Enumerations.PrinterType)Convert.ToInt32(dr["Printer2Type"]);
            Printer1Name = Convert.ToString(dr["Printer1Name"]);
            Printer2Name = Convert.ToString(dr["Printer2Name"]);
            
            //Peripherals
            MSREnabled = Convert.ToBoolean(dr["MSREnabled"]);
            MSRName = Convert.ToString(dr["MSRName"]);
            // Convert.ToBoolean accepts a bit column value directly. It also accepts numeric
            // values, treating any nonzero number as true and zero as false.
            MICREnabled = Convert.ToBoolean(dr["MICREnabled"]);
            MICRName = Convert.ToString(dr["MICRName"]);
            MICRTimeout = Convert.ToSingle(dr["MICRTimeout"]);
            SignatureCaptureEnabled = Convert.ToBoolean(dr["SignatureCaptureEnabled"]);
            SignatureCaptureName = Convert.ToString(dr["SignatureCaptureName"]);
            SignatureCaptureFormName = Convert.ToString(dr["SignatureCaptureFormName"]);
            RealTimeSigCap = Convert.ToBoolean(dr["RealTimeSigCap"]);

            CashDrawer1Enabled = Convert.ToBoolean(dr["CashDrawer1Enabled"]);
            CashDrawer1Name = Convert.ToString(dr["CashDrawer1Name"]);
            CashDrawer1WaitForClose = Convert.ToBoolean(dr["CashDrawer1WaitForClose"]);
            CashDrawer1OpenTimeout = Convert.ToInt32(dr["CashDrawer1OpenTimeout"]);

            CashDrawer2Enabled = Convert.ToBoolean(dr["CashDrawer2Enabled"]);
            CashDrawer2Name = Convert.ToString(dr["CashDrawer2Name"]);
            CashDrawer2WaitForClose = Convert.ToBoolean(dr["CashDrawer2WaitForClose"]);
            CashDrawer2OpenTimeout = Convert.ToInt32(dr["CashDrawer2OpenTimeout"]);

            PoleDisplayEnabled = Convert.ToBoolean(dr["PoleDisplayEnabled"]);
            PoleDisplayName = Convert.ToString(dr["PoleDisplayName"]);
            PoleDisplayMessageID = Convert.ToInt32(dr["PoleDisplayMessageID"]);
            NetDisplayEnabled = Convert.ToBoolean(dr["NetDisplayEnabled"]);
            ChannelID = Convert.ToInt32(dr["ChannelID"]);

            TouchScreenEnabled = Convert.ToBoolean(dr["TouchScreenEnabled"]);
            KeyboardID = Convert.ToInt32(dr["KeyboardID"]);
            ScaleEnabled = Convert.ToBoolean(dr["ScaleEnabled"]);
            ScaleName = Convert.ToString(dr["ScaleName"]);
            ScaleTimeout = Convert.ToDouble(dr["ScaleTimeout"]);
            ScannerEnabled = Convert.ToBoolean(dr["ScannerEnabled"]);
            ScannerName = Convert.ToString(dr["ScannerName"]);
            PINPadEnabled = Convert.ToBoolean(dr["PINPadEnabled"]);

            PINPadName = Convert.ToString(dr["PINPadName"]);
            TransactionHost = Convert.ToInt32(dr["TransactionHost"]);

            Receipt1Name = Convert.ToString(dr["Receipt1Name"]);
            Receipt2Name = Convert.ToString(dr["Receipt2Name"]);
            PoleDisplayMessage = Convert.ToString(dr["PoleDisplayMessage"]);
            Keyboard = Convert.ToString(dr["Keyboard"]);
            Channel = Convert.ToString(dr["Channel"]);
            // Stored exactly as read. The XML is not parsed or checked here, and a null column
            // becomes an empty string.
            ExtendedData = Convert.ToString(dr["ExtendedData"]);

            // These two batch numbers come from the same register row, even though their
            // properties are declared in the last region of the class.
            ZZBatchNumber = Convert.ToInt32(dr["ZZBatchNumber"]);
            CurrentBatchNumber = Convert.ToInt32(dr["CurrentBatchNumber"]);
        }

        /// <summary>
        /// Returns every ID and TaskpadName pair from the Taskpad table as the first table of a
        /// freshly filled DataSet. There is no try/catch here, so connection and SQL errors reach
        /// the caller directly.
        /// </summary>
        public DataTable FillTaskPad()
        {
            string selectString = "select ID,TaskpadName from Taskpad";
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandType = CommandType.Text;

            cmd.CommandText = selectString;
            con.Open();
            SqlDataAdapter adapter;
            DataSet ds;
            DataTable dt = new DataTable();
            adapter = new SqlDataAdapter(cmd);
            ds = new DataSet();
            adapter.Fill(ds);

            return ds.Tables[0];
        }

        public DataTable FillDefaultCarrier()
        {
            string selectString = "select 0 as ID,'<none>' as name union select ID,Name from ShippingCarrier";
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandType = CommandType.Text;

            cmd.CommandText = selectString;
            con.Open();
            SqlDataAdapter adapter;
            DataSet ds;
            DataTable dt = new DataTable();
            adapter = new SqlDataAdapter(cmd);
            ds = new DataSet();
            adapter.Fill(ds);

            return ds.Tables[0];
        }

        public DataTable FillDefaultServices(int ID)
        {
            string selectString = "select 0 as ID,'<none>' as name union select ID,Name from shippingservice where CarrierID = @ID";
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandType = CommandType.Text;

            cmd.CommandText = selectString;
            // The carrier ID is sent as an Int parameter and is not placed in the SQL text.
            cmd.Parameters.Add("ID",SqlDbType.Int);
            cmd.Parameters["ID"].Value = ID;
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            adapter.Fill(ds);

            return ds.Tables[0];
        }

        /// <summary>
        /// Checks only that Number is not 0. It throws ValidationException with the
        /// MSG_NOT_VALID_INTEGER text instead of returning false, so it either throws or returns
        /// true. Negative numbers pass, and it does not touch the database or the ValidationResult
        /// delegate.
        /// </summary>
        public bool Validation()
        {
            if (Number == 0)
            {
                throw new ValidationException(ResAppText.Text("MSG_NOT_VALID_INTEGER"));
            }
            return true;
        }

        /// <summary>
        /// Runs its checks in a fixed order and stops at the first one that fails. It invokes
        /// ValidationResult with that device type and message and returns false. Later checks are
        /// then not evaluated, so fixing one problem can reveal the next on a later call. Returns
        /// true only when every check passes.
        /// </summary>
        public bool Validate()
        {
            //Validate duplicate register number and name
            SqlConnection con = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString);
            con.Open();

            // The duplicate check comes first and is the only one that uses the database. It sends
            // this register's _ID and _Number to SelectDuplicateRegNo and fails with
            // VAL_UNIQUEREGNO when that returns true.
            if (GlobalRMS.DbRms.DO.CommandRegisters.SelectDuplicateRegNo(con, _ID, _Number))
            {
                con.Close();
                // RREventArgs carries the device type as an int next to the message. The handler
                // can then tell which device's settings failed, here the register itself.
                this.ValidationResult(new RREventArgs((int)DeviceType.Register, AppResource.VAL_UNIQUEREGNO));
                return false;
            }
            else if (((Printer1Options == ((int)PrinterOptions.PrintEachedReceipt)) ||
                      (Printer1Options == ((int)PrinterOptions.PrintFirstReceipt)) ||
                      (Printer1Options == ((int)PrinterOptions.PrintGiftReceipt)) ||
                      (Printer1Options == ((int)PrinterOptions.PrintSuppressed))) &&
                     (string.IsNullOrEmpty(Receipt1Name)))
            {
                // Reached when Printer1Options is PrintEachedReceipt, PrintFirstReceipt,
                // PrintGiftReceipt or PrintSuppressed while Receipt1Name is null or empty. For
                // example, PrintFirstReceipt with Receipt1Name "" reports POSPrinter1 with
                // VAL_RECEIPTFORMAT. Any other option value needs no receipt name.
                this.ValidationResult(new RREventArgs((int)DeviceType.POSPrinter1, AppResource.VAL_RECEIPTFORMAT));
                return false;
            }
            else if (((Printer2Options == ((int)PrinterOptions.PrintEachedReceipt)) ||
                      (Printer2Options == ((int)PrinterOptions.PrintFirstReceipt)) ||
                      (Printer2Options == ((int)PrinterOptions.PrintGiftReceipt)) ||
                      (Printer2Options == ((int)PrinterOptions.PrintSuppressed))) &&
                     (string.IsNullOrEmpty(Receipt2Name)))
            {
                // Same rule for the second printer, checked only after printer 1 has passed. It is
                // reported as POSPrinter2 with the same receipt format message.
                this.ValidationResult(new RREventArgs((int)DeviceType.POSPrinter2, AppResource.VAL_RECEIPTFORMAT));
                return false;
            }
            else if (PINPadEnabled == true && string.IsNullOrEmpty(PINPadName))
            {
                // Each device check fails when its Enabled flag is true and its name is null or
                // empty. A name made only of spaces passes, because only IsNullOrEmpty is tested.
                // The order is PIN pad, MSR, MICR, signature capture, drawer 1, drawer 2, scale,
                // scanner, then pole display. A disabled device may have any name.
                this.ValidationResult(new RREventArgs((int) DeviceType.PINPad, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (MSREnabled == true && string.IsNullOrEmpty(MSRName))
            {
                this.ValidationResult(new RREventArgs((int)DeviceType.MSR, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (MICREnabled == true && string.IsNullOrEmpty(MICRName))
            {
                this.ValidationResult(new RREventArgs((int)DeviceType.MICR, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (SignatureCaptureEnabled == true && string.IsNullOrEmpty(SignatureCaptureName))
            {
                this.ValidationResult(new RREventArgs((int)DeviceType.SigCap, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (CashDrawer1Enabled == true && string.IsNullOrEmpty(CashDrawer1Name))
            {
                this.ValidationResult(new RREventArgs((int)DeviceType.CashDrawer1, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (CashDrawer2Enabled == true && string.IsNullOrEmpty(CashDrawer2Name))
            {
                this.ValidationResult(new RREventArgs((int)DeviceType.CashDrawer2, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (ScaleEnabled == true && string.IsNullOrEmpty(ScaleName))
            {
                this.ValidationResult(new RREventArgs((int)DeviceType.Scale, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (ScannerEnabled == true && string.IsNullOrEmpty(ScannerName))
            {
                this.ValidationResult(new RREventArgs((int)DeviceType.Scanner, AppResource.VAL_DEVICENAME));
                return false;
            }
            else if (PoleDisplayEnabled == true && string.IsNullOrEmpty(PoleDisplayName))
            {
                this.ValidationResult(new RREventArgs((int) DeviceType.PoleDisplay, AppResource.VAL_DEVICENAME));
                return false;
            }

            else
            {
                // when weight scale is enabled the name is mandatory   
                if (ScaleEnabled)
                {
                    if (string.IsNullOrEmpty(ScaleName))
                        throw new ValidationException(AppResource.VAL_DEVICENAME);
                }

                // Reaching this return means every check above passed and ValidationResult was not
                // invoked.
                return true;
            }
        }

        #endregion

        #region ToBeDeletedLater...
        /// <summary>
        /// Plain auto-properties with no logic of their own. AssignRegisterGeneral fills both from
        /// the register row's ZZBatchNumber and CurrentBatchNumber columns, and a DBNull in either
        /// column throws during the load.
        /// </summary>
        public int ZZBatchNumber { get; set; }
        public int CurrentBatchNumber { get; set; }
        #endregion
    }
}
