/*
 * Returns the program's display texts by resource key. It does this through one ResourceManager,
 * created the first time it is needed, and looks the texts up in the culture set in Culture. Every
 * text property calls GetString with its own name as the key. A key missing from the embedded
 * resources, or resources that are missing altogether, give back the key itself instead of
 * throwing. The manager's base name is chosen at first use from the resource names actually
 * embedded in the assembly.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// The framework's texts, from AppResource.resx (embedded in the program). Written in the style
    /// of a generated resource class: one property per text. A name missing from the resources
    /// gives the name itself, so a missing text shows up rather than failing.
    /// </summary>
    public class AppResource
    {
        /// <summary>Only the program's name for this class (MELDADEX.RMSPOP.Forms.Resources.AppResource) derives from it.</summary>
        protected AppResource()
        {
        }

        // The embedded name depends on how the build names the .resx (by the class beside it, or
        // by the project's root namespace and the folder): the first that exists is used.
        private static readonly string[] BaseNames =
        {
            "MELDADEX.APP.Resources.AppResource",
            "MELDADEX.RMSPOP.Forms.MELDADEX.APP.Resources.AppResource"
        };

        /// <summary>
        /// Cached manager, created on the first read of ResourceManager and reused for every lookup
        /// after that.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// All text properties go through this manager via GetString.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                // The embedded resource names are searched only once, when the manager is first
                // built.
                if (_resourceManager == null)
                {
                    // Resources are looked for in the assembly that holds this class.
                    Assembly assembly = typeof(AppResource).Assembly;
                    // Embedded .resx files appear in the manifest under their base name plus
                    // ".resources", which is why the next line adds that suffix before comparing.
                    string[] embedded = assembly.GetManifestResourceNames();
                    // The first base name in BaseNames with an embedded match wins. If neither
                    // matches, the second is used anyway; lookups then throw
                    // MissingManifestResourceException, which GetString catches, so every property
                    // returns its key name.
                    string baseName = BaseNames.FirstOrDefault(n => embedded.Contains(n + ".resources")) ?? BaseNames[1];
                    // The ResourceManager is not checked for validity here. A wrong base name
                    // shows up only when GetString runs.
                    _resourceManager = new ResourceManager(baseName, assembly);
                }
                // The same manager is returned on every read after the first.
                return _resourceManager;
            }
        }

        /// <summary>Culture the texts are looked up for; null means the current UI culture.</summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>The text with the name, or the name when there is no such text.</summary>
        internal static string GetString(string name)
        {
            // Null until a text is found. It stays null when the key is missing or the resources
            // cannot be loaded.
            string text = null;
            try
            {
                // Keys are compared with case, because ResourceManager.IgnoreCase defaults to
                // false. A null Culture means the current UI culture; a missing text for that
                // culture falls back to the neutral resources.
                text = ResourceManager.GetString(name, Culture);
            }
            catch (MissingManifestResourceException)
            {
            }
            // Any lookup that finds nothing returns the key itself. For example, a missing
            // "BTN_COPY" entry shows "BTN_COPY" on the button.
            return text ?? name;
        }

        /// <summary>"Store Manager"</summary>
        public static string APP_PRODCT_NAME
        {
            // Like every getter below, this passes a literal equal to the property name. Renaming
            // the property does not rename the key, so the literal must keep matching the .resx
            // entry exactly, including case.
            get { return GetString("APP_PRODCT_NAME"); }
        }

        /// <summary>"Delete"</summary>
        public static string ATN_Delete
        {
            get { return GetString("ATN_Delete"); }
        }

        /// <summary>"Edit"</summary>
        public static string ATN_Edit
        {
            get { return GetString("ATN_Edit"); }
        }

        /// <summary>"Print"</summary>
        public static string ATN_Print
        {
            get { return GetString("ATN_Print"); }
        }

        /// <summary>"Batches"</summary>
        public static string BATCH_FORM_CAPTION
        {
            get { return GetString("BATCH_FORM_CAPTION"); }
        }

        /// <summary>"Close"</summary>
        public static string BTN_CLOSE
        {
            // Has the same text as CMD_CLOSE but is a separate resource entry; editing one text
            // leaves the other as it was.
            get { return GetString("BTN_CLOSE"); }
        }

        /// <summary>"Copy"</summary>
        public static string BTN_COPY
        {
            // The key literal must match the .resx entry exactly, case included, or the button
            // shows "BTN_COPY".
            get { return GetString("BTN_COPY"); }
        }

        /// <summary>"Finish"</summary>
        public static string BTN_FINISH
        {
            // A key spelling mismatch shows the literal "BTN_FINISH" as the text.
            get { return GetString("BTN_FINISH"); }
        }

        /// <summary>"First Mile Configuration"</summary>
        public static string BTN_FIRST_MILE_CONFIGURATION
        {
            // A missing entry shows the key "BTN_FIRST_MILE_CONFIGURATION" itself.
            get { return GetString("BTN_FIRST_MILE_CONFIGURATION"); }
        }

        /// <summary>"Password"</summary>
        public static string BTN_PASSWORD
        {
            // Same text as COL_PASSWORD, kept as its own resource entry.
            get { return GetString("BTN_PASSWORD"); }
        }

        /// <summary>"Printer"</summary>
        public static string BTN_PRINTER
        {
            // A missing entry shows the key "BTN_PRINTER" itself.
            get { return GetString("BTN_PRINTER"); }
        }

        /// <summary>"Register"</summary>
        public static string BTN_REGISTER
        {
            // Same text as FRM_CONF_TXT_REG, but a separate resource entry.
            get { return GetString("BTN_REGISTER"); }
        }

        /// <summary>"Inactive"</summary>
        public static string CARD_COLUMN_INACTIVE
        {
            // Same text as LBL_INACTIVE; each key is translated on its own.
            get { return GetString("CARD_COLUMN_INACTIVE"); }
        }

        /// <summary>"Card Types"</summary>
        public static string CARD_FORM_CAPTION
        {
            // A missing entry shows the key "CARD_FORM_CAPTION" itself.
            get { return GetString("CARD_FORM_CAPTION"); }
        }

        /// <summary>"The account number cannot be blank."</summary>
        public static string CHECK_ACCNUM_BLANK
        {
            // A missing entry shows the key "CHECK_ACCNUM_BLANK" itself.
            get { return GetString("CHECK_ACCNUM_BLANK"); }
        }

        /// <summary>"Active"</summary>
        public static string CHK_ACTIVE
        {
            // Same text as NETDISPLAYCHANNEL_CHK_CAPTION, kept as a separate entry.
            get { return GetString("CHK_ACTIVE"); }
        }

        /// <summary>"Generate serial numbers automatically"</summary>
        public static string CHK_AUTO_GEN_SN_NO
        {
            // A missing entry shows the key "CHK_AUTO_GEN_SN_NO" itself.
            get { return GetString("CHK_AUTO_GEN_SN_NO"); }
        }

        /// <summary>"Compute tax"</summary>
        public static string CHK_COMPUTE_TAX
        {
            // First of three tax check-box texts; CHK_COMPUTE_TAX_2 and CHK_COMPUTE_TAX_3 follow
            // the same pattern with their own keys.
            get { return GetString("CHK_COMPUTE_TAX"); }
        }

        /// <summary>"Compute tax 2"</summary>
        public static string CHK_COMPUTE_TAX_2
        {
            // Second tax check box; its key differs from the first only by the "_2" suffix.
            get { return GetString("CHK_COMPUTE_TAX_2"); }
        }

        /// <summary>"Compute tax 3"</summary>
        public static string CHK_COMPUTE_TAX_3
        {
            // Third tax check box; its key differs from the first only by the "_3" suffix.
            get { return GetString("CHK_COMPUTE_TAX_3"); }
        }

        /// <summary>"Create receivables account"</summary>
        public static string CHK_CREATE_AR_ACC
        {
            // A missing entry shows the key "CHK_CREATE_AR_ACC" itself.
            get { return GetString("CHK_CREATE_AR_ACC"); }
        }

        /// <summary>"Cash Drawer 1 enabled"</summary>
        public static string CHK_DRAWER1
        {
            // Text for the first cash drawer; CHK_DRAWER2 is the matching entry for the second.
            get { return GetString("CHK_DRAWER1"); }
        }

        /// <summary>"Wait for the drawer to close"</summary>
        public static string CHK_DRAWER1_CLOSE
        {
            // A missing entry shows the key "CHK_DRAWER1_CLOSE" itself.
            get { return GetString("CHK_DRAWER1_CLOSE"); }
        }

        /// <summary>"Cash Drawer 2 enabled"</summary>
        public static string CHK_DRAWER2
        {
            // Text for the second cash drawer, matching CHK_DRAWER1.
            get { return GetString("CHK_DRAWER2"); }
        }

        /// <summary>"Journal Receipts"</summary>
        public static string CHK_JOURNAL_RECEIPTS
        {
            // A missing entry shows the key "CHK_JOURNAL_RECEIPTS" itself.
            get { return GetString("CHK_JOURNAL_RECEIPTS"); }
        }

        /// <summary>"MSR enabled"</summary>
        public static string CHK_MAG_ENABLE
        {
            // A missing entry shows the key "CHK_MAG_ENABLE" itself.
            get { return GetString("CHK_MAG_ENABLE"); }
        }

        /// <summary>"Mark as Sold"</summary>
        public static string CHK_MARK_AS_SOLD
        {
            // A missing entry shows the key "CHK_MARK_AS_SOLD" itself.
            get { return GetString("CHK_MARK_AS_SOLD"); }
        }

        /// <summary>"MICR enabled"</summary>
        public static string CHK_MICR_ENABLE
        {
            // A missing entry shows the key "CHK_MICR_ENABLE" itself.
            get { return GetString("CHK_MICR_ENABLE"); }
        }

        /// <summary>"Minimum amount"</summary>
        public static string CHK_MIN_AMOUNT
        {
            // A missing entry shows the key "CHK_MIN_AMOUNT" itself.
            get { return GetString("CHK_MIN_AMOUNT"); }
        }

        /// <summary>"Negate"</summary>
        public static string CHK_NEGATE
        {
            // A missing entry shows the key "CHK_NEGATE" itself.
            get { return GetString("CHK_NEGATE"); }
        }

        /// <summary>"Net display enabled"</summary>
        public static string CHK_NET_ENABLE
        {
            // A missing entry shows the key "CHK_NET_ENABLE" itself.
            get { return GetString("CHK_NET_ENABLE"); }
        }

        /// <summary>"Partial dollar"</summary>
        public static string CHK_PARTIAL_DOLLER
        {
            // The key literal keeps the property's spelling exactly; correcting only one of the
            // two would break the lookup.
            get { return GetString("CHK_PARTIAL_DOLLER"); }
        }

        /// <summary>"PIN pad enabled"</summary>
        public static string CHK_PINPAD_ENABLE1
        {
            // The trailing "1" is part of the key and must match the .resx entry.
            get { return GetString("CHK_PINPAD_ENABLE1"); }
        }

        /// <summary>"Pole Display"</summary>
        public static string CHK_POLE_DISPLAY
        {
            // One of three entries with this text, alongside LBL_POLE_DISPLAY and
            // TAB_POLE_DISPLAY; each is translated on its own.
            get { return GetString("CHK_POLE_DISPLAY"); }
        }

        /// <summary>"Previous"</summary>
        public static string CHK_PREVIOUS
        {
            // A missing entry shows the key "CHK_PREVIOUS" itself.
            get { return GetString("CHK_PREVIOUS"); }
        }

        /// <summary>"Primary Shipping Address"</summary>
        public static string CHK_PRIMARY_SHIPPING_ADDRESS
        {
            // A missing entry shows the key "CHK_PRIMARY_SHIPPING_ADDRESS" itself.
            get { return GetString("CHK_PRIMARY_SHIPPING_ADDRESS"); }
        }

        /// <summary>"Scanner enabled"</summary>
        public static string CHK_SCANNER_ENABLE
        {
            // A missing entry shows the key "CHK_SCANNER_ENABLE" itself.
            get { return GetString("CHK_SCANNER_ENABLE"); }
        }

        /// <summary>"Signature Capture"</summary>
        public static string CHK_SIGN_CAPTURE
        {
            // A missing entry shows the key "CHK_SIGN_CAPTURE" itself.
            get { return GetString("CHK_SIGN_CAPTURE"); }
        }

        /// <summary>"Signature capture enabled"</summary>
        public static string CHK_SIGN_ENABLE
        {
            // A missing entry shows the key "CHK_SIGN_ENABLE" itself.
            get { return GetString("CHK_SIGN_ENABLE"); }
        }

        /// <summary>"Start serial number 1"</summary>
        public static string CHK_START_SN_1
        {
            // First of three serial-number start texts; the _2 and _3 keys that follow differ only
            // by their suffix.
            get { return GetString("CHK_START_SN_1"); }
        }

        /// <summary>"Start serial number 2"</summary>
        public static string CHK_START_SN_2
        {
            // Second serial-number start text.
            get { return GetString("CHK_START_SN_2"); }
        }

        /// <summary>"Start serial number 3"</summary>
        public static string CHK_START_SN_3
        {
            // Third serial-number start text.
            get { return GetString("CHK_START_SN_3"); }
        }

        /// <summary>"Touch screen enabled"</summary>
        public static string CHK_TOUCHSCR_ENABLE
        {
            // A missing entry shows the key "CHK_TOUCHSCR_ENABLE" itself.
            get { return GetString("CHK_TOUCHSCR_ENABLE"); }
        }

        /// <summary>"Add"</summary>
        public static string CMD_ADD
        {
            // Same text as MNU_REC_ADD but a separate entry.
            get { return GetString("CMD_ADD"); }
        }

        /// <summary>"All"</summary>
        public static string CMD_ALL
        {
            // A missing entry shows the key "CMD_ALL" itself.
            get { return GetString("CMD_ALL"); }
        }

        /// <summary>"Cancel"</summary>
        public static string CMD_CANCEL
        {
            // A missing entry shows the key "CMD_CANCEL" itself.
            get { return GetString("CMD_CANCEL"); }
        }

        /// <summary>"Change"</summary>
        public static string CMD_CHANGE
        {
            // A missing entry shows the key "CMD_CHANGE" itself.
            get { return GetString("CMD_CHANGE"); }
        }

        /// <summary>"Close"</summary>
        public static string CMD_CLOSE
        {
            // Duplicates BTN_CLOSE's text under another key; the two can be translated
            // differently.
            get { return GetString("CMD_CLOSE"); }
        }

        /// <summary>"Find First"</summary>
        public static string CMD_FIND_FIRST
        {
            // First of three search commands, with CMD_FIND_NEXT and CMD_FIND_PREV.
            get { return GetString("CMD_FIND_FIRST"); }
        }

        /// <summary>"Find Next"</summary>
        public static string CMD_FIND_NEXT
        {
            // Second search command.
            get { return GetString("CMD_FIND_NEXT"); }
        }

        /// <summary>"Find Previous"</summary>
        public static string CMD_FIND_PREV
        {
            // Third search command.
            get { return GetString("CMD_FIND_PREV"); }
        }

        /// <summary>"Match"</summary>
        public static string CMD_MATCH
        {
            // A missing entry shows the key "CMD_MATCH" itself.
            get { return GetString("CMD_MATCH"); }
        }

        /// <summary>"OK"</summary>
        public static string CMD_OK
        {
            // A missing entry shows the key "CMD_OK" itself.
            get { return GetString("CMD_OK"); }
        }

        /// <summary>"Print Receipt"</summary>
        public static string CMD_PRINT_RECEIPT
        {
            // A missing entry shows the key "CMD_PRINT_RECEIPT" itself.
            get { return GetString("CMD_PRINT_RECEIPT"); }
        }

        /// <summary>"Properties"</summary>
        public static string CMD_PROPERTY
        {
            // Same text as LBL_PROP, under a separate key.
            get { return GetString("CMD_PROPERTY"); }
        }

        /// <summary>"Remove All"</summary>
        public static string CMD_REMOVE_ALL
        {
            // A missing entry shows the key "CMD_REMOVE_ALL" itself.
            get { return GetString("CMD_REMOVE_ALL"); }
        }

        /// <summary>"Account Number"</summary>
        public static string COL_ACC_NUM
        {
            // Its summary text differs from COL_CAP_ACC_NO ("Account No."), so the two
            // account-number column captions are not interchangeable.
            get { return GetString("COL_ACC_NUM"); }
        }

        /// <summary>"Address"</summary>
        public static string COL_ADDR
        {
            // A missing entry shows the key "COL_ADDR" itself.
            get { return GetString("COL_ADDR"); }
        }

        /// <summary>"Amount"</summary>
        public static string COL_AMOUNT
        {
            // A missing entry shows the key "COL_AMOUNT" itself.
            get { return GetString("COL_AMOUNT"); }
        }

        /// <summary>"Apply over Minimum"</summary>
        public static string COL_APPLY_OVER_MIN
        {
            // A missing entry shows the key "COL_APPLY_OVER_MIN" itself.
            get { return GetString("COL_APPLY_OVER_MIN"); }
        }

        /// <summary>"Bin Location"</summary>
        public static string COL_CAPTION_BINLOCATION
        {
            // Same text as ITEMCARD_LBL_BINLOC, separate entry.
            get { return GetString("COL_CAPTION_BINLOCATION"); }
        }

        /// <summary>"Cost"</summary>
        public static string COL_CAPTION_COST
        {
            // A missing entry shows the key "COL_CAPTION_COST" itself.
            get { return GetString("COL_CAPTION_COST"); }
        }

        /// <summary>"Type"</summary>
        public static string COL_CAPTION_TYPE
        {
            // A missing entry shows the key "COL_CAPTION_TYPE" itself.
            get { return GetString("COL_CAPTION_TYPE"); }
        }

        /// <summary>"Account No."</summary>
        public static string COL_CAP_ACC_NO
        {
            // The short form of the account-number caption; COL_ACC_NUM carries the long form.
            get { return GetString("COL_CAP_ACC_NO"); }
        }

        /// <summary>"Code"</summary>
        public static string COL_CAP_CODE
        {
            // One of several keys with the text "Code", alongside FRM_SELECT_CODE,
            // GRID_TENDER_CODE, LBL_CODE and REC_USER_CODE.
            get { return GetString("COL_CAP_CODE"); }
        }

        /// <summary>"Department"</summary>
        public static string COL_CAP_DEPT
        {
            // Column caption; COL_CAP_DEPT_ID is the matching caption for the ID column.
            get { return GetString("COL_CAP_DEPT"); }
        }

        /// <summary>"Department ID"</summary>
        public static string COL_CAP_DEPT_ID
        {
            // A missing entry shows the key "COL_CAP_DEPT_ID" itself.
            get { return GetString("COL_CAP_DEPT_ID"); }
        }

        /// <summary>"Price"</summary>
        public static string COL_CAP_PRICE
        {
            // Same text as LBL_PRICE and LBL_ITEMCUSTPROPERTY_PRICE_TYPE, each under its own key.
            get { return GetString("COL_CAP_PRICE"); }
        }

        /// <summary>"Price A"</summary>
        public static string COL_CAP_PRICEA
        {
            // First of three price-level captions; ITEM_COLCAP_PRICEA, B and C carry the same
            // texts under separate keys.
            get { return GetString("COL_CAP_PRICEA"); }
        }

        /// <summary>"Price B"</summary>
        public static string COL_CAP_PRICEB
        {
            // Second price-level caption.
            get { return GetString("COL_CAP_PRICEB"); }
        }

        /// <summary>"Price C"</summary>
        public static string COL_CAP_PRICEC
        {
            // Third price-level caption.
            get { return GetString("COL_CAP_PRICEC"); }
        }

        /// <summary>"City"</summary>
        public static string COL_CITY
        {
            // A missing entry shows the key "COL_CITY" itself.
            get { return GetString("COL_CITY"); }
        }

        /// <summary>"Company"</summary>
        public static string COL_COMPANY
        {
            // A missing entry shows the key "COL_COMPANY" itself.
            get { return GetString("COL_COMPANY"); }
        }

        /// <summary>"Country"</summary>
        public static string COL_COUNTRY
        {
            // A missing entry shows the key "COL_COUNTRY" itself.
            get { return GetString("COL_COUNTRY"); }
        }

        /// <summary>"Currency ID"</summary>
        public static string COL_CURR_ID
        {
            // A missing entry shows the key "COL_CURR_ID" itself.
            get { return GetString("COL_CURR_ID"); }
        }

        /// <summary>"Customer ID"</summary>
        public static string COL_CUSTOMERID
        {
            // A missing entry shows the key "COL_CUSTOMERID" itself.
            get { return GetString("COL_CUSTOMERID"); }
        }

        /// <summary>"E-mail Address"</summary>
        public static string COL_EMAIL_ADDRESS
        {
            // A missing entry shows the key "COL_EMAIL_ADDRESS" itself.
            get { return GetString("COL_EMAIL_ADDRESS"); }
        }

        /// <summary>"First Name"</summary>
        public static string COL_FIRST_NAME
        {
            // Same text as CUST_LBL_FNAME, separate entry.
            get { return GetString("COL_FIRST_NAME"); }
        }

        /// <summary>"Fixed Amount"</summary>
        public static string COL_FIXEDAMOUNT
        {
            // Same text as LBL_SALESREPR_FIXAMT, separate entry.
            get { return GetString("COL_FIXEDAMOUNT"); }
        }

        /// <summary>"Include Previous Tax"</summary>
        public static string COL_INCLUDE_PREVIOUS_TAX
        {
            // A missing entry shows the key "COL_INCLUDE_PREVIOUS_TAX" itself.
            get { return GetString("COL_INCLUDE_PREVIOUS_TAX"); }
        }

        /// <summary>"Item Maximum"</summary>
        public static string COL_ITEM_MAX
        {
            // Paired with COL_ITEM_MIN.
            get { return GetString("COL_ITEM_MAX"); }
        }

        /// <summary>"Item Minimum"</summary>
        public static string COL_ITEM_MIN
        {
            // Paired with COL_ITEM_MAX.
            get { return GetString("COL_ITEM_MIN"); }
        }

        /// <summary>"License"</summary>
        public static string COL_LICENSE
        {
            // A missing entry shows the key "COL_LICENSE" itself.
            get { return GetString("COL_LICENSE"); }
        }

        /// <summary>"Message"</summary>
        public static string COL_MESSAGE
        {
            // Same text as POLE_DESC_MESSAGE, separate entry.
            get { return GetString("COL_MESSAGE"); }
        }

        /// <summary>"Open"</summary>
        public static string COL_OPEN
        {
            // A missing entry shows the key "COL_OPEN" itself.
            get { return GetString("COL_OPEN"); }
        }

        /// <summary>"Password"</summary>
        public static string COL_PASSWORD
        {
            // Same text as BTN_PASSWORD, separate entry.
            get { return GetString("COL_PASSWORD"); }
        }

        /// <summary>"Reference"</summary>
        public static string COL_REF
        {
            // A missing entry shows the key "COL_REF" itself.
            get { return GetString("COL_REF"); }
        }

        /// <summary>"Seconds"</summary>
        public static string COL_SECONDS
        {
            // A unit caption; LBL_MILISECOND is the finer unit.
            get { return GetString("COL_SECONDS"); }
        }

        /// <summary>"State"</summary>
        public static string COL_STATE
        {
            // A missing entry shows the key "COL_STATE" itself.
            get { return GetString("COL_STATE"); }
        }

        /// <summary>"Upper Bracket"</summary>
        public static string COL_UPPER_BRACKET
        {
            // A missing entry shows the key "COL_UPPER_BRACKET" itself.
            get { return GetString("COL_UPPER_BRACKET"); }
        }

        /// <summary>"URL"</summary>
        public static string COL_URL
        {
            // A missing entry shows the key "COL_URL" itself.
            get { return GetString("COL_URL"); }
        }

        /// <summary>"Use Partial"</summary>
        public static string COL_USE_PARTIAL
        {
            // A missing entry shows the key "COL_USE_PARTIAL" itself.
            get { return GetString("COL_USE_PARTIAL"); }
        }

        /// <summary>"Zip Code"</summary>
        public static string COL_ZIP
        {
            // Same text as CUST_LBL_ZIPCODE, separate entry.
            get { return GetString("COL_ZIP"); }
        }

        /// <summary>"Attributes"</summary>
        public static string CONCAT_COL_ATTR
        {
            get { return GetString("CONCAT_COL_ATTR"); }
        }

        /// <summary>"Codes"</summary>
        public static string CONCAT_COL_CODES
        {
            get { return GetString("CONCAT_COL_CODES"); }
        }

        /// <summary>"Do you want to save the changes to this item property?"</summary>
        public static string CONFIRM_ITEMCUSTOMPROPERTY_SAVE
        {
            // A question text; a missing entry shows the key itself in the prompt.
            get { return GetString("CONFIRM_ITEMCUSTOMPROPERTY_SAVE"); }
        }

        /// <summary>"Advanced Filter"</summary>
        public static string CTL_STD_FLT_AF
        {
            get { return GetString("CTL_STD_FLT_AF"); }
        }

        /// <summary>"The account number is blank. Do you want an account number to be created?"</summary>
        public static string CUSTOMER_CREATE_ACC_NUM_MSG
        {
            // A missing entry shows the key "CUSTOMER_CREATE_ACC_NUM_MSG" itself in the question.
            get { return GetString("CUSTOMER_CREATE_ACC_NUM_MSG"); }
        }

        /// <summary>"Date"</summary>
        public static string CUST_CAPTION_DATE
        {
            // One of three "Date" entries, with LBL_ITEMCUSTPROPERTY_DATE_TYPE and
            // TIMECLOCK_LBL_DATE.
            get { return GetString("CUST_CAPTION_DATE"); }
        }

        /// <summary>"Employee"</summary>
        public static string CUST_CHK_EMPLOYEE
        {
            get { return GetString("CUST_CHK_EMPLOYEE"); }
        }

        /// <summary>"Enforce purchase limit"</summary>
        public static string CUST_CHK_ENFORCEPURLIMIT
        {
            get { return GetString("CUST_CHK_ENFORCEPURLIMIT"); }
        }

        /// <summary>"Tax exempt"</summary>
        public static string CUST_CHK_EXEMPT
        {
            get { return GetString("CUST_CHK_EXEMPT"); }
        }

        /// <summary>"Global customer"</summary>
        public static string CUST_CHK_GLOBALCUST
        {
            get { return GetString("CUST_CHK_GLOBALCUST"); }
        }

        /// <summary>"New Customer"</summary>
        public static string CUST_DEFAULT_LASTNAME
        {
            // Default last-name text for a new customer; a missing entry would put the key into
            // that field.
            get { return GetString("CUST_DEFAULT_LASTNAME"); }
        }

        /// <summary>"Fax Number"</summary>
        public static string CUST_FAXNUMBER
        {
            get { return GetString("CUST_FAXNUMBER"); }
        }

        /// <summary>"Information"</summary>
        public static string CUST_GRB_INF
        {
            get { return GetString("CUST_GRB_INF"); }
        }

        /// <summary>"Additional Information"</summary>
        public static string CUST_LBL_ADDINF
        {
            // Same text as GRP_ADDITIONAL_INFOR, separate entry.
            get { return GetString("CUST_LBL_ADDINF"); }
        }

        /// <summary>"First Name"</summary>
        public static string CUST_LBL_FNAME
        {
            // Same text as COL_FIRST_NAME, separate entry.
            get { return GetString("CUST_LBL_FNAME"); }
        }

        /// <summary>"Last Visit"</summary>
        public static string CUST_LBL_LASTVISIT
        {
            get { return GetString("CUST_LBL_LASTVISIT"); }
        }

        /// <summary>"Last Name"</summary>
        public static string CUST_LBL_LNAME
        {
            get { return GetString("CUST_LBL_LNAME"); }
        }

        /// <summary>"Notes"</summary>
        public static string CUST_LBL_NOTES
        {
            get { return GetString("CUST_LBL_NOTES"); }
        }

        /// <summary>"Picture"</summary>
        public static string CUST_LBL_PICTURE
        {
            get { return GetString("CUST_LBL_PICTURE"); }
        }

        /// <summary>"Price Level"</summary>
        public static string CUST_LBL_PRICELEVEL
        {
            // Same text as LBL_GENERAL_PRLEVEL, separate entry.
            get { return GetString("CUST_LBL_PRICELEVEL"); }
        }

        /// <summary>"Primary Cashier"</summary>
        public static string CUST_LBL_PRI_CASHIER
        {
            get { return GetString("CUST_LBL_PRI_CASHIER"); }
        }

        /// <summary>"Primary Sales Rep"</summary>
        public static string CUST_LBL_PRI_SALEREP
        {
            get { return GetString("CUST_LBL_PRI_SALEREP"); }
        }

        /// <summary>"Purchase Information"</summary>
        public static string CUST_LBL_PURCINF
        {
            get { return GetString("CUST_LBL_PURCINF"); }
        }

        /// <summary>"Total Savings"</summary>
        public static string CUST_LBL_SAVING
        {
            get { return GetString("CUST_LBL_SAVING"); }
        }

        /// <summary>"Tax ID Number"</summary>
        public static string CUST_LBL_TAXIDNUM
        {
            get { return GetString("CUST_LBL_TAXIDNUM"); }
        }

        /// <summary>"Total Sales"</summary>
        public static string CUST_LBL_TOTALSALE
        {
            get { return GetString("CUST_LBL_TOTALSALE"); }
        }

        /// <summary>"Total Visits"</summary>
        public static string CUST_LBL_TOTALVISIT
        {
            get { return GetString("CUST_LBL_TOTALVISIT"); }
        }

        /// <summary>"Vouchers"</summary>
        public static string CUST_LBL_VOUCHER
        {
            get { return GetString("CUST_LBL_VOUCHER"); }
        }

        /// <summary>"Zip Code"</summary>
        public static string CUST_LBL_ZIPCODE
        {
            // Same text as COL_ZIP, separate entry.
            get { return GetString("CUST_LBL_ZIPCODE"); }
        }

        /// <summary>"Use the existing billing address as the shipping address?"</summary>
        public static string CUST_SHIPPING_EXISTINGBILL_MSG
        {
            // A missing entry shows the key "CUST_SHIPPING_EXISTINGBILL_MSG" itself in the
            // question.
            get { return GetString("CUST_SHIPPING_EXISTINGBILL_MSG"); }
        }

        /// <summary>"Additional"</summary>
        public static string CUST_TAB_ADDITIONAL
        {
            get { return GetString("CUST_TAB_ADDITIONAL"); }
        }

        /// <summary>"Billing Information"</summary>
        public static string CUST_TAB_BILLINF
        {
            get { return GetString("CUST_TAB_BILLINF"); }
        }

        /// <summary>"Optional"</summary>
        public static string CUST_TAB_CUSTOPTIONAL
        {
            get { return GetString("CUST_TAB_CUSTOPTIONAL"); }
        }

        /// <summary>"Purchase History"</summary>
        public static string CUST_TAB_PURCHIS
        {
            get { return GetString("CUST_TAB_PURCHIS"); }
        }

        /// <summary>"Shipping Addresses"</summary>
        public static string CUST_TAB_SHIPPINGADD
        {
            get { return GetString("CUST_TAB_SHIPPINGADD"); }
        }

        /// <summary>"Description"</summary>
        public static string DESCRIPTION_CAPTION
        {
            // One of several "Description" entries, alongside LBL_DESCRIPTION,
            // LBL_GENERAL_DESCRIPTION, NEWMATRIX_LBL_DESC, POLE_COLUMN_DESCRIPTION and
            // TENDER_COLUMN_DESC.
            get { return GetString("DESCRIPTION_CAPTION"); }
        }

        /// <summary>"Error"</summary>
        public static string DLG_ERROR
        {
            // Dialog captions its error boxes with STORE_OPR_MANAGER, not with this text.
            get { return GetString("DLG_ERROR"); }
        }

        /// <summary>"Validation"</summary>
        public static string DLG_VALIDATION
        {
            // Dialog captions its validation boxes with STORE_OPR_MANAGER, not with this text.
            get { return GetString("DLG_VALIDATION"); }
        }

        /// <summary>"Cashiers"</summary>
        public static string EMP_CASHIERS
        {
            get { return GetString("EMP_CASHIERS"); }
        }

        /// <summary>"Time Clock"</summary>
        public static string EMP_TIMECLOCK
        {
            get { return GetString("EMP_TIMECLOCK"); }
        }

        /// <summary>"The sales representative name cannot be blank."</summary>
        public static string ERRMSG_SALESREP_BLNAKNAME
        {
            // Same lookup as every getter: a missing entry shows the key, with its own spelling,
            // in the message.
            get { return GetString("ERRMSG_SALESREP_BLNAKNAME"); }
        }

        /// <summary>"The sales representative number cannot be blank."</summary>
        public static string ERRMSG_SALESREP_BLNAKNUM
        {
            // Like ERRMSG_SALESREP_BLNAKNAME, the key must keep this exact spelling to be found.
            get { return GetString("ERRMSG_SALESREP_BLNAKNUM"); }
        }

        /// <summary>"The phone number does not match the phone mask."</summary>
        public static string ERR_INVALID_PHONEMASK
        {
            get { return GetString("ERR_INVALID_PHONEMASK"); }
        }

        /// <summary>"Format"</summary>
        public static string FORMAT_COL_CAPTION
        {
            get { return GetString("FORMAT_COL_CAPTION"); }
        }

        /// <summary>"Receipt Formats"</summary>
        public static string FORM_CAPTION_RECEIPT_FORMAT
        {
            get { return GetString("FORM_CAPTION_RECEIPT_FORMAT"); }
        }

        /// <summary>"Registers"</summary>
        public static string FORM_CAPTION_REIGISTER
        {
            // The key literal keeps the property's spelling exactly.
            get { return GetString("FORM_CAPTION_REIGISTER"); }
        }

        /// <summary>"Shipping Address"</summary>
        public static string FORM_SHIPPING_ADDRESS
        {
            get { return GetString("FORM_SHIPPING_ADDRESS"); }
        }

        /// <summary>"Account Types"</summary>
        public static string FRM_ACC_TYPES
        {
            get { return GetString("FRM_ACC_TYPES"); }
        }

        /// <summary>"Clear All"</summary>
        public static string FRM_ALL_CMD_CLEAR
        {
            get { return GetString("FRM_ALL_CMD_CLEAR"); }
        }

        /// <summary>"Barcode"</summary>
        public static string FRM_CONF_OPT_BARC_1
        {
            get { return GetString("FRM_CONF_OPT_BARC_1"); }
        }

        /// <summary>"General"</summary>
        public static string FRM_CONF_TAB_GN
        {
            get { return GetString("FRM_CONF_TAB_GN"); }
        }

        /// <summary>"Register"</summary>
        public static string FRM_CONF_TXT_REG
        {
            // Same text as BTN_REGISTER, separate entry.
            get { return GetString("FRM_CONF_TXT_REG"); }
        }

        /// <summary>"Tender"</summary>
        public static string FRM_CONF_TXT_TEND
        {
            get { return GetString("FRM_CONF_TXT_TEND"); }
        }

        /// <summary>"Dimension Set"</summary>
        public static string FRM_DIMENTION_SET
        {
            // The key literal keeps the property's spelling exactly.
            get { return GetString("FRM_DIMENTION_SET"); }
        }

        /// <summary>"Grid Display"</summary>
        public static string FRM_GRID_DISPLAY
        {
            get { return GetString("FRM_GRID_DISPLAY"); }
        }

        /// <summary>"Item Properties"</summary>
        public static string FRM_ITEMPROPERTIES
        {
            get { return GetString("FRM_ITEMPROPERTIES"); }
        }

        /// <summary>"Item Property"</summary>
        public static string FRM_ITEM_PROPERTY
        {
            get { return GetString("FRM_ITEM_PROPERTY"); }
        }

        /// <summary>"Item Type"</summary>
        public static string FRM_ITEM_TYPE
        {
            get { return GetString("FRM_ITEM_TYPE"); }
        }

        /// <summary>"List Settings"</summary>
        public static string FRM_LISTSET
        {
            get { return GetString("FRM_LISTSET"); }
        }

        /// <summary>"List View"</summary>
        public static string FRM_LISTVIEW
        {
            get { return GetString("FRM_LISTVIEW"); }
        }

        /// <summary>"Search"</summary>
        public static string FRM_LIST_SEARCH2
        {
            get { return GetString("FRM_LIST_SEARCH2"); }
        }

        /// <summary>"Accounts"</summary>
        public static string FRM_NAME_ACCOUNT
        {
            get { return GetString("FRM_NAME_ACCOUNT"); }
        }

        /// <summary>"Discounts"</summary>
        public static string FRM_NAME_DISCOUNT
        {
            get { return GetString("FRM_NAME_DISCOUNT"); }
        }

        /// <summary>"New Register"</summary>
        public static string FRM_NEW_REGISTER
        {
            get { return GetString("FRM_NEW_REGISTER"); }
        }

        /// <summary>"Payment Profiles"</summary>
        public static string FRM_PAYMENT_PROFILE_LIST
        {
            get { return GetString("FRM_PAYMENT_PROFILE_LIST"); }
        }

        /// <summary>"Post Closed Batches"</summary>
        public static string FRM_POST_CLOSED_BATCHES
        {
            get { return GetString("FRM_POST_CLOSED_BATCHES"); }
        }

        /// <summary>"Name"</summary>
        public static string FRM_PSW_TXT_NAME
        {
            // One of several "Name" entries, alongside FRM_SELECT_NAME, LBL_NAME,
            // NETDISPLAYCHANNEL_LBL_NAME and REC_USER_NAME.
            get { return GetString("FRM_PSW_TXT_NAME"); }
        }

        /// <summary>"Sales Taxes"</summary>
        public static string FRM_SALES_TAX_LIST
        {
            // Same text as MERCH_SALES_TAXES, separate entry.
            get { return GetString("FRM_SALES_TAX_LIST"); }
        }

        /// <summary>"Code"</summary>
        public static string FRM_SELECT_CODE
        {
            get { return GetString("FRM_SELECT_CODE"); }
        }

        /// <summary>"Name"</summary>
        public static string FRM_SELECT_NAME
        {
            get { return GetString("FRM_SELECT_NAME"); }
        }

        /// <summary>"Serial Number Selection"</summary>
        public static string FRM_SERIAL_NUMBER_SELECTION
        {
            get { return GetString("FRM_SERIAL_NUMBER_SELECTION"); }
        }

        /// <summary>"Snap to Grid"</summary>
        public static string FRM_SNAP_GRID5
        {
            get { return GetString("FRM_SNAP_GRID5"); }
        }

        /// <summary>"A global customer cannot be deleted."</summary>
        public static string GLOBALCUST_DELETE_MSG
        {
            get { return GetString("GLOBALCUST_DELETE_MSG"); }
        }

        /// <summary>"Register Properties"</summary>
        public static string GRB_GENERAL_REG_PROP
        {
            get { return GetString("GRB_GENERAL_REG_PROP"); }
        }

        /// <summary>"Shipping Information"</summary>
        public static string GRB_GENERAL_SHIPP_INFO
        {
            get { return GetString("GRB_GENERAL_SHIPP_INFO"); }
        }

        /// <summary>"PIN Pad"</summary>
        public static string GRB_PIN_PAD
        {
            get { return GetString("GRB_PIN_PAD"); }
        }

        /// <summary>"Allow Multiple Entries"</summary>
        public static string GRID_COLUMN_ALLOW_MULTIPLE_ENTRIES
        {
            get { return GetString("GRID_COLUMN_ALLOW_MULTIPLE_ENTRIES"); }
        }

        /// <summary>"Pop Cash Drawer"</summary>
        public static string GRID_COLUMN_POP_CASH_DRAWER
        {
            get { return GetString("GRID_COLUMN_POP_CASH_DRAWER"); }
        }

        /// <summary>"Prevent Cashier Over-Tendering"</summary>
        public static string GRID_COLUMN_PREVENT_CASHIER_OVER_TENDERING
        {
            get { return GetString("GRID_COLUMN_PREVENT_CASHIER_OVER_TENDERING"); }
        }

        /// <summary>"Requires Signature"</summary>
        public static string GRID_COLUMN_REQUIRED_SIGNATURE
        {
            get { return GetString("GRID_COLUMN_REQUIRED_SIGNATURE"); }
        }

        /// <summary>"Code"</summary>
        public static string GRID_TENDER_CODE
        {
            get { return GetString("GRID_TENDER_CODE"); }
        }

        /// <summary>"Header"</summary>
        public static string GRPBOX_HEADER
        {
            get { return GetString("GRPBOX_HEADER"); }
        }

        /// <summary>"Options"</summary>
        public static string GRPBOX_OPTIONS
        {
            get { return GetString("GRPBOX_OPTIONS"); }
        }

        /// <summary>"Printer Type"</summary>
        public static string GRPBOX_PRINTER_TYPE
        {
            get { return GetString("GRPBOX_PRINTER_TYPE"); }
        }

        /// <summary>"Receipt Printing"</summary>
        public static string GRPBOX_RECEIPT_PRINTING
        {
            get { return GetString("GRPBOX_RECEIPT_PRINTING"); }
        }

        /// <summary>"Account Information"</summary>
        public static string GRP_ACC_INFO
        {
            get { return GetString("GRP_ACC_INFO"); }
        }

        /// <summary>"Additional Information"</summary>
        public static string GRP_ADDITIONAL_INFOR
        {
            get { return GetString("GRP_ADDITIONAL_INFOR"); }
        }

        /// <summary>"Apply Taxes"</summary>
        public static string GRP_APPLY_TAXES
        {
            get { return GetString("GRP_APPLY_TAXES"); }
        }

        /// <summary>"Customer Options"</summary>
        public static string GRP_CUSTOMER_OPTION
        {
            get { return GetString("GRP_CUSTOMER_OPTION"); }
        }

        /// <summary>"Device Mode"</summary>
        public static string GRP_DEVICE_MODE
        {
            get { return GetString("GRP_DEVICE_MODE"); }
        }

        /// <summary>"In"</summary>
        public static string GRP_IN
        {
            get { return GetString("GRP_IN"); }
        }

        /// <summary>"Item Descriptions"</summary>
        public static string GRP_ITEM_DESCS
        {
            get { return GetString("GRP_ITEM_DESCS"); }
        }

        /// <summary>"Item Lookup Codes"</summary>
        public static string GRP_ITEM_LOOKUP_CODES
        {
            get { return GetString("GRP_ITEM_LOOKUP_CODES"); }
        }

        /// <summary>"Linked Voucher Items"</summary>
        public static string GRP_LINKED_VOUCHER_ITEMS
        {
            get { return GetString("GRP_LINKED_VOUCHER_ITEMS"); }
        }

        /// <summary>"Out"</summary>
        public static string GRP_OUT
        {
            get { return GetString("GRP_OUT"); }
        }

        /// <summary>"Currency Code"</summary>
        public static string ITEMADDPRICE_LBL_CURRENCYCODE
        {
            get { return GetString("ITEMADDPRICE_LBL_CURRENCYCODE"); }
        }

        /// <summary>"Bin Location"</summary>
        public static string ITEMCARD_LBL_BINLOC
        {
            get { return GetString("ITEMCARD_LBL_BINLOC"); }
        }

        /// <summary>"Item Lookup Code"</summary>
        public static string ITEMLOOKUPCODE
        {
            // One of five "Item Lookup Code" entries, alongside ITEM_COLCAP_ITEMLC, LBL_ILC,
            // LOTMATRIX_ITEMLC and TENDER_COLUMN_ITEMLOOKUP.
            get { return GetString("ITEMLOOKUPCODE"); }
        }

        /// <summary>"Transaction"</summary>
        public static string ITEMMOVE_LBL_TRANS
        {
            get { return GetString("ITEMMOVE_LBL_TRANS"); }
        }

        /// <summary>"Primary"</summary>
        public static string ITEMPRICE_LBL_PRIMARY
        {
            get { return GetString("ITEMPRICE_LBL_PRIMARY"); }
        }

        /// <summary>"An item profile with the title &quot;{0}&quot; already exists."</summary>
        public static string ITEMPROFILE_CHECKTITLE
        {
            // The text holds a {0} placeholder for the title, filled in with string.Format. A
            // missing entry returns the bare key, which has no placeholder, so formatting it
            // leaves the key unchanged.
            get { return GetString("ITEMPROFILE_CHECKTITLE"); }
        }

        /// <summary>"The code &quot;{0}&quot; is already used by another item profile."</summary>
        public static string ITEMPROFILE_CODE_DUPLICATE
        {
            // Holds a {0} placeholder for the code. Formatting the bare-key fallback yields just
            // the key.
            get { return GetString("ITEMPROFILE_CODE_DUPLICATE"); }
        }

        /// <summary>"Extended Description"</summary>
        public static string ITEM_COLCAP_EXTDESC
        {
            get { return GetString("ITEM_COLCAP_EXTDESC"); }
        }

        /// <summary>"Item Lookup Code"</summary>
        public static string ITEM_COLCAP_ITEMLC
        {
            get { return GetString("ITEM_COLCAP_ITEMLC"); }
        }

        /// <summary>"Last Cost"</summary>
        public static string ITEM_COLCAP_LASTCOST
        {
            get { return GetString("ITEM_COLCAP_LASTCOST"); }
        }

        /// <summary>"Price A"</summary>
        public static string ITEM_COLCAP_PRICEA
        {
            // Same text as COL_CAP_PRICEA, separate entry.
            get { return GetString("ITEM_COLCAP_PRICEA"); }
        }

        /// <summary>"Price B"</summary>
        public static string ITEM_COLCAP_PRICEB
        {
            // Same text as COL_CAP_PRICEB, separate entry.
            get { return GetString("ITEM_COLCAP_PRICEB"); }
        }

        /// <summary>"Price C"</summary>
        public static string ITEM_COLCAP_PRICEC
        {
            // Same text as COL_CAP_PRICEC, separate entry.
            get { return GetString("ITEM_COLCAP_PRICEC"); }
        }

        /// <summary>"Sub-description 1"</summary>
        public static string ITEM_COLCAP_SUBDESC1
        {
            // First of three sub-description captions, with SUBDESC2 and SUBDESC3.
            get { return GetString("ITEM_COLCAP_SUBDESC1"); }
        }

        /// <summary>"Sub-description 2"</summary>
        public static string ITEM_COLCAP_SUBDESC2
        {
            get { return GetString("ITEM_COLCAP_SUBDESC2"); }
        }

        /// <summary>"Sub-description 3"</summary>
        public static string ITEM_COLCAP_SUBDESC3
        {
            get { return GetString("ITEM_COLCAP_SUBDESC3"); }
        }

        /// <summary>"This item lookup code has already been assigned to another item."</summary>
        public static string ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED
        {
            get { return GetString("ITEM_LOOKUP_CODE_HAS_BEEN_ASSIGNED"); }
        }

        /// <summary>"This item is already in the substitute list."</summary>
        public static string ITEM_SUBSTITUTE_DUPLICATE_MSG
        {
            get { return GetString("ITEM_SUBSTITUTE_DUPLICATE_MSG"); }
        }

        /// <summary>"10th"</summary>
        public static string LBL_10TH
        {
            // Ordinal labels run LBL_1ST to LBL_10TH. In key order this one sorts before LBL_1ST,
            // not after LBL_9TH.
            get { return GetString("LBL_10TH"); }
        }

        /// <summary>"1st"</summary>
        public static string LBL_1ST
        {
            // First ordinal label.
            get { return GetString("LBL_1ST"); }
        }

        /// <summary>"2nd"</summary>
        public static string LBL_2ND
        {
            get { return GetString("LBL_2ND"); }
        }

        /// <summary>"3rd"</summary>
        public static string LBL_3RD
        {
            get { return GetString("LBL_3RD"); }
        }

        /// <summary>"4th"</summary>
        public static string LBL_4TH
        {
            get { return GetString("LBL_4TH"); }
        }

        /// <summary>"5th"</summary>
        public static string LBL_5TH
        {
            get { return GetString("LBL_5TH"); }
        }

        /// <summary>"6th"</summary>
        public static string LBL_6TH
        {
            get { return GetString("LBL_6TH"); }
        }

        /// <summary>"7th"</summary>
        public static string LBL_7TH
        {
            get { return GetString("LBL_7TH"); }
        }

        /// <summary>"8th"</summary>
        public static string LBL_8TH
        {
            get { return GetString("LBL_8TH"); }
        }

        /// <summary>"9th"</summary>
        public static string LBL_9TH
        {
            // Last ordinal label before LBL_10TH in numeric order.
            get { return GetString("LBL_9TH"); }
        }

        /// <summary>"Account Holder Name"</summary>
        public static string LBL_ACCOUNT_HOLDERNAME
        {
            get { return GetString("LBL_ACCOUNT_HOLDERNAME"); }
        }

        /// <summary>"Account Holder"</summary>
        public static string LBL_ACC_HOLDER
        {
            get { return GetString("LBL_ACC_HOLDER"); }
        }

        /// <summary>"Address Verification"</summary>
        public static string LBL_ADDRESS_VARIFICATION
        {
            get { return GetString("LBL_ADDRESS_VARIFICATION"); }
        }

        /// <summary>"Alias"</summary>
        public static string LBL_ALIAS
        {
            get { return GetString("LBL_ALIAS"); }
        }

        /// <summary>"API Serial Number"</summary>
        public static string LBL_APISERIAL_NUMBER_CAYAN
        {
            // Same text as LBL_API_SERIAL_NUMBER, separate entry.
            get { return GetString("LBL_APISERIAL_NUMBER_CAYAN"); }
        }

        /// <summary>"API Key"</summary>
        public static string LBL_API_KEY
        {
            get { return GetString("LBL_API_KEY"); }
        }

        /// <summary>"API Serial Number"</summary>
        public static string LBL_API_SERIAL_NUMBER
        {
            get { return GetString("LBL_API_SERIAL_NUMBER"); }
        }

        /// <summary>"API Serial Password"</summary>
        public static string LBL_API_SERIAL_PASSWORD
        {
            get { return GetString("LBL_API_SERIAL_PASSWORD"); }
        }

        /// <summary>"Approval Code"</summary>
        public static string LBL_APPROVAL_CODE
        {
            get { return GetString("LBL_APPROVAL_CODE"); }
        }

        /// <summary>"Show receivables information on a separate tab"</summary>
        public static string LBL_ARINFO_ON_SEPERATETAB
        {
            get { return GetString("LBL_ARINFO_ON_SEPERATETAB"); }
        }

        /// <summary>"Authorization Code"</summary>
        public static string LBL_AUTH_CODE
        {
            get { return GetString("LBL_AUTH_CODE"); }
        }

        /// <summary>"Authorization ID"</summary>
        public static string LBL_AUTH_ID
        {
            get { return GetString("LBL_AUTH_ID"); }
        }

        /// <summary>"Authorization Token"</summary>
        public static string LBL_AUTH_TOKEN
        {
            get { return GetString("LBL_AUTH_TOKEN"); }
        }

        /// <summary>"Available Fields"</summary>
        public static string LBL_AVAILABLE_FIELDS
        {
            get { return GetString("LBL_AVAILABLE_FIELDS"); }
        }

        /// <summary>"AVS Rate"</summary>
        public static string LBL_AVSRTAT
        {
            get { return GetString("LBL_AVSRTAT"); }
        }

        /// <summary>"Assembly Payments"</summary>
        public static string LBL_AssemblyPayments
        {
            get { return GetString("LBL_AssemblyPayments"); }
        }

        /// <summary>"Banctek"</summary>
        public static string LBL_BANCTEK
        {
            get { return GetString("LBL_BANCTEK"); }
        }

        /// <summary>"Bank Number"</summary>
        public static string LBL_BANK_NUMBER
        {
            get { return GetString("LBL_BANK_NUMBER"); }
        }

        /// <summary>"Batch Information"</summary>
        public static string LBL_BATCH_INFORMATION
        {
            get { return GetString("LBL_BATCH_INFORMATION"); }
        }

        /// <summary>"Batch Number"</summary>
        public static string LBL_BATCH_NUMBER
        {
            get { return GetString("LBL_BATCH_NUMBER"); }
        }

        /// <summary>"Billing Address"</summary>
        public static string LBL_BILLING_ADDRESS
        {
            get { return GetString("LBL_BILLING_ADDRESS"); }
        }

        /// <summary>"Billing Postal Code"</summary>
        public static string LBL_BILLING_POSTAL_CODE
        {
            get { return GetString("LBL_BILLING_POSTAL_CODE"); }
        }

        /// <summary>"Birthdate"</summary>
        public static string LBL_BIRTHDATE
        {
            get { return GetString("LBL_BIRTHDATE"); }
        }

        /// <summary>"Blink"</summary>
        public static string LBL_BLINK
        {
            get { return GetString("LBL_BLINK"); }
        }

        /// <summary>"Both"</summary>
        public static string LBL_BOTH
        {
            get { return GetString("LBL_BOTH"); }
        }

        /// <summary>"Button Type"</summary>
        public static string LBL_BUTTONTYPE
        {
            get { return GetString("LBL_BUTTONTYPE"); }
        }

        /// <summary>"Button Color"</summary>
        public static string LBL_BUTTON_COLOR
        {
            get { return GetString("LBL_BUTTON_COLOR"); }
        }

        /// <summary>"Caption"</summary>
        public static string LBL_CAPTION
        {
            get { return GetString("LBL_CAPTION"); }
        }

        /// <summary>"Card Type"</summary>
        public static string LBL_CARD_TYPE
        {
            get { return GetString("LBL_CARD_TYPE"); }
        }

        /// <summary>"Cash"</summary>
        public static string LBL_CASH
        {
            get { return GetString("LBL_CASH"); }
        }

        /// <summary>"Cashier"</summary>
        public static string LBL_CASHIER
        {
            get { return GetString("LBL_CASHIER"); }
        }

        /// <summary>"Cash Back (non-inventory, non-taxable)"</summary>
        public static string LBL_CASH_BACK_NON_INVENOTRY_NON_TAXABLE
        {
            get { return GetString("LBL_CASH_BACK_NON_INVENOTRY_NON_TAXABLE"); }
        }

        /// <summary>"Categories"</summary>
        public static string LBL_CATEGORIES
        {
            get { return GetString("LBL_CATEGORIES"); }
        }

        /// <summary>"Cayan"</summary>
        public static string LBL_CAYAN
        {
            get { return GetString("LBL_CAYAN"); }
        }

        /// <summary>"Change Account Number"</summary>
        public static string LBL_CHANGE_ACC_NUMBER
        {
            get { return GetString("LBL_CHANGE_ACC_NUMBER"); }
        }

        /// <summary>"Charity Item (non-inventory, non-taxable)"</summary>
        public static string LBL_CHARITY_ITEM_NON_INVENTORY_NON_TAXABLE
        {
            get { return GetString("LBL_CHARITY_ITEM_NON_INVENTORY_NON_TAXABLE"); }
        }

        /// <summary>"Choose the columns to display"</summary>
        public static string LBL_CHOOSE_COL_TO_DISPLAY
        {
            get { return GetString("LBL_CHOOSE_COL_TO_DISPLAY"); }
        }

        /// <summary>"Closing Time"</summary>
        public static string LBL_CLOSING_TIME
        {
            get { return GetString("LBL_CLOSING_TIME"); }
        }

        /// <summary>"Code"</summary>
        public static string LBL_CODE
        {
            get { return GetString("LBL_CODE"); }
        }

        /// <summary>"Command"</summary>
        public static string LBL_COMMAND
        {
            get { return GetString("LBL_COMMAND"); }
        }

        /// <summary>"Committed"</summary>
        public static string LBL_COMMITTED
        {
            get { return GetString("LBL_COMMITTED"); }
        }

        /// <summary>"Components available to build"</summary>
        public static string LBL_COMPO_EXIST_TO_BUILD
        {
            get { return GetString("LBL_COMPO_EXIST_TO_BUILD"); }
        }

        /// <summary>"Create Components"</summary>
        public static string LBL_CREATE_COMPO
        {
            get { return GetString("LBL_CREATE_COMPO"); }
        }

        /// <summary>"Create a new item to add"</summary>
        public static string LBL_CREATE_ITEM_TO_ADD
        {
            get { return GetString("LBL_CREATE_ITEM_TO_ADD"); }
        }

        /// <summary>"Credit Card"</summary>
        public static string LBL_CR_CARD
        {
            get { return GetString("LBL_CR_CARD"); }
        }

        /// <summary>"Currently there are"</summary>
        public static string LBL_CURR_THERE_ARE
        {
            // The text is a sentence fragment, so it reads correctly only with more text placed
            // after it.
            get { return GetString("LBL_CURR_THERE_ARE"); }
        }

        /// <summary>"Customer"</summary>
        public static string LBL_CUSTOMER
        {
            get { return GetString("LBL_CUSTOMER"); }
        }

        /// <summary>"Customer Aliases"</summary>
        public static string LBL_CUSTOMER_ALIASES
        {
            get { return GetString("LBL_CUSTOMER_ALIASES"); }
        }

        /// <summary>"CardConnect"</summary>
        public static string LBL_CardConnect
        {
            get { return GetString("LBL_CardConnect"); }
        }

        /// <summary>"Data Options"</summary>
        public static string LBL_DATA_OPT
        {
            get { return GetString("LBL_DATA_OPT"); }
        }

        /// <summary>"Dates"</summary>
        public static string LBL_DATES
        {
            get { return GetString("LBL_DATES"); }
        }

        /// <summary>"Debit Card"</summary>
        public static string LBL_DBT_CARD
        {
            get { return GetString("LBL_DBT_CARD"); }
        }

        /// <summary>"Define"</summary>
        public static string LBL_DEFINE
        {
            get { return GetString("LBL_DEFINE"); }
        }

        /// <summary>"Demo"</summary>
        public static string LBL_DEMO
        {
            get { return GetString("LBL_DEMO"); }
        }

        /// <summary>"Description"</summary>
        public static string LBL_DESCRIPTION
        {
            get { return GetString("LBL_DESCRIPTION"); }
        }

        /// <summary>"Separate list values with commas, for example: Red,Green,Blue"</summary>
        public static string LBL_DESC_LISTVALUE_EXAMPLE
        {
            // The example shows comma-separated list values.
            get { return GetString("LBL_DESC_LISTVALUE_EXAMPLE"); }
        }

        /// <summary>"Destination Zip Code"</summary>
        public static string LBL_DESTINATION_ZIP_CODE
        {
            get { return GetString("LBL_DESTINATION_ZIP_CODE"); }
        }

        /// <summary>"Device"</summary>
        public static string LBL_DEVICE
        {
            get { return GetString("LBL_DEVICE"); }
        }

        /// <summary>"Device Name"</summary>
        public static string LBL_DEVICE_NAME
        {
            get { return GetString("LBL_DEVICE_NAME"); }
        }

        /// <summary>"Device Type"</summary>
        public static string LBL_DEVICE_TYPE
        {
            get { return GetString("LBL_DEVICE_TYPE"); }
        }

        /// <summary>"Dimension"</summary>
        public static string LBL_DIMENSION
        {
            get { return GetString("LBL_DIMENSION"); }
        }

        /// <summary>"Discount Item (non-inventory, non-taxable)"</summary>
        public static string LBL_DISCOUNTITEM_NONINV_NONTAX
        {
            get { return GetString("LBL_DISCOUNTITEM_NONINV_NONTAX"); }
        }

        /// <summary>"Discount Item (non-inventory)"</summary>
        public static string LBL_DISCOUNT_ITEM_NON_INVENOTRY
        {
            get { return GetString("LBL_DISCOUNT_ITEM_NON_INVENOTRY"); }
        }

        /// <summary>"Don&#x27;t Print Receipt"</summary>
        public static string LBL_DONT_PRINT_RECEIPT
        {
            // The &#x27; in the summary is an escaped apostrophe in the text.
            get { return GetString("LBL_DONT_PRINT_RECEIPT"); }
        }

        /// <summary>"EC Cash Card"</summary>
        public static string LBL_ECCASH_CARD
        {
            get { return GetString("LBL_ECCASH_CARD"); }
        }

        /// <summary>"EMV Secure Device ID"</summary>
        public static string LBL_EMV_SECURE_DEVICE_ID
        {
            get { return GetString("LBL_EMV_SECURE_DEVICE_ID"); }
        }

        /// <summary>"Enabled"</summary>
        public static string LBL_ENABLED
        {
            get { return GetString("LBL_ENABLED"); }
        }

        /// <summary>"Enable Item Detail Row"</summary>
        public static string LBL_ENABLED_ITEM_DETAILROW
        {
            get { return GetString("LBL_ENABLED_ITEM_DETAILROW"); }
        }

        /// <summary>"Enable Sequential Payment"</summary>
        public static string LBL_ENABLE_SEQUENTIAL_PAYMENT
        {
            get { return GetString("LBL_ENABLE_SEQUENTIAL_PAYMENT"); }
        }

        /// <summary>"Enter the number to break out"</summary>
        public static string LBL_ENTER_NO_BREAKOUT
        {
            get { return GetString("LBL_ENTER_NO_BREAKOUT"); }
        }

        /// <summary>"Enter the number to build"</summary>
        public static string LBL_ENTER_TO_BUILD
        {
            get { return GetString("LBL_ENTER_TO_BUILD"); }
        }

        /// <summary>"Add an existing item"</summary>
        public static string LBL_EXISTING_ITEM
        {
            get { return GetString("LBL_EXISTING_ITEM"); }
        }

        /// <summary>"Export Information"</summary>
        public static string LBL_EXPORT_INFORMATION
        {
            get { return GetString("LBL_EXPORT_INFORMATION"); }
        }

        /// <summary>"Export to Excel"</summary>
        public static string LBL_EXPORT_TO_EXCEL
        {
            get { return GetString("LBL_EXPORT_TO_EXCEL"); }
        }

        /// <summary>"Export to PDF"</summary>
        public static string LBL_EXPORT_TO_PDF
        {
            get { return GetString("LBL_EXPORT_TO_PDF"); }
        }

        /// <summary>"Extended"</summary>
        public static string LBL_EXTENDED
        {
            get { return GetString("LBL_EXTENDED"); }
        }

        /// <summary>"Elavon"</summary>
        public static string LBL_Elavon
        {
            get { return GetString("LBL_Elavon"); }
        }

        /// <summary>"File"</summary>
        public static string LBL_FILE
        {
            get { return GetString("LBL_FILE"); }
        }

        /// <summary>"Field"</summary>
        public static string LBL_FILELD
        {
            get { return GetString("LBL_FILELD"); }
        }

        /// <summary>"Filter"</summary>
        public static string LBL_FILTER
        {
            get { return GetString("LBL_FILTER"); }
        }

        /// <summary>"Filters"</summary>
        public static string LBL_FILTERS
        {
            get { return GetString("LBL_FILTERS"); }
        }

        /// <summary>"Find What"</summary>
        public static string LBL_FIND_WHAT
        {
            get { return GetString("LBL_FIND_WHAT"); }
        }

        /// <summary>"First"</summary>
        public static string LBL_FIRST
        {
            get { return GetString("LBL_FIRST"); }
        }

        /// <summary>"Font Color"</summary>
        public static string LBL_FONT_COLOR
        {
            get { return GetString("LBL_FONT_COLOR"); }
        }

        /// <summary>"Food Stamp"</summary>
        public static string LBL_FOOD_STAMP
        {
            get { return GetString("LBL_FOOD_STAMP"); }
        }

        /// <summary>"Form Name"</summary>
        public static string LBL_FORM_NAME
        {
            get { return GetString("LBL_FORM_NAME"); }
        }

        /// <summary>"Functions"</summary>
        public static string LBL_FUCTIONS
        {
            get { return GetString("LBL_FUCTIONS"); }
        }

        /// <summary>"General Carrier"</summary>
        public static string LBL_GENERAL_CARRIER
        {
            get { return GetString("LBL_GENERAL_CARRIER"); }
        }

        /// <summary>"Description"</summary>
        public static string LBL_GENERAL_DESCRIPTION
        {
            get { return GetString("LBL_GENERAL_DESCRIPTION"); }
        }

        /// <summary>"POS"</summary>
        public static string LBL_GENERAL_POS
        {
            get { return GetString("LBL_GENERAL_POS"); }
        }

        /// <summary>"Price Level"</summary>
        public static string LBL_GENERAL_PRLEVEL
        {
            get { return GetString("LBL_GENERAL_PRLEVEL"); }
        }

        /// <summary>"Register Number"</summary>
        public static string LBL_GENERAL_REGNO
        {
            get { return GetString("LBL_GENERAL_REGNO"); }
        }

        /// <summary>"General Service"</summary>
        public static string LBL_GENERAL_SERVICE
        {
            get { return GetString("LBL_GENERAL_SERVICE"); }
        }

        /// <summary>"Gift Card (non-inventory)"</summary>
        public static string LBL_GIFT_CARD_NON_INVENTORY
        {
            get { return GetString("LBL_GIFT_CARD_NON_INVENTORY"); }
        }

        /// <summary>"Gift Host Address"</summary>
        public static string LBL_GIFT_HOST_ADDRESS
        {
            get { return GetString("LBL_GIFT_HOST_ADDRESS"); }
        }

        /// <summary>"Gift Receipt"</summary>
        public static string LBL_GIFT_RECEIPT
        {
            get { return GetString("LBL_GIFT_RECEIPT"); }
        }

        /// <summary>"Global API Serial Number"</summary>
        public static string LBL_GLOBALAPISERIAL_NUMBER
        {
            // One of three entries sharing this text, with LBL_GLOBALAPISERIAL_NUMBER_CAYAN and
            // LBL_GLOBAL_API_SERIAL_NUMBER.
            get { return GetString("LBL_GLOBALAPISERIAL_NUMBER"); }
        }

        /// <summary>"Global API Serial Number"</summary>
        public static string LBL_GLOBALAPISERIAL_NUMBER_CAYAN
        {
            // Same text as LBL_GLOBALAPISERIAL_NUMBER, separate entry.
            get { return GetString("LBL_GLOBALAPISERIAL_NUMBER_CAYAN"); }
        }

        /// <summary>"Global API Serial Number"</summary>
        public static string LBL_GLOBAL_API_SERIAL_NUMBER
        {
            // Same text as LBL_GLOBALAPISERIAL_NUMBER, separate entry.
            get { return GetString("LBL_GLOBAL_API_SERIAL_NUMBER"); }
        }

        /// <summary>"Global API Serial Password"</summary>
        public static string LBL_GLOBAL_API_SERIAL_PASSWORD
        {
            get { return GetString("LBL_GLOBAL_API_SERIAL_PASSWORD"); }
        }

        /// <summary>"Global Merchant ID"</summary>
        public static string LBL_GLOBAL_MERCHANTID
        {
            // Same text as LBL_GLOBAL_MERCHANT_ID; the two keys differ only by an underscore.
            get { return GetString("LBL_GLOBAL_MERCHANTID"); }
        }

        /// <summary>"Global Merchant ID"</summary>
        public static string LBL_GLOBAL_MERCHANT_ID
        {
            // Same text as LBL_GLOBAL_MERCHANTID, separate entry.
            get { return GetString("LBL_GLOBAL_MERCHANT_ID"); }
        }

        /// <summary>"Global Token"</summary>
        public static string LBL_GLOBAL_TOKEN
        {
            get { return GetString("LBL_GLOBAL_TOKEN"); }
        }

        /// <summary>"Gratuity/Tip Item (non-inventory, non-taxable)"</summary>
        public static string LBL_GRATUITYTIP_ITEM_NON_INVENTORY_NON_TAXABLE1
        {
            // The trailing "1" is part of the key. Its text differs from
            // LBL_GRATUITY_ITEM_NON_INVENTORY_NON_TAXABLE by "/Tip".
            get { return GetString("LBL_GRATUITYTIP_ITEM_NON_INVENTORY_NON_TAXABLE1"); }
        }

        /// <summary>"Gratuity Item (non-inventory, non-taxable)"</summary>
        public static string LBL_GRATUITY_ITEM_NON_INVENTORY_NON_TAXABLE
        {
            get { return GetString("LBL_GRATUITY_ITEM_NON_INVENTORY_NON_TAXABLE"); }
        }

        /// <summary>"Heartland"</summary>
        public static string LBL_HEARTLAND
        {
            get { return GetString("LBL_HEARTLAND"); }
        }

        /// <summary>"Home"</summary>
        public static string LBL_HOME
        {
            get { return GetString("LBL_HOME"); }
        }

        /// <summary>"Host Address"</summary>
        public static string LBL_HOST_ADDRESS
        {
            get { return GetString("LBL_HOST_ADDRESS"); }
        }

        /// <summary>"Host Port"</summary>
        public static string LBL_HOST_PORT
        {
            get { return GetString("LBL_HOST_PORT"); }
        }

        /// <summary>"HTTP"</summary>
        public static string LBL_HTTP
        {
            get { return GetString("LBL_HTTP"); }
        }

        /// <summary>"HTTPS"</summary>
        public static string LBL_HTTPS
        {
            get { return GetString("LBL_HTTPS"); }
        }

        /// <summary>"Idle Log-off Timeout"</summary>
        public static string LBL_IDLE_LOGOFFTIMEOUT
        {
            get { return GetString("LBL_IDLE_LOGOFFTIMEOUT"); }
        }

        /// <summary>"Item Lookup Code"</summary>
        public static string LBL_ILC
        {
            get { return GetString("LBL_ILC"); }
        }

        /// <summary>"Image"</summary>
        public static string LBL_IMAGE
        {
            get { return GetString("LBL_IMAGE"); }
        }

        /// <summary>"Image Alignment"</summary>
        public static string LBL_IMAGEALIGN
        {
            get { return GetString("LBL_IMAGEALIGN"); }
        }

        /// <summary>"Inactive"</summary>
        public static string LBL_INACTIVE
        {
            // Same text as CARD_COLUMN_INACTIVE, separate entry.
            get { return GetString("LBL_INACTIVE"); }
        }

        /// <summary>"Integrated Payment"</summary>
        public static string LBL_INTEGRATED_PAYMENT
        {
            get { return GetString("LBL_INTEGRATED_PAYMENT"); }
        }

        /// <summary>"Integrated Web Browser"</summary>
        public static string LBL_INTEGRATED_WEBBROWSER
        {
            get { return GetString("LBL_INTEGRATED_WEBBROWSER"); }
        }

        /// <summary>"ISC250"</summary>
        public static string LBL_ISC250
        {
            get { return GetString("LBL_ISC250"); }
        }

        /// <summary>"Boolean"</summary>
        public static string LBL_ITEMCUSTPROPERTY_BOOLEAN_TYPE
        {
            get { return GetString("LBL_ITEMCUSTPROPERTY_BOOLEAN_TYPE"); }
        }

        /// <summary>"Date"</summary>
        public static string LBL_ITEMCUSTPROPERTY_DATE_TYPE
        {
            get { return GetString("LBL_ITEMCUSTPROPERTY_DATE_TYPE"); }
        }

        /// <summary>"List"</summary>
        public static string LBL_ITEMCUSTPROPERTY_LIST_TYPE
        {
            get { return GetString("LBL_ITEMCUSTPROPERTY_LIST_TYPE"); }
        }

        /// <summary>"Number"</summary>
        public static string LBL_ITEMCUSTPROPERTY_NUMBER_TYPE
        {
            get { return GetString("LBL_ITEMCUSTPROPERTY_NUMBER_TYPE"); }
        }

        /// <summary>"Price"</summary>
        public static string LBL_ITEMCUSTPROPERTY_PRICE_TYPE
        {
            get { return GetString("LBL_ITEMCUSTPROPERTY_PRICE_TYPE"); }
        }

        /// <summary>"Text"</summary>
        public static string LBL_ITEMCUSTPROPERTY_TEXT_TYPE
        {
            get { return GetString("LBL_ITEMCUSTPROPERTY_TEXT_TYPE"); }
        }

        /// <summary>"On Order"</summary>
        public static string LBL_ITEM_ONORDER
        {
            get { return GetString("LBL_ITEM_ONORDER"); }
        }

        /// <summary>"Journal Printer"</summary>
        public static string LBL_JOURNAL_PRINTER
        {
            get { return GetString("LBL_JOURNAL_PRINTER"); }
        }

        /// <summary>"Journal Viewer"</summary>
        public static string LBL_JOURNAL_VIEWER
        {
            get { return GetString("LBL_JOURNAL_VIEWER"); }
        }

        /// <summary>"Key Configuration"</summary>
        public static string LBL_KEY_CONF
        {
            get { return GetString("LBL_KEY_CONF"); }
        }

        /// <summary>"Kit"</summary>
        public static string LBL_KIT
        {
            get { return GetString("LBL_KIT"); }
        }

        /// <summary>"Kits"</summary>
        public static string LBL_KITS
        {
            get { return GetString("LBL_KITS"); }
        }

        /// <summary>"Label"</summary>
        public static string LBL_LABEL
        {
            get { return GetString("LBL_LABEL"); }
        }

        /// <summary>"Last Week"</summary>
        public static string LBL_LASE_WEEK
        {
            get { return GetString("LBL_LASE_WEEK"); }
        }

        /// <summary>"Last Month"</summary>
        public static string LBL_LAST_MONTH
        {
            get { return GetString("LBL_LAST_MONTH"); }
        }

        /// <summary>"Last Year"</summary>
        public static string LBL_LAST_YEAR
        {
            get { return GetString("LBL_LAST_YEAR"); }
        }

        /// <summary>"Line Display"</summary>
        public static string LBL_LINE_DISPLAY
        {
            get { return GetString("LBL_LINE_DISPLAY"); }
        }

        /// <summary>"List Options"</summary>
        public static string LBL_LIST_OPTIONS
        {
            get { return GetString("LBL_LIST_OPTIONS"); }
        }

        /// <summary>"Live"</summary>
        public static string LBL_LIVE
        {
            get { return GetString("LBL_LIVE"); }
        }

        /// <summary>"Load"</summary>
        public static string LBL_LOAD
        {
            get { return GetString("LBL_LOAD"); }
        }

        /// <summary>"Login ID"</summary>
        public static string LBL_LOGINID
        {
            get { return GetString("LBL_LOGINID"); }
        }

        /// <summary>"Lookup"</summary>
        public static string LBL_LOOKUP
        {
            get { return GetString("LBL_LOOKUP"); }
        }

        /// <summary>"Manager User Roles"</summary>
        public static string LBL_MANAGER_USER_ROLES
        {
            get { return GetString("LBL_MANAGER_USER_ROLES"); }
        }

        /// <summary>"Manual"</summary>
        public static string LBL_MANUAL
        {
            get { return GetString("LBL_MANUAL"); }
        }

        /// <summary>"Manufacturer Name"</summary>
        public static string LBL_MANUFACTURE_NAME
        {
            get { return GetString("LBL_MANUFACTURE_NAME"); }
        }

        /// <summary>"Year of Manufacture"</summary>
        public static string LBL_MANUFACTURE_YEAR
        {
            get { return GetString("LBL_MANUFACTURE_YEAR"); }
        }

        /// <summary>"Match Case"</summary>
        public static string LBL_MATCH_CASE
        {
            get { return GetString("LBL_MATCH_CASE"); }
        }

        /// <summary>"Maximum Returned Rows"</summary>
        public static string LBL_MAXIMUM_RETUENROWS
        {
            get { return GetString("LBL_MAXIMUM_RETUENROWS"); }
        }

        /// <summary>"Maximum Scale Capacity"</summary>
        public static string LBL_MAXSCALECAPACITY
        {
            get { return GetString("LBL_MAXSCALECAPACITY"); }
        }

        /// <summary>"Maximum Taxable Amount"</summary>
        public static string LBL_MAX_TAXABLE_AMT
        {
            get { return GetString("LBL_MAX_TAXABLE_AMT"); }
        }

        /// <summary>"Memorize"</summary>
        public static string LBL_MEMORIZE
        {
            get { return GetString("LBL_MEMORIZE"); }
        }

        /// <summary>"Merchant ID"</summary>
        public static string LBL_MERCHANT_ID
        {
            get { return GetString("LBL_MERCHANT_ID"); }
        }

        /// <summary>"Merchant Name"</summary>
        public static string LBL_MERCHANT_NAME
        {
            get { return GetString("LBL_MERCHANT_NAME"); }
        }

        /// <summary>"Milliseconds"</summary>
        public static string LBL_MILISECOND
        {
            get { return GetString("LBL_MILISECOND"); }
        }

        /// <summary>"Minimum Order"</summary>
        public static string LBL_MIN_ORDER
        {
            get { return GetString("LBL_MIN_ORDER"); }
        }

        /// <summary>"Minimum Taxable Amount"</summary>
        public static string LBL_MIN_TAXABLE_AMT
        {
            get { return GetString("LBL_MIN_TAXABLE_AMT"); }
        }

        /// <summary>"Name"</summary>
        public static string LBL_NAME
        {
            get { return GetString("LBL_NAME"); }
        }

        /// <summary>"Net Display"</summary>
        public static string LBL_NET_DISPLAY
        {
            get { return GetString("LBL_NET_DISPLAY"); }
        }

        /// <summary>"New"</summary>
        public static string LBL_NEW
        {
            get { return GetString("LBL_NEW"); }
        }

        /// <summary>"New Account Number"</summary>
        public static string LBL_NEW_ACC_NUMBER
        {
            get { return GetString("LBL_NEW_ACC_NUMBER"); }
        }

        /// <summary>"New Custom Button"</summary>
        public static string LBL_NEW_CUSTOM_BUTTON
        {
            get { return GetString("LBL_NEW_CUSTOM_BUTTON"); }
        }

        /// <summary>"New Task Pad"</summary>
        public static string LBL_NEW_TASKPAD
        {
            get { return GetString("LBL_NEW_TASKPAD"); }
        }

        /// <summary>"None"</summary>
        public static string LBL_NONE
        {
            // Same text as LBL_NONE1 and TXT_ACTION_NONE. TXT_LIST_NONE differs, adding
            // parentheses.
            get { return GetString("LBL_NONE"); }
        }

        /// <summary>"None"</summary>
        public static string LBL_NONE1
        {
            // Same text as LBL_NONE, separate entry.
            get { return GetString("LBL_NONE1"); }
        }

        /// <summary>"Non-UTG"</summary>
        public static string LBL_NON_UTG
        {
            get { return GetString("LBL_NON_UTG"); }
        }

        /// <summary>"Number of Decimal Places"</summary>
        public static string LBL_NOOFDECIMALPOINTS
        {
            get { return GetString("LBL_NOOFDECIMALPOINTS"); }
        }

        /// <summary>"Note: with sequential payment enabled, tenders are processed one after another."</summary>
        public static string LBL_NOTE_ENABLE_SEQUENTIAL_PAYMENT
        {
            get { return GetString("LBL_NOTE_ENABLE_SEQUENTIAL_PAYMENT"); }
        }

        /// <summary>"There is no receipt to display."</summary>
        public static string LBL_NO_RECEIPT_TO_DISPLAY
        {
            get { return GetString("LBL_NO_RECEIPT_TO_DISPLAY"); }
        }

        /// <summary>"Number to create"</summary>
        public static string LBL_NO_TO_CREATE
        {
            get { return GetString("LBL_NO_TO_CREATE"); }
        }

        /// <summary>"Number"</summary>
        public static string LBL_NUMBER
        {
            get { return GetString("LBL_NUMBER"); }
        }

        /// <summary>"One"</summary>
        public static string LBL_ONE
        {
            get { return GetString("LBL_ONE"); }
        }

        /// <summary>"On Receipt"</summary>
        public static string LBL_ON_RECEIPT
        {
            get { return GetString("LBL_ON_RECEIPT"); }
        }

        /// <summary>"Opening Time"</summary>
        public static string LBL_OPENING_TIME
        {
            get { return GetString("LBL_OPENING_TIME"); }
        }

        /// <summary>"Operation Type"</summary>
        public static string LBL_OPERATION_TYPE
        {
            get { return GetString("LBL_OPERATION_TYPE"); }
        }

        /// <summary>"Operator"</summary>
        public static string LBL_OPERATOR
        {
            get { return GetString("LBL_OPERATOR"); }
        }

        /// <summary>"Optomany"</summary>
        public static string LBL_OPTOMANY
        {
            get { return GetString("LBL_OPTOMANY"); }
        }

        /// <summary>"Order"</summary>
        public static string LBL_ORDER
        {
            get { return GetString("LBL_ORDER"); }
        }

        /// <summary>"Other"</summary>
        public static string LBL_OTHER
        {
            get { return GetString("LBL_OTHER"); }
        }

        /// <summary>"Page"</summary>
        public static string LBL_PAGE
        {
            get { return GetString("LBL_PAGE"); }
        }

        /// <summary>"Payment Device"</summary>
        public static string LBL_PAYMENT_DEVICE
        {
            get { return GetString("LBL_PAYMENT_DEVICE"); }
        }

        /// <summary>"Payment Functionality"</summary>
        public static string LBL_PAYMENT_FUNCTIONALITY
        {
            get { return GetString("LBL_PAYMENT_FUNCTIONALITY"); }
        }

        /// <summary>"Payment Limit"</summary>
        public static string LBL_PAYMENT_LIMIT
        {
            get { return GetString("LBL_PAYMENT_LIMIT"); }
        }

        /// <summary>"PC-EFTPOS"</summary>
        public static string LBL_PCEFTPOS
        {
            get { return GetString("LBL_PCEFTPOS"); }
        }

        /// <summary>"Physical Device"</summary>
        public static string LBL_PHYSICAL_DEVICE
        {
            get { return GetString("LBL_PHYSICAL_DEVICE"); }
        }

        /// <summary>"PIN Pad Host"</summary>
        public static string LBL_PINPAD_HOST
        {
            get { return GetString("LBL_PINPAD_HOST"); }
        }

        /// <summary>"Pole Display"</summary>
        public static string LBL_POLE_DISPLAY
        {
            get { return GetString("LBL_POLE_DISPLAY"); }
        }

        /// <summary>"Profile Settings"</summary>
        public static string LBL_PORFILE_SETTING
        {
            get { return GetString("LBL_PORFILE_SETTING"); }
        }

        /// <summary>"Post"</summary>
        public static string LBL_POST
        {
            get { return GetString("LBL_POST"); }
        }

        /// <summary>"Post ID"</summary>
        public static string LBL_POSTID
        {
            get { return GetString("LBL_POSTID"); }
        }

        /// <summary>"Preview"</summary>
        public static string LBL_PREVIEW
        {
            get { return GetString("LBL_PREVIEW"); }
        }

        /// <summary>"Price"</summary>
        public static string LBL_PRICE
        {
            get { return GetString("LBL_PRICE"); }
        }

        /// <summary>"Printer not found."</summary>
        public static string LBL_PRINTERNOTFOUND
        {
            get { return GetString("LBL_PRINTERNOTFOUND"); }
        }

        /// <summary>"OPOS"</summary>
        public static string LBL_PRINTERTYPE_OPOS
        {
            get { return GetString("LBL_PRINTERTYPE_OPOS"); }
        }

        /// <summary>"Windows"</summary>
        public static string LBL_PRINTERTYPE_WINDOWS
        {
            get { return GetString("LBL_PRINTERTYPE_WINDOWS"); }
        }

        /// <summary>"Print after asking the cashier"</summary>
        public static string LBL_PRINT_AFTER_ASKING_CASHIER
        {
            get { return GetString("LBL_PRINT_AFTER_ASKING_CASHIER"); }
        }

        /// <summary>"Print automatically after each transaction"</summary>
        public static string LBL_PRINT_AUTO_AFTER_EACH_TRANS
        {
            get { return GetString("LBL_PRINT_AUTO_AFTER_EACH_TRANS"); }
        }

        /// <summary>"Gift Receipt Printing"</summary>
        public static string LBL_PRINT_OPTIONS_GIFT_RECEIPT
        {
            get { return GetString("LBL_PRINT_OPTIONS_GIFT_RECEIPT"); }
        }

        /// <summary>"Sales Receipt Printing"</summary>
        public static string LBL_PRINT_OPTIONS_SALES_RECEIPT
        {
            get { return GetString("LBL_PRINT_OPTIONS_SALES_RECEIPT"); }
        }

        /// <summary>"Processor Type"</summary>
        public static string LBL_PROCESSER_TYPE
        {
            // Same text as LBL_PROCESSOR_TYPE; the keys differ by one letter and both must stay in
            // the .resx.
            get { return GetString("LBL_PROCESSER_TYPE"); }
        }

        /// <summary>"Processor Type"</summary>
        public static string LBL_PROCESSOR_TYPE
        {
            // Same text as LBL_PROCESSER_TYPE, separate entry.
            get { return GetString("LBL_PROCESSOR_TYPE"); }
        }

        /// <summary>"Production"</summary>
        public static string LBL_PROD
        {
            get { return GetString("LBL_PROD"); }
        }

        /// <summary>"Profit"</summary>
        public static string LBL_PROFIT
        {
            get { return GetString("LBL_PROFIT"); }
        }

        /// <summary>"Properties"</summary>
        public static string LBL_PROP
        {
            // Same text as CMD_PROPERTY, separate entry.
            get { return GetString("LBL_PROP"); }
        }

        /// <summary>"Property Name"</summary>
        public static string LBL_PROPERTYNAME
        {
            get { return GetString("LBL_PROPERTYNAME"); }
        }

        /// <summary>"Protocol"</summary>
        public static string LBL_PROTOCOL
        {
            get { return GetString("LBL_PROTOCOL"); }
        }

        /// <summary>"Payment Logistics"</summary>
        public static string LBL_PaymentLogistics
        {
            get { return GetString("LBL_PaymentLogistics"); }
        }

        /// <summary>"Qty. Inception to Date"</summary>
        public static string LBL_QTYITD
        {
            get { return GetString("LBL_QTYITD"); }
        }

        /// <summary>"Qty. Reset to Date"</summary>
        public static string LBL_QTYRTD
        {
            get { return GetString("LBL_QTYRTD"); }
        }

        /// <summary>"Quantity"</summary>
        public static string LBL_QUANTITY
        {
            get { return GetString("LBL_QUANTITY"); }
        }

        /// <summary>"Receipt"</summary>
        public static string LBL_RECEIPT
        {
            get { return GetString("LBL_RECEIPT"); }
        }

        /// <summary>"Receipts"</summary>
        public static string LBL_RECEIPTS
        {
            get { return GetString("LBL_RECEIPTS"); }
        }

        /// <summary>"Receipt Format"</summary>
        public static string LBL_RECEIPT_FORMAT
        {
            get { return GetString("LBL_RECEIPT_FORMAT"); }
        }

        /// <summary>"Receipt Information"</summary>
        public static string LBL_RECEIPT_INFO
        {
            get { return GetString("LBL_RECEIPT_INFO"); }
        }

        /// <summary>"Bottom"</summary>
        public static string LBL_RECEIPT_POSITION_BOTTOM
        {
            get { return GetString("LBL_RECEIPT_POSITION_BOTTOM"); }
        }

        /// <summary>"Left"</summary>
        public static string LBL_RECEIPT_POSITION_LEFT
        {
            get { return GetString("LBL_RECEIPT_POSITION_LEFT"); }
        }

        /// <summary>"Right"</summary>
        public static string LBL_RECEIPT_POSITION_RIGHT
        {
            get { return GetString("LBL_RECEIPT_POSITION_RIGHT"); }
        }

        /// <summary>"Top"</summary>
        public static string LBL_RECEIPT_POSITION_TOP
        {
            get { return GetString("LBL_RECEIPT_POSITION_TOP"); }
        }

        /// <summary>"Receipt Preview"</summary>
        public static string LBL_RECEIPT_PREVIEW
        {
            get { return GetString("LBL_RECEIPT_PREVIEW"); }
        }

        /// <summary>"Receipt and Report Templates"</summary>
        public static string LBL_RECEIPT_REPORT_TEMPS
        {
            get { return GetString("LBL_RECEIPT_REPORT_TEMPS"); }
        }

        /// <summary>"Receipt Sent"</summary>
        public static string LBL_RECEIPT_SENT
        {
            get { return GetString("LBL_RECEIPT_SENT"); }
        }

        /// <summary>"Refresh"</summary>
        public static string LBL_REFRESH
        {
            get { return GetString("LBL_REFRESH"); }
        }

        /// <summary>"Reset View"</summary>
        public static string LBL_RESET_VIEW
        {
            get { return GetString("LBL_RESET_VIEW"); }
        }

        /// <summary>"Fixed Amount"</summary>
        public static string LBL_SALESREPR_FIXAMT
        {
            get { return GetString("LBL_SALESREPR_FIXAMT"); }
        }

        /// <summary>"Sales Receipt"</summary>
        public static string LBL_SALES_RECEIPT
        {
            get { return GetString("LBL_SALES_RECEIPT"); }
        }

        /// <summary>"Sales Rep"</summary>
        public static string LBL_SALES_REP
        {
            get { return GetString("LBL_SALES_REP"); }
        }

        /// <summary>"Sales Tax Rate"</summary>
        public static string LBL_SALES_TAXRATE
        {
            get { return GetString("LBL_SALES_TAXRATE"); }
        }

        /// <summary>"Sales Tax Selection"</summary>
        public static string LBL_SALES_TAX_SELECTION
        {
            get { return GetString("LBL_SALES_TAX_SELECTION"); }
        }

        /// <summary>"Save As"</summary>
        public static string LBL_SAVE_AS
        {
            get { return GetString("LBL_SAVE_AS"); }
        }

        /// <summary>"Enable scale on this register"</summary>
        public static string LBL_SCALEENABLEREGISTER
        {
            get { return GetString("LBL_SCALEENABLEREGISTER"); }
        }

        /// <summary>"Scroll"</summary>
        public static string LBL_SCROLL
        {
            get { return GetString("LBL_SCROLL"); }
        }

        /// <summary>"SCTT"</summary>
        public static string LBL_SCTT
        {
            get { return GetString("LBL_SCTT"); }
        }

        /// <summary>"Selection Type"</summary>
        public static string LBL_SELECTION_TYPE
        {
            get { return GetString("LBL_SELECTION_TYPE"); }
        }

        /// <summary>"Select Path"</summary>
        public static string LBL_SELECT_PATH
        {
            get { return GetString("LBL_SELECT_PATH"); }
        }

        /// <summary>"Select Picture"</summary>
        public static string LBL_SELECT_PIC
        {
            get { return GetString("LBL_SELECT_PIC"); }
        }

        /// <summary>"Serial No. 1"</summary>
        public static string LBL_SERIAL_NO_1
        {
            get { return GetString("LBL_SERIAL_NO_1"); }
        }

        /// <summary>"Serial No. 2"</summary>
        public static string LBL_SERIAL_NO_2
        {
            get { return GetString("LBL_SERIAL_NO_2"); }
        }

        /// <summary>"Serial No. 3"</summary>
        public static string LBL_SERIAL_NO_3
        {
            get { return GetString("LBL_SERIAL_NO_3"); }
        }

        /// <summary>"Serial Number"</summary>
        public static string LBL_SERIAL_NUMBER
        {
            get { return GetString("LBL_SERIAL_NUMBER"); }
        }

        /// <summary>"Serial Prefix 1"</summary>
        public static string LBL_SERIAL_PREFIX1
        {
            get { return GetString("LBL_SERIAL_PREFIX1"); }
        }

        /// <summary>"Serial Prefix 2"</summary>
        public static string LBL_SERIAL_PREFIX2
        {
            get { return GetString("LBL_SERIAL_PREFIX2"); }
        }

        /// <summary>"Serial Prefix 3"</summary>
        public static string LBL_SERIAL_PREFIX3
        {
            get { return GetString("LBL_SERIAL_PREFIX3"); }
        }

        /// <summary>"Server Address"</summary>
        public static string LBL_SERVER_ADDRESS
        {
            // Same text as LBL_SERVER_ADDRESS_CAYAN, separate entry.
            get { return GetString("LBL_SERVER_ADDRESS"); }
        }

        /// <summary>"Server Address"</summary>
        public static string LBL_SERVER_ADDRESS_CAYAN
        {
            // Same text as LBL_SERVER_ADDRESS, separate entry.
            get { return GetString("LBL_SERVER_ADDRESS_CAYAN"); }
        }

        /// <summary>"Server Port"</summary>
        public static string LBL_SERVER_PORT
        {
            // Same text as LBL_SERVER_PORT_CAYAN; LBL_SERVER_PORT_NUMBER adds "Number".
            get { return GetString("LBL_SERVER_PORT"); }
        }

        /// <summary>"Server Port"</summary>
        public static string LBL_SERVER_PORT_CAYAN
        {
            // Same text as LBL_SERVER_PORT, separate entry.
            get { return GetString("LBL_SERVER_PORT_CAYAN"); }
        }

        /// <summary>"Server Port Number"</summary>
        public static string LBL_SERVER_PORT_NUMBER
        {
            get { return GetString("LBL_SERVER_PORT_NUMBER"); }
        }

        /// <summary>"Set as Primary"</summary>
        public static string LBL_SETPRIMARY
        {
            get { return GetString("LBL_SETPRIMARY"); }
        }

        /// <summary>"Settings of the Selected Button"</summary>
        public static string LBL_SETTING_SELECTEDBUTTON
        {
            get { return GetString("LBL_SETTING_SELECTEDBUTTON"); }
        }

        /// <summary>"Shift4"</summary>
        public static string LBL_SHIFT4
        {
            get { return GetString("LBL_SHIFT4"); }
        }

        /// <summary>"Shift4 Item Settings"</summary>
        public static string LBL_SHIFT4_ITEM_SETTING
        {
            get { return GetString("LBL_SHIFT4_ITEM_SETTING"); }
        }

        /// <summary>"Shift4 Partial Authorization Item Settings"</summary>
        public static string LBL_SHIFT4_PARTIAL_AUTHORIZATION_ITEM_SETTINGS
        {
            get { return GetString("LBL_SHIFT4_PARTIAL_AUTHORIZATION_ITEM_SETTINGS"); }
        }

        /// <summary>"Shift4 Access Token"</summary>
        public static string LBL_SHIFT_ACCESS_TOKEN
        {
            get { return GetString("LBL_SHIFT_ACCESS_TOKEN"); }
        }

        /// <summary>"Shipping Carrier Main URL"</summary>
        public static string LBL_SHIPPINGCAR_MAINURL
        {
            get { return GetString("LBL_SHIPPINGCAR_MAINURL"); }
        }

        /// <summary>"Shipping Carrier Service"</summary>
        public static string LBL_SHIPPINGCAR_SERVICE
        {
            get { return GetString("LBL_SHIPPINGCAR_SERVICE"); }
        }

        /// <summary>"Shipping Carrier Shipping URL"</summary>
        public static string LBL_SHIPPINGCAR_SHIPPINGURL
        {
            get { return GetString("LBL_SHIPPINGCAR_SHIPPINGURL"); }
        }

        /// <summary>"Shipping Carrier Tracking URL"</summary>
        public static string LBL_SHIPPINGCAR_TRACKINGURL
        {
            get { return GetString("LBL_SHIPPINGCAR_TRACKINGURL"); }
        }

        /// <summary>"Show Fields"</summary>
        public static string LBL_SHOW_FIELDS
        {
            get { return GetString("LBL_SHOW_FIELDS"); }
        }

        /// <summary>"Show item picture in F2 lookup"</summary>
        public static string LBL_SHOW_ITEM_PICTURE_IN_F2_LOOKUP
        {
            get { return GetString("LBL_SHOW_ITEM_PICTURE_IN_F2_LOOKUP"); }
        }

        /// <summary>"Signature"</summary>
        public static string LBL_SIGNATURE
        {
            get { return GetString("LBL_SIGNATURE"); }
        }

        /// <summary>"Smart Merchants"</summary>
        public static string LBL_SMART_MERCHANTS
        {
            get { return GetString("LBL_SMART_MERCHANTS"); }
        }

        /// <summary>"SMTP User Name"</summary>
        public static string LBL_SMTP_USERNAME
        {
            get { return GetString("LBL_SMTP_USERNAME"); }
        }

        /// <summary>"Software Application"</summary>
        public static string LBL_SOFTWARE_APPLICATION
        {
            get { return GetString("LBL_SOFTWARE_APPLICATION"); }
        }

        /// <summary>"SoundPayment"</summary>
        public static string LBL_SOUNDPAYMENT
        {
            get { return GetString("LBL_SOUNDPAYMENT"); }
        }

        /// <summary>"Specify Code"</summary>
        public static string LBL_SPECIFY_CODE
        {
            get { return GetString("LBL_SPECIFY_CODE"); }
        }

        /// <summary>"Specify how many serial numbers to generate"</summary>
        public static string LBL_SPECIFY_COUNT_SERIAL_NO_TO_GENERATE
        {
            get { return GetString("LBL_SPECIFY_COUNT_SERIAL_NO_TO_GENERATE"); }
        }

        /// <summary>"Specify the information to include in each item"</summary>
        public static string LBL_SPECIFY_INFO_INCLUDE_IN_ITEM
        {
            get { return GetString("LBL_SPECIFY_INFO_INCLUDE_IN_ITEM"); }
        }

        /// <summary>"Standard"</summary>
        public static string LBL_STANDARD
        {
            get { return GetString("LBL_STANDARD"); }
        }

        /// <summary>"Status"</summary>
        public static string LBL_STATUS
        {
            get { return GetString("LBL_STATUS"); }
        }

        /// <summary>"Sterling"</summary>
        public static string LBL_STERLING
        {
            get { return GetString("LBL_STERLING"); }
        }

        /// <summary>"Store ID"</summary>
        public static string LBL_STORE_ID
        {
            get { return GetString("LBL_STORE_ID"); }
        }

        /// <summary>"Store Name"</summary>
        public static string LBL_STORE_NAME
        {
            get { return GetString("LBL_STORE_NAME"); }
        }

        /// <summary>"Style"</summary>
        public static string LBL_STYLE
        {
            get { return GetString("LBL_STYLE"); }
        }

        /// <summary>"Supplier"</summary>
        public static string LBL_SUPPLIER
        {
            get { return GetString("LBL_SUPPLIER"); }
        }

        /// <summary>"SmartPay CA"</summary>
        public static string LBL_SmartPayCA
        {
            get { return GetString("LBL_SmartPayCA"); }
        }

        /// <summary>"Swipe"</summary>
        public static string LBL_Swipe
        {
            get { return GetString("LBL_Swipe"); }
        }

        /// <summary>"Task Pad"</summary>
        public static string LBL_TASKPAD
        {
            get { return GetString("LBL_TASKPAD"); }
        }

        /// <summary>"Task Pad Name"</summary>
        public static string LBL_TASKPAD_NAME
        {
            get { return GetString("LBL_TASKPAD_NAME"); }
        }

        /// <summary>"Tax"</summary>
        public static string LBL_TAX
        {
            get { return GetString("LBL_TAX"); }
        }

        /// <summary>"TDMS"</summary>
        public static string LBL_TDMS
        {
            get { return GetString("LBL_TDMS"); }
        }

        /// <summary>"Entry"</summary>
        public static string LBL_TENDER_ENTRY
        {
            get { return GetString("LBL_TENDER_ENTRY"); }
        }

        /// <summary>"Information"</summary>
        public static string LBL_TENDER_INFO
        {
            get { return GetString("LBL_TENDER_INFO"); }
        }

        /// <summary>"General"</summary>
        public static string LBL_TENDER_TAB_0
        {
            get { return GetString("LBL_TENDER_TAB_0"); }
        }

        /// <summary>"Test"</summary>
        public static string LBL_TEST
        {
            get { return GetString("LBL_TEST"); }
        }

        /// <summary>"Text"</summary>
        public static string LBL_TEXT
        {
            get { return GetString("LBL_TEXT"); }
        }

        /// <summary>"PIN Pad Text"</summary>
        public static string LBL_TEXT_PINPAD
        {
            get { return GetString("LBL_TEXT_PINPAD"); }
        }

        /// <summary>"This Month"</summary>
        public static string LBL_THIS_MONTH
        {
            get { return GetString("LBL_THIS_MONTH"); }
        }

        /// <summary>"This Week"</summary>
        public static string LBL_THIS_WEEK
        {
            get { return GetString("LBL_THIS_WEEK"); }
        }

        /// <summary>"This Year"</summary>
        public static string LBL_THIS_YEAR
        {
            get { return GetString("LBL_THIS_YEAR"); }
        }

        /// <summary>"Three"</summary>
        public static string LBL_THREE
        {
            get { return GetString("LBL_THREE"); }
        }

        /// <summary>"Time Out"</summary>
        public static string LBL_TIME_OUT
        {
            get { return GetString("LBL_TIME_OUT"); }
        }

        /// <summary>"Custom POS Button"</summary>
        public static string LBL_TITLE_CUSTOM_POS_BUTTON
        {
            get { return GetString("LBL_TITLE_CUSTOM_POS_BUTTON"); }
        }

        /// <summary>"Tokens"</summary>
        public static string LBL_TOKENS
        {
            get { return GetString("LBL_TOKENS"); }
        }

        /// <summary>"Transaction No."</summary>
        public static string LBL_TRANSACTION_NO
        {
            get { return GetString("LBL_TRANSACTION_NO"); }
        }

        /// <summary>"Transit Number"</summary>
        public static string LBL_TRANSIT_NUMBER
        {
            get { return GetString("LBL_TRANSIT_NUMBER"); }
        }

        /// <summary>"Transaction Mode"</summary>
        public static string LBL_TRANS_MODE
        {
            get { return GetString("LBL_TRANS_MODE"); }
        }

        /// <summary>"TRX"</summary>
        public static string LBL_TRX
        {
            get { return GetString("LBL_TRX"); }
        }

        /// <summary>"Two"</summary>
        public static string LBL_TWO
        {
            get { return GetString("LBL_TWO"); }
        }

        /// <summary>"Unassigned"</summary>
        public static string LBL_UNASSIGNED
        {
            get { return GetString("LBL_UNASSIGNED"); }
        }

        /// <summary>"User ID"</summary>
        public static string LBL_USER_ID
        {
            get { return GetString("LBL_USER_ID"); }
        }

        /// <summary>"Use Classic View"</summary>
        public static string LBL_USE_CLASSIC_VIEW
        {
            get { return GetString("LBL_USE_CLASSIC_VIEW"); }
        }

        /// <summary>"Use NETePay"</summary>
        public static string LBL_USE_NET_EPAY
        {
            get { return GetString("LBL_USE_NET_EPAY"); }
        }

        /// <summary>"Use Separator"</summary>
        public static string LBL_USE_SEPARATOR
        {
            get { return GetString("LBL_USE_SEPARATOR"); }
        }

        /// <summary>"UTG"</summary>
        public static string LBL_UTG
        {
            get { return GetString("LBL_UTG"); }
        }

        /// <summary>"Vantiv"</summary>
        public static string LBL_VANTIV
        {
            get { return GetString("LBL_VANTIV"); }
        }

        /// <summary>"VeriFone"</summary>
        public static string LBL_VERIFONE
        {
            get { return GetString("LBL_VERIFONE"); }
        }

        /// <summary>"VX805"</summary>
        public static string LBL_VX805
        {
            get { return GetString("LBL_VX805"); }
        }

        /// <summary>"Weights and Measures"</summary>
        public static string LBL_WEIGHTANDMEASURE
        {
            get { return GetString("LBL_WEIGHTANDMEASURE"); }
        }

        /// <summary>"Welcome"</summary>
        public static string LBL_WELCOME
        {
            get { return GetString("LBL_WELCOME"); }
        }

        /// <summary>"Where"</summary>
        public static string LBL_WHERE
        {
            get { return GetString("LBL_WHERE"); }
        }

        /// <summary>"Windows"</summary>
        public static string LBL_WINDOWS
        {
            get { return GetString("LBL_WINDOWS"); }
        }

        /// <summary>"Windows Device"</summary>
        public static string LBL_WINDOWS_DEVICE
        {
            get { return GetString("LBL_WINDOWS_DEVICE"); }
        }

        /// <summary>"Worldpay"</summary>
        public static string LBL_WORLDPAY
        {
            get { return GetString("LBL_WORLDPAY"); }
        }

        /// <summary>"Zero"</summary>
        public static string LBL_ZERO
        {
            get { return GetString("LBL_ZERO"); }
        }

        /// <summary>"Zoom"</summary>
        public static string LBL_ZOOM
        {
            get { return GetString("LBL_ZOOM"); }
        }

        /// <summary>"The sale end date must not be before the sale start date."</summary>
        public static string LOTMATRIX_DATE_VALIDATION
        {
            get { return GetString("LOTMATRIX_DATE_VALIDATION"); }
        }

        /// <summary>"Item Lookup Code"</summary>
        public static string LOTMATRIX_ITEMLC
        {
            get { return GetString("LOTMATRIX_ITEMLC"); }
        }

        /// <summary>"Item Type"</summary>
        public static string LOTMATRIX_ITEMTYPE
        {
            get { return GetString("LOTMATRIX_ITEMTYPE"); }
        }

        /// <summary>"Please enter a valid number."</summary>
        public static string LOTMATRIX_NUM_VALIDATON_MSG
        {
            get { return GetString("LOTMATRIX_NUM_VALIDATON_MSG"); }
        }

        /// <summary>"Barcode Format"</summary>
        public static string LOTMATRIX_PREV_BARCODE
        {
            get { return GetString("LOTMATRIX_PREV_BARCODE"); }
        }

        /// <summary>"Commission Amount"</summary>
        public static string LOTMATRIX_PREV_COMMAMT
        {
            get { return GetString("LOTMATRIX_PREV_COMMAMT"); }
        }

        /// <summary>"Commission Maximum"</summary>
        public static string LOTMATRIX_PREV_COMMMAX
        {
            get { return GetString("LOTMATRIX_PREV_COMMMAX"); }
        }

        /// <summary>"Commission Mode"</summary>
        public static string LOTMATRIX_PREV_COMMMODE
        {
            get { return GetString("LOTMATRIX_PREV_COMMMODE"); }
        }

        /// <summary>"Commission % of Profit"</summary>
        public static string LOTMATRIX_PREV_COMM_PER_PROFIT
        {
            get { return GetString("LOTMATRIX_PREV_COMM_PER_PROFIT"); }
        }

        /// <summary>"Commission % of Sale"</summary>
        public static string LOTMATRIX_PREV_COMM_PER_SALE
        {
            get { return GetString("LOTMATRIX_PREV_COMM_PER_SALE"); }
        }

        /// <summary>"Food Stampable"</summary>
        public static string LOTMATRIX_PREV_FOOD_STAM
        {
            get { return GetString("LOTMATRIX_PREV_FOOD_STAM"); }
        }

        /// <summary>"Item Not Discountable"</summary>
        public static string LOTMATRIX_PREV_ITEMNOTDISC
        {
            get { return GetString("LOTMATRIX_PREV_ITEMNOTDISC"); }
        }

        /// <summary>"Last Received"</summary>
        public static string LOTMATRIX_PREV_LASTRECE
        {
            get { return GetString("LOTMATRIX_PREV_LASTRECE"); }
        }

        /// <summary>"Last Sold"</summary>
        public static string LOTMATRIX_PREV_LASTSOLD
        {
            get { return GetString("LOTMATRIX_PREV_LASTSOLD"); }
        }

        /// <summary>"Last Updated"</summary>
        public static string LOTMATRIX_PREV_LASTUPDATE
        {
            get { return GetString("LOTMATRIX_PREV_LASTUPDATE"); }
        }

        /// <summary>"Picture Name"</summary>
        public static string LOTMATRIX_PREV_PICNAME
        {
            get { return GetString("LOTMATRIX_PREV_PICNAME"); }
        }

        /// <summary>"Price Lower Bound"</summary>
        public static string LOTMATRIX_PREV_PRICE_L_BOUND
        {
            get { return GetString("LOTMATRIX_PREV_PRICE_L_BOUND"); }
        }

        /// <summary>"Price Upper Bound"</summary>
        public static string LOTMATRIX_PREV_PRICE_U_BOUND
        {
            get { return GetString("LOTMATRIX_PREV_PRICE_U_BOUND"); }
        }

        /// <summary>"Quantity Discount"</summary>
        public static string LOTMATRIX_PREV_QUA_DIS
        {
            get { return GetString("LOTMATRIX_PREV_QUA_DIS"); }
        }

        /// <summary>"Quantity Committed"</summary>
        public static string LOTMATRIX_PREV_QUTCOMM
        {
            get { return GetString("LOTMATRIX_PREV_QUTCOMM"); }
        }

        /// <summary>"Reorder Point"</summary>
        public static string LOTMATRIX_PREV_REORDERPOINT
        {
            get { return GetString("LOTMATRIX_PREV_REORDERPOINT"); }
        }

        /// <summary>"Restock Level"</summary>
        public static string LOTMATRIX_PREV_RESTOCKLEV
        {
            get { return GetString("LOTMATRIX_PREV_RESTOCKLEV"); }
        }

        /// <summary>"Sale Price"</summary>
        public static string LOTMATRIX_PREV_SALEPRICE
        {
            get { return GetString("LOTMATRIX_PREV_SALEPRICE"); }
        }

        /// <summary>"Sale End Date"</summary>
        public static string LOTMATRIX_PREV_SALE_END_DATE
        {
            get { return GetString("LOTMATRIX_PREV_SALE_END_DATE"); }
        }

        /// <summary>"Sale Start Date"</summary>
        public static string LOTMATRIX_PREV_SALE_ST_DATE
        {
            get { return GetString("LOTMATRIX_PREV_SALE_ST_DATE"); }
        }

        /// <summary>"Tare Weight"</summary>
        public static string LOTMATRIX_PREV_TAREWT
        {
            get { return GetString("LOTMATRIX_PREV_TAREWT"); }
        }

        /// <summary>"Tare Weight %"</summary>
        public static string LOTMATRIX_PREV_TAREWT_PER
        {
            get { return GetString("LOTMATRIX_PREV_TAREWT_PER"); }
        }

        /// <summary>"Serial Number Count"</summary>
        public static string LOTMATRIX_SNCOUNT
        {
            get { return GetString("LOTMATRIX_SNCOUNT"); }
        }

        /// <summary>"Supplier"</summary>
        public static string LOTMATRIX_SUPPLIER
        {
            get { return GetString("LOTMATRIX_SUPPLIER"); }
        }

        /// <summary>"Tax"</summary>
        public static string LOTMATRIX_TAX
        {
            get { return GetString("LOTMATRIX_TAX"); }
        }

        /// <summary>"Assembly Item"</summary>
        public static string LST_ASSEBLY_ITEM
        {
            get { return GetString("LST_ASSEBLY_ITEM"); }
        }

        /// <summary>"Lot Matrix Item"</summary>
        public static string LST_LOT_MAT_ITEM
        {
            get { return GetString("LST_LOT_MAT_ITEM"); }
        }

        /// <summary>"Matrix Item"</summary>
        public static string LST_MATRIX_ITEM
        {
            get { return GetString("LST_MATRIX_ITEM"); }
        }

        /// <summary>"Standard Item"</summary>
        public static string LST_STAND_ITEM
        {
            get { return GetString("LST_STAND_ITEM"); }
        }

        /// <summary>"Department"</summary>
        public static string MASK_DEPARTMENT
        {
            get { return GetString("MASK_DEPARTMENT"); }
        }

        /// <summary>"Matrix Dimension"</summary>
        public static string MATRIXDIM_BLANKMSG_TITLE
        {
            get { return GetString("MATRIXDIM_BLANKMSG_TITLE"); }
        }

        /// <summary>"Enter at least one attribute for the dimension."</summary>
        public static string MATRIXDIM_MSG_DETAIL
        {
            get { return GetString("MATRIXDIM_MSG_DETAIL"); }
        }

        /// <summary>"Categories"</summary>
        public static string MERCH_CATEGORY
        {
            get { return GetString("MERCH_CATEGORY"); }
        }

        /// <summary>"Departments"</summary>
        public static string MERCH_DEPT
        {
            get { return GetString("MERCH_DEPT"); }
        }

        /// <summary>"Item Taxes"</summary>
        public static string MERCH_ITEM_TAXES
        {
            get { return GetString("MERCH_ITEM_TAXES"); }
        }

        /// <summary>"Sales Taxes"</summary>
        public static string MERCH_SALES_TAXES
        {
            get { return GetString("MERCH_SALES_TAXES"); }
        }

        /// <summary>"Shipping Carriers"</summary>
        public static string MERCH_SHIP_CARRIERS
        {
            get { return GetString("MERCH_SHIP_CARRIERS"); }
        }

        /// <summary>"Add"</summary>
        public static string MNU_REC_ADD
        {
            get { return GetString("MNU_REC_ADD"); }
        }

        /// <summary>"Standard"</summary>
        public static string MNU_STANDARD
        {
            get { return GetString("MNU_STANDARD"); }
        }

        /// <summary>"Store"</summary>
        public static string MNU_STORE
        {
            get { return GetString("MNU_STORE"); }
        }

        /// <summary>"Do you want to save the changes?"</summary>
        public static string MSG_ASK_SAVE
        {
            get { return GetString("MSG_ASK_SAVE"); }
        }

        /// <summary>"Please assign a GL account."</summary>
        public static string MSG_ASSIGN_GL_ACC
        {
            get { return GetString("MSG_ASSIGN_GL_ACC"); }
        }

        /// <summary>"The batches were posted."</summary>
        public static string MSG_BATCHES_POSTED
        {
            get { return GetString("MSG_BATCHES_POSTED"); }
        }

        /// <summary>"The batch was posted."</summary>
        public static string MSG_BATCH_POSTED
        {
            get { return GetString("MSG_BATCH_POSTED"); }
        }

        /// <summary>"The changes take effect the next time the program is started."</summary>
        public static string MSG_CHANGES_TO_TAKE_EFFECT
        {
            get { return GetString("MSG_CHANGES_TO_TAKE_EFFECT"); }
        }

        /// <summary>"Do you want to change the account number of this customer?"</summary>
        public static string MSG_CHANGE_CUST_ACC_NO_CONFIRM
        {
            get { return GetString("MSG_CHANGE_CUST_ACC_NO_CONFIRM"); }
        }

        /// <summary>"Serial number 1 cannot be blank."</summary>
        public static string MSG_CHECKSERIALNUM_1
        {
            get { return GetString("MSG_CHECKSERIALNUM_1"); }
        }

        /// <summary>"Serial number 2 cannot be blank."</summary>
        public static string MSG_CHECKSERIALNUM_2
        {
            get { return GetString("MSG_CHECKSERIALNUM_2"); }
        }

        /// <summary>"Serial number 3 cannot be blank."</summary>
        public static string MSG_CHECKSERIALNUM_3
        {
            get { return GetString("MSG_CHECKSERIALNUM_3"); }
        }

        /// <summary>"Please enter a valid URL."</summary>
        public static string MSG_CHECKURL
        {
            get { return GetString("MSG_CHECKURL"); }
        }

        /// <summary>"The code cannot be blank."</summary>
        public static string MSG_CODEBLANK
        {
            get { return GetString("MSG_CODEBLANK"); }
        }

        /// <summary>"A receivables account was created for customer {0}."</summary>
        public static string MSG_CREATE_ACCRECEIVABLEFOR_CUST
        {
            // Holds a {0} placeholder for the customer, filled in with string.Format.
            get { return GetString("MSG_CREATE_ACCRECEIVABLEFOR_CUST"); }
        }

        /// <summary>"Do you want to delete the selected categories?"</summary>
        public static string MSG_DELETE_CATS
        {
            get { return GetString("MSG_DELETE_CATS"); }
        }

        /// <summary>"Do you want to delete the selected customer?"</summary>
        public static string MSG_DELETE_CUSTOMRE
        {
            get { return GetString("MSG_DELETE_CUSTOMRE"); }
        }

        /// <summary>"Do you want to delete the selected task pad?"</summary>
        public static string MSG_DELETE_POSTASKPAD
        {
            get { return GetString("MSG_DELETE_POSTASKPAD"); }
        }

        /// <summary>"The dimension name must be unique."</summary>
        public static string MSG_DIMENSIONNAME_UNIQUE
        {
            get { return GetString("MSG_DIMENSIONNAME_UNIQUE"); }
        }

        /// <summary>"The alias &quot;{0}&quot; already exists."</summary>
        public static string MSG_DUPLICATEALISE
        {
            // Holds a {0} placeholder for the alias. MSG_DUPLICATE_CUSTALIAS is the variant
            // without a placeholder.
            get { return GetString("MSG_DUPLICATEALISE"); }
        }

        /// <summary>"This customer alias already exists."</summary>
        public static string MSG_DUPLICATE_CUSTALIAS
        {
            get { return GetString("MSG_DUPLICATE_CUSTALIAS"); }
        }

        /// <summary>"The serial number &quot;{0}&quot; already exists."</summary>
        public static string MSG_DUPLICATE_SERIAL_NO
        {
            // Holds a {0} placeholder for the serial number.
            get { return GetString("MSG_DUPLICATE_SERIAL_NO"); }
        }

        /// <summary>"Each POS station must do a Z-out for the new changes to take effect."</summary>
        public static string MSG_EACH_POS_MUST_Z_OUT_TO_TAKE_NEW_CHANGES
        {
            get { return GetString("MSG_EACH_POS_MUST_Z_OUT_TO_TAKE_NEW_CHANGES"); }
        }

        /// <summary>"Each POS station must be restarted for the changes to take effect."</summary>
        public static string MSG_EACH_POS_STATION_RESTARTED
        {
            get { return GetString("MSG_EACH_POS_STATION_RESTARTED"); }
        }

        /// <summary>"Please enter the tare weight."</summary>
        public static string MSG_ENTER_TARE_WEIGHT
        {
            get { return GetString("MSG_ENTER_TARE_WEIGHT"); }
        }

        /// <summary>"The layout has fewer buttons than the task pad needs."</summary>
        public static string MSG_FEWBUTTONLAYOUT
        {
            get { return GetString("MSG_FEWBUTTONLAYOUT"); }
        }

        /// <summary>"The file name cannot be blank."</summary>
        public static string MSG_FILENAME_CANNOT_BLANK
        {
            get { return GetString("MSG_FILENAME_CANNOT_BLANK"); }
        }

        /// <summary>"Please fill in all the required fields."</summary>
        public static string MSG_FILL_IN_ALL_THE_REQUIRED_FIELDS
        {
            get { return GetString("MSG_FILL_IN_ALL_THE_REQUIRED_FIELDS"); }
        }

        /// <summary>"Please enter a fixed tare weight."</summary>
        public static string MSG_FIXEDTAREWT
        {
            get { return GetString("MSG_FIXEDTAREWT"); }
        }

        /// <summary>"The items were created successfully."</summary>
        public static string MSG_ITEM_SUCCESSFULLY_CREATED
        {
            get { return GetString("MSG_ITEM_SUCCESSFULLY_CREATED"); }
        }

        /// <summary>"{0} must be unique."</summary>
        public static string MSG_NOT_UNIQUE
        {
            // Holds a {0} placeholder for the field. UNIQUE_MSG has the same text under another
            // key.
            get { return GetString("MSG_NOT_UNIQUE"); }
        }

        /// <summary>"The message cannot be blank."</summary>
        public static string MSG_POLE_BLANKMESSAGE
        {
            get { return GetString("MSG_POLE_BLANKMESSAGE"); }
        }

        /// <summary>"The message must be unique."</summary>
        public static string MSG_POLE_UNIQUEMSG
        {
            get { return GetString("MSG_POLE_UNIQUEMSG"); }
        }

        /// <summary>"This profile is in use and cannot be deleted."</summary>
        public static string MSG_PROFILEDEPENDENCY
        {
            get { return GetString("MSG_PROFILEDEPENDENCY"); }
        }

        /// <summary>"Please select a device."</summary>
        public static string MSG_SELECT_DEVICE
        {
            get { return GetString("MSG_SELECT_DEVICE"); }
        }

        /// <summary>"Please select a different item."</summary>
        public static string MSG_SELECT_DIFF_ITEM
        {
            get { return GetString("MSG_SELECT_DIFF_ITEM"); }
        }

        /// <summary>"Do you want to save the shipping address?"</summary>
        public static string MSG_SHIPPING_SAVE
        {
            get { return GetString("MSG_SHIPPING_SAVE"); }
        }

        /// <summary>"This tare is in use and cannot be deleted."</summary>
        public static string MSG_TARE_CANNOT_DELETED
        {
            get { return GetString("MSG_TARE_CANNOT_DELETED"); }
        }

        /// <summary>"The task pad name cannot be blank."</summary>
        public static string MSG_TASKPADNAME_NOTBLANK
        {
            get { return GetString("MSG_TASKPADNAME_NOTBLANK"); }
        }

        /// <summary>"The task pad name must be unique."</summary>
        public static string MSG_TASKPADNAME_UNIQUE
        {
            get { return GetString("MSG_TASKPADNAME_UNIQUE"); }
        }

        /// <summary>"Do you want to make this tender active?"</summary>
        public static string MSG_TENDER_ACTIVETENDER
        {
            get { return GetString("MSG_TENDER_ACTIVETENDER"); }
        }

        /// <summary>"The tender code cannot be blank."</summary>
        public static string MSG_TENDER_CODENOTBLANK
        {
            get { return GetString("MSG_TENDER_CODENOTBLANK"); }
        }

        /// <summary>"The tender description cannot be blank."</summary>
        public static string MSG_TENDER_DESNOTBLANK
        {
            get { return GetString("MSG_TENDER_DESNOTBLANK"); }
        }

        /// <summary>"Do you want to make this tender inactive?"</summary>
        public static string MSG_TENDER_INACTIVETENDER
        {
            get { return GetString("MSG_TENDER_INACTIVETENDER"); }
        }

        /// <summary>"The tender code and description must be unique."</summary>
        public static string MSG_TENDER_UNIQUEDATA
        {
            get { return GetString("MSG_TENDER_UNIQUEDATA"); }
        }

        /// <summary>"Please enter a valid transaction date."</summary>
        public static string MSG_TRANSACTIONDATE
        {
            get { return GetString("MSG_TRANSACTIONDATE"); }
        }

        /// <summary>"Do you want to update all transactions?"</summary>
        public static string MSG_UPDATE_FOR_ALL_TRANS
        {
            get { return GetString("MSG_UPDATE_FOR_ALL_TRANS"); }
        }

        /// <summary>"An error occurred while attempting to read the file."</summary>
        public static string MSG_WHILE_ATTEMPTING_TOREAD_FILE
        {
            get { return GetString("MSG_WHILE_ATTEMPTING_TOREAD_FILE"); }
        }

        /// <summary>"The file is not a valid XML document."</summary>
        public static string MSG_XML_DOCUMENT
        {
            get { return GetString("MSG_XML_DOCUMENT"); }
        }

        /// <summary>"Channel"</summary>
        public static string NETDISPLAYCHANEEL_DEFAULTNAME
        {
            get { return GetString("NETDISPLAYCHANEEL_DEFAULTNAME"); }
        }

        /// <summary>"Move Down"</summary>
        public static string NETDISPLAYCHANNEL_BTN_MOVEDOWN
        {
            get { return GetString("NETDISPLAYCHANNEL_BTN_MOVEDOWN"); }
        }

        /// <summary>"Move Up"</summary>
        public static string NETDISPLAYCHANNEL_BTN_MOVEUP
        {
            get { return GetString("NETDISPLAYCHANNEL_BTN_MOVEUP"); }
        }

        /// <summary>"Net Display Channel"</summary>
        public static string NETDISPLAYCHANNEL_CARDFORM_CAPTION
        {
            get { return GetString("NETDISPLAYCHANNEL_CARDFORM_CAPTION"); }
        }

        /// <summary>"Active"</summary>
        public static string NETDISPLAYCHANNEL_CHK_CAPTION
        {
            get { return GetString("NETDISPLAYCHANNEL_CHK_CAPTION"); }
        }

        /// <summary>"URLs"</summary>
        public static string NETDISPLAYCHANNEL_GRID_CAPTION
        {
            get { return GetString("NETDISPLAYCHANNEL_GRID_CAPTION"); }
        }

        /// <summary>"Name"</summary>
        public static string NETDISPLAYCHANNEL_LBL_NAME
        {
            get { return GetString("NETDISPLAYCHANNEL_LBL_NAME"); }
        }

        /// <summary>"Position"</summary>
        public static string NETDISPLAYCHANNEL_POS
        {
            get { return GetString("NETDISPLAYCHANNEL_POS"); }
        }

        /// <summary>"Net Display Channel : New"</summary>
        public static string NET_DISPLAY_CHANNELS_NEW
        {
            get { return GetString("NET_DISPLAY_CHANNELS_NEW"); }
        }

        /// <summary>"Description"</summary>
        public static string NEWMATRIX_LBL_DESC
        {
            get { return GetString("NEWMATRIX_LBL_DESC"); }
        }

        /// <summary>"Serial No."</summary>
        public static string OFFLINEINV_SERIALNO
        {
            get { return GetString("OFFLINEINV_SERIALNO"); }
        }

        /// <summary>"Serial No. 1"</summary>
        public static string OFFLINEINV_SERIALNO_1
        {
            get { return GetString("OFFLINEINV_SERIALNO_1"); }
        }

        /// <summary>"Serial No. 2"</summary>
        public static string OFFLINEINV_SERIALNO_2
        {
            get { return GetString("OFFLINEINV_SERIALNO_2"); }
        }

        /// <summary>"Serial No. 3"</summary>
        public static string OFFLINEINV_SERIALNO_3
        {
            get { return GetString("OFFLINEINV_SERIALNO_3"); }
        }

        /// <summary>"Any part of field"</summary>
        public static string OPT_ANY_PART_OF_FIELD
        {
            get { return GetString("OPT_ANY_PART_OF_FIELD"); }
        }

        /// <summary>"Beginning of field"</summary>
        public static string OPT_BEGINNING_OF_FIELD
        {
            get { return GetString("OPT_BEGINNING_OF_FIELD"); }
        }

        /// <summary>"Whole field"</summary>
        public static string OPT_WHOLE_FIELD
        {
            get { return GetString("OPT_WHOLE_FIELD"); }
        }

        /// <summary>"Payment Device Profile"</summary>
        public static string PAYMENTDEVICE
        {
            get { return GetString("PAYMENTDEVICE"); }
        }

        /// <summary>"Payment Functionality Profile"</summary>
        public static string PAYMENTFUNCTIONALITY
        {
            get { return GetString("PAYMENTFUNCTIONALITY"); }
        }

        /// <summary>"Payment Profile"</summary>
        public static string PAYMENTPROFILE
        {
            get { return GetString("PAYMENTPROFILE"); }
        }

        /// <summary>"Payment Profiles"</summary>
        public static string PAYMENTPROFILE1
        {
            get { return GetString("PAYMENTPROFILE1"); }
        }

        /// <summary>"Description"</summary>
        public static string POLE_COLUMN_DESCRIPTION
        {
            get { return GetString("POLE_COLUMN_DESCRIPTION"); }
        }

        /// <summary>"Message"</summary>
        public static string POLE_DESC_MESSAGE
        {
            get { return GetString("POLE_DESC_MESSAGE"); }
        }

        /// <summary>"Pole Display Message : New"</summary>
        public static string POLE_DISPLAY_MSG_NEW
        {
            get { return GetString("POLE_DISPLAY_MSG_NEW"); }
        }

        /// <summary>"Pole Display Message"</summary>
        public static string POLE_FORM_CAPTION
        {
            get { return GetString("POLE_FORM_CAPTION"); }
        }

        /// <summary>"And"</summary>
        public static string RADIO_AND
        {
            get { return GetString("RADIO_AND"); }
        }

        /// <summary>"Customers"</summary>
        public static string RADIO_CUSTOMERS
        {
            get { return GetString("RADIO_CUSTOMERS"); }
        }

        /// <summary>"Item"</summary>
        public static string RADIO_ITEM
        {
            get { return GetString("RADIO_ITEM"); }
        }

        /// <summary>"Or"</summary>
        public static string RADIO_OR
        {
            get { return GetString("RADIO_OR"); }
        }

        /// <summary>"The reason code cannot be blank."</summary>
        public static string REASONCODE_MSG_CODE_BLANK
        {
            get { return GetString("REASONCODE_MSG_CODE_BLANK"); }
        }

        /// <summary>"The end date must be later than the start date."</summary>
        public static string REASONCODE_MSG_DATEVALIDATE
        {
            get { return GetString("REASONCODE_MSG_DATEVALIDATE"); }
        }

        /// <summary>"Receipt Format"</summary>
        public static string RECEIPTFORMAT_FORM_CAPTION
        {
            get { return GetString("RECEIPTFORMAT_FORM_CAPTION"); }
        }

        /// <summary>"Cancelled"</summary>
        public static string RECEIPTFORMAT_LBL_CANCELLED
        {
            get { return GetString("RECEIPTFORMAT_LBL_CANCELLED"); }
        }

        /// <summary>"Cash Drop"</summary>
        public static string RECEIPTFORMAT_LBL_CASHDROP
        {
            get { return GetString("RECEIPTFORMAT_LBL_CASHDROP"); }
        }

        /// <summary>"Layaway"</summary>
        public static string RECEIPTFORMAT_LBL_LAYAWAY
        {
            get { return GetString("RECEIPTFORMAT_LBL_LAYAWAY"); }
        }

        /// <summary>"Payment"</summary>
        public static string RECEIPTFORMAT_LBL_PAYMENT
        {
            get { return GetString("RECEIPTFORMAT_LBL_PAYMENT"); }
        }

        /// <summary>"Payout"</summary>
        public static string RECEIPTFORMAT_LBL_PAYOUT
        {
            get { return GetString("RECEIPTFORMAT_LBL_PAYOUT"); }
        }

        /// <summary>"Quote"</summary>
        public static string RECEIPTFORMAT_LBL_QUOTE
        {
            get { return GetString("RECEIPTFORMAT_LBL_QUOTE"); }
        }

        /// <summary>"Report"</summary>
        public static string RECEIPTFORMAT_LBL_REPORT
        {
            get { return GetString("RECEIPTFORMAT_LBL_REPORT"); }
        }

        /// <summary>"Sales"</summary>
        public static string RECEIPTFORMAT_LBL_SALES
        {
            get { return GetString("RECEIPTFORMAT_LBL_SALES"); }
        }

        /// <summary>"Title"</summary>
        public static string RECEIPTFORMAT_LBL_TITLE
        {
            get { return GetString("RECEIPTFORMAT_LBL_TITLE"); }
        }

        /// <summary>"Work Order"</summary>
        public static string RECEIPTFORMAT_LBL_WORKORDER
        {
            get { return GetString("RECEIPTFORMAT_LBL_WORKORDER"); }
        }

        /// <summary>"Receipt Format : New"</summary>
        public static string RECEIPTFORMAT_NEWMSG
        {
            get { return GetString("RECEIPTFORMAT_NEWMSG"); }
        }

        /// <summary>"Code"</summary>
        public static string REC_USER_CODE
        {
            get { return GetString("REC_USER_CODE"); }
        }

        /// <summary>"Name"</summary>
        public static string REC_USER_NAME
        {
            get { return GetString("REC_USER_NAME"); }
        }

        /// <summary>"Register : New"</summary>
        public static string REGISTER_NEW
        {
            get { return GetString("REGISTER_NEW"); }
        }

        /// <summary>"Custom"</summary>
        public static string REPORT_GRP_CUSTOM
        {
            get { return GetString("REPORT_GRP_CUSTOM"); }
        }

        /// <summary>"Number"</summary>
        public static string SALESREP_COLUMN_NUMBER
        {
            get { return GetString("SALESREP_COLUMN_NUMBER"); }
        }

        /// <summary>"Telephone"</summary>
        public static string SALESREP_COLUMN_TELEPHONE
        {
            get { return GetString("SALESREP_COLUMN_TELEPHONE"); }
        }

        /// <summary>"Sales Representative"</summary>
        public static string SALESREP_FORM_CAPTION
        {
            get { return GetString("SALESREP_FORM_CAPTION"); }
        }

        /// <summary>"Sales Representative : New"</summary>
        public static string SALESREP_NEW_MESSAGE
        {
            get { return GetString("SALESREP_NEW_MESSAGE"); }
        }

        /// <summary>"Select"</summary>
        public static string SELECT
        {
            get { return GetString("SELECT"); }
        }

        /// <summary>"Please enter the name and address of the shipping address."</summary>
        public static string SHIPPINGADD_VALIDATION_MSG
        {
            get { return GetString("SHIPPINGADD_VALIDATION_MSG"); }
        }

        /// <summary>"Shipping Carrier : New"</summary>
        public static string SHIPPING_CARRIER_NEW
        {
            get { return GetString("SHIPPING_CARRIER_NEW"); }
        }

        /// <summary>"Shipping Carrier"</summary>
        public static string SHIPPING_FORM_CAPTION
        {
            get { return GetString("SHIPPING_FORM_CAPTION"); }
        }

        /// <summary>"Shipping Carriers"</summary>
        public static string SHIPPING_HEADER_CAPTION
        {
            get { return GetString("SHIPPING_HEADER_CAPTION"); }
        }

        /// <summary>"Shipping Service"</summary>
        public static string SHIPPING_SERVICE_CAPTION
        {
            get { return GetString("SHIPPING_SERVICE_CAPTION"); }
        }

        /// <summary>"Shipping"</summary>
        public static string SHIPPING__CAPTION
        {
            get { return GetString("SHIPPING__CAPTION"); }
        }

        /// <summary>"The signature could not be shown."</summary>
        public static string SIGN_ERRORLABEL
        {
            get { return GetString("SIGN_ERRORLABEL"); }
        }

        /// <summary>"Store Operations Manager"</summary>
        public static string STORE_OPR_MANAGER
        {
            // Dialog.Show uses this text as the caption of every error and validation box.
            get { return GetString("STORE_OPR_MANAGER"); }
        }

        /// <summary>"Store Operations Manager"</summary>
        public static string STORE_OP_MANAGER
        {
            // Same text as STORE_OPR_MANAGER, but Dialog reads STORE_OPR_MANAGER, so changing this
            // entry does not change box captions.
            get { return GetString("STORE_OP_MANAGER"); }
        }

        /// <summary>"Fax No."</summary>
        public static string SUPPLIER_COLUMN_FAXNO
        {
            get { return GetString("SUPPLIER_COLUMN_FAXNO"); }
        }

        /// <summary>"Min. Order Qty."</summary>
        public static string SUPPLIER_COLUMN_MPQ
        {
            get { return GetString("SUPPLIER_COLUMN_MPQ"); }
        }

        /// <summary>"Phone No."</summary>
        public static string SUPPLIER_COLUMN_PHNO
        {
            get { return GetString("SUPPLIER_COLUMN_PHNO"); }
        }

        /// <summary>"Cash Drawer 1"</summary>
        public static string TAB_CASH_DRAWER1
        {
            get { return GetString("TAB_CASH_DRAWER1"); }
        }

        /// <summary>"Cash Drawer 2"</summary>
        public static string TAB_CASH_DRAWER2
        {
            get { return GetString("TAB_CASH_DRAWER2"); }
        }

        /// <summary>"General"</summary>
        public static string TAB_GENERAL
        {
            get { return GetString("TAB_GENERAL"); }
        }

        /// <summary>"MICR"</summary>
        public static string TAB_MICR
        {
            get { return GetString("TAB_MICR"); }
        }

        /// <summary>"MSR"</summary>
        public static string TAB_MSR
        {
            get { return GetString("TAB_MSR"); }
        }

        /// <summary>"Net Display"</summary>
        public static string TAB_NET_DISPLAY
        {
            get { return GetString("TAB_NET_DISPLAY"); }
        }

        /// <summary>"Options"</summary>
        public static string TAB_OPTIONS
        {
            get { return GetString("TAB_OPTIONS"); }
        }

        /// <summary>"Payment Profile"</summary>
        public static string TAB_PAYMENT_PROFILE
        {
            get { return GetString("TAB_PAYMENT_PROFILE"); }
        }

        /// <summary>"PIN Pad"</summary>
        public static string TAB_PIN_PAD
        {
            get { return GetString("TAB_PIN_PAD"); }
        }

        /// <summary>"Pole Display"</summary>
        public static string TAB_POLE_DISPLAY
        {
            get { return GetString("TAB_POLE_DISPLAY"); }
        }

        /// <summary>"Scale"</summary>
        public static string TAB_SCALE
        {
            get { return GetString("TAB_SCALE"); }
        }

        /// <summary>"Scanner"</summary>
        public static string TAB_SCANNER
        {
            get { return GetString("TAB_SCANNER"); }
        }

        /// <summary>"Signature Capture"</summary>
        public static string TAB_SIGN_CAPT
        {
            get { return GetString("TAB_SIGN_CAPT"); }
        }

        /// <summary>"Touch Screen"</summary>
        public static string TAB_TOUCH_SCREEN
        {
            get { return GetString("TAB_TOUCH_SCREEN"); }
        }

        /// <summary>"Description"</summary>
        public static string TENDER_COLUMN_DESC
        {
            get { return GetString("TENDER_COLUMN_DESC"); }
        }

        /// <summary>"Display Order"</summary>
        public static string TENDER_COLUMN_DISPLAYORDER
        {
            get { return GetString("TENDER_COLUMN_DISPLAYORDER"); }
        }

        /// <summary>"Item Lookup Code"</summary>
        public static string TENDER_COLUMN_ITEMLOOKUP
        {
            get { return GetString("TENDER_COLUMN_ITEMLOOKUP"); }
        }

        /// <summary>"Service Name"</summary>
        public static string TENDER_COLUMN_SERVICENAME
        {
            get { return GetString("TENDER_COLUMN_SERVICENAME"); }
        }

        /// <summary>"Tender Denominations"</summary>
        public static string TENDER_DEN_FORM_CAPTION
        {
            get { return GetString("TENDER_DEN_FORM_CAPTION"); }
        }

        /// <summary>"Tender Type"</summary>
        public static string TENDER_FORM_CAPTION
        {
            get { return GetString("TENDER_FORM_CAPTION"); }
        }

        /// <summary>"Tender Types"</summary>
        public static string TENDER_HEADER_CAPTION
        {
            get { return GetString("TENDER_HEADER_CAPTION"); }
        }

        /// <summary>"Tender Type : New"</summary>
        public static string TENDER_NEW_MESSAGE
        {
            get { return GetString("TENDER_NEW_MESSAGE"); }
        }

        /// <summary>"Cashier Name"</summary>
        public static string TIMECLOCK_LBL_CASHIERNAME
        {
            get { return GetString("TIMECLOCK_LBL_CASHIERNAME"); }
        }

        /// <summary>"Date"</summary>
        public static string TIMECLOCK_LBL_DATE
        {
            get { return GetString("TIMECLOCK_LBL_DATE"); }
        }

        /// <summary>"Time"</summary>
        public static string TIMECLOCK_LBL_TIME
        {
            get { return GetString("TIMECLOCK_LBL_TIME"); }
        }

        /// <summary>"Time Elapsed"</summary>
        public static string TIMECLOCK_LBL_TIMEELAPSED
        {
            get { return GetString("TIMECLOCK_LBL_TIMEELAPSED"); }
        }

        /// <summary>"Mandatory"</summary>
        public static string TOKEN_MANDATORY
        {
            get { return GetString("TOKEN_MANDATORY"); }
        }

        /// <summary>"First"</summary>
        public static string TOOL_BTN_FIRST
        {
            // With TOOL_BTN_LAST, NEXT and PREV, names the same four moves as NavigatorAction's
            // FirstRecord, LastRecord, NextRecord and PreviousRecord.
            get { return GetString("TOOL_BTN_FIRST"); }
        }

        /// <summary>"Last"</summary>
        public static string TOOL_BTN_LAST
        {
            get { return GetString("TOOL_BTN_LAST"); }
        }

        /// <summary>"Next"</summary>
        public static string TOOL_BTN_NEXT
        {
            get { return GetString("TOOL_BTN_NEXT"); }
        }

        /// <summary>"Previous"</summary>
        public static string TOOL_BTN_PREV
        {
            get { return GetString("TOOL_BTN_PREV"); }
        }

        /// <summary>"Save and Close"</summary>
        public static string TOOL_BTN_SAVE1
        {
            // First of three save variants, with TOOL_BTN_SAVE2 and TOOL_BTN_SAVE3.
            get { return GetString("TOOL_BTN_SAVE1"); }
        }

        /// <summary>"Save and New"</summary>
        public static string TOOL_BTN_SAVE2
        {
            get { return GetString("TOOL_BTN_SAVE2"); }
        }

        /// <summary>"Save and Edit"</summary>
        public static string TOOL_BTN_SAVE3
        {
            get { return GetString("TOOL_BTN_SAVE3"); }
        }

        /// <summary>"Navigate"</summary>
        public static string TOOL_RIBBON_NAV
        {
            get { return GetString("TOOL_RIBBON_NAV"); }
        }

        /// <summary>"Save"</summary>
        public static string TOOL_RIBBON_SAVE
        {
            get { return GetString("TOOL_RIBBON_SAVE"); }
        }

        /// <summary>"None"</summary>
        public static string TXT_ACTION_NONE
        {
            get { return GetString("TXT_ACTION_NONE"); }
        }

        /// <summary>"Remove"</summary>
        public static string TXT_ACTION_REMOVE
        {
            get { return GetString("TXT_ACTION_REMOVE"); }
        }

        /// <summary>"(None)"</summary>
        public static string TXT_LIST_NONE
        {
            // Unlike LBL_NONE, the text is in parentheses.
            get { return GetString("TXT_LIST_NONE"); }
        }

        /// <summary>"New"</summary>
        public static string TXT_NEW
        {
            get { return GetString("TXT_NEW"); }
        }

        /// <summary>"Please select a cashier."</summary>
        public static string TimeClock_VAL_CashierID
        {
            get { return GetString("TimeClock_VAL_CashierID"); }
        }

        /// <summary>"{0} must be unique."</summary>
        public static string UNIQUE_MSG
        {
            // Same text and {0} placeholder as MSG_NOT_UNIQUE, separate entry.
            get { return GetString("UNIQUE_MSG"); }
        }

        /// <summary>"Value"</summary>
        public static string VALUE
        {
            get { return GetString("VALUE"); }
        }

        /// <summary>"Please define at least the first dimension."</summary>
        public static string VAL_ATLEAST_FIRST_DIM
        {
            get { return GetString("VAL_ATLEAST_FIRST_DIM"); }
        }

        /// <summary>"The title cannot be blank."</summary>
        public static string VAL_BLANKTITLE
        {
            get { return GetString("VAL_BLANKTITLE"); }
        }

        /// <summary>"cannot be blank or only spaces."</summary>
        public static string VAL_CANNOT_BLANCK_OR_SPACES
        {
            // The text starts in lower case with no subject, so it reads correctly only after
            // other text.
            get { return GetString("VAL_CANNOT_BLANCK_OR_SPACES"); }
        }

        /// <summary>"The category cannot be blank."</summary>
        public static string VAL_CATEGORY_NOTBLANCK
        {
            get { return GetString("VAL_CATEGORY_NOTBLANCK"); }
        }

        /// <summary>"The cell cannot be blank."</summary>
        public static string VAL_CELL_CANNOT_BLANK
        {
            get { return GetString("VAL_CELL_CANNOT_BLANK"); }
        }

        /// <summary>"The code cannot be blank."</summary>
        public static string VAL_CODEBLANCK
        {
            // Same text as MSG_CODEBLANK, separate entry.
            get { return GetString("VAL_CODEBLANCK"); }
        }

        /// <summary>"The code and description must be unique."</summary>
        public static string VAL_CODEDESCUNIQUE
        {
            get { return GetString("VAL_CODEDESCUNIQUE"); }
        }

        /// <summary>"The code must be unique."</summary>
        public static string VAL_CODEUNIQUE
        {
            get { return GetString("VAL_CODEUNIQUE"); }
        }

        /// <summary>"Do you want to delete the selected record?"</summary>
        public static string VAL_CONFIRMDELETE
        {
            get { return GetString("VAL_CONFIRMDELETE"); }
        }

        /// <summary>"Created and approved by the store."</summary>
        public static string VAL_CREATED_APPROVED_BY_RR_OPT
        {
            get { return GetString("VAL_CREATED_APPROVED_BY_RR_OPT"); }
        }

        /// <summary>"Created by the system."</summary>
        public static string VAL_CREATED_BY_GARNEREL
        {
            get { return GetString("VAL_CREATED_BY_GARNEREL"); }
        }

        /// <summary>"Please enter a valid date and time."</summary>
        public static string VAL_DATETIME
        {
            get { return GetString("VAL_DATETIME"); }
        }

        /// <summary>"The denomination cannot be zero."</summary>
        public static string VAL_DENOMINATION_NOT_ZERO
        {
            get { return GetString("VAL_DENOMINATION_NOT_ZERO"); }
        }

        /// <summary>"The description cannot be blank."</summary>
        public static string VAL_DESCCANNOTBLANK
        {
            // One of three entries with this text, with VAL_DESCRIPTIONBLANCK and
            // VAL_DESC_NOT_BLANK.
            get { return GetString("VAL_DESCCANNOTBLANK"); }
        }

        /// <summary>"The description cannot be blank."</summary>
        public static string VAL_DESCRIPTIONBLANCK
        {
            // Same text as VAL_DESCCANNOTBLANK, separate entry.
            get { return GetString("VAL_DESCRIPTIONBLANCK"); }
        }

        /// <summary>"The description cannot be blank."</summary>
        public static string VAL_DESC_NOT_BLANK
        {
            // Same text as VAL_DESCCANNOTBLANK, separate entry.
            get { return GetString("VAL_DESC_NOT_BLANK"); }
        }

        /// <summary>"The device name cannot be blank."</summary>
        public static string VAL_DEVICENAME
        {
            get { return GetString("VAL_DEVICENAME"); }
        }

        /// <summary>"The dimension needs at least one attribute."</summary>
        public static string VAL_DIM_ATLEAST_ONE_ATTR
        {
            get { return GetString("VAL_DIM_ATLEAST_ONE_ATTR"); }
        }

        /// <summary>"The dimension name cannot be blank."</summary>
        public static string VAL_DIM_CANNOT_BLANK
        {
            get { return GetString("VAL_DIM_CANNOT_BLANK"); }
        }

        /// <summary>"The dimension description cannot be blank."</summary>
        public static string VAL_DIM_DESC_CANNOT_BLANK
        {
            get { return GetString("VAL_DIM_DESC_CANNOT_BLANK"); }
        }

        /// <summary>"This account number is already in use."</summary>
        public static string VAL_DUPLICATE_ACC_NUM
        {
            get { return GetString("VAL_DUPLICATE_ACC_NUM"); }
        }

        /// <summary>"Please enter the field name."</summary>
        public static string VAL_ENTER_FIELD_NAME
        {
            get { return GetString("VAL_ENTER_FIELD_NAME"); }
        }

        /// <summary>"Please enter the matrix item code."</summary>
        public static string VAL_ENTER_MATRIX_ITEMCODE
        {
            get { return GetString("VAL_ENTER_MATRIX_ITEMCODE"); }
        }

        /// <summary>"Please enter a reason code."</summary>
        public static string VAL_ENTER_REASON_CODE
        {
            get { return GetString("VAL_ENTER_REASON_CODE"); }
        }

        /// <summary>"Please enter a unique matrix item code."</summary>
        public static string VAL_ENTER_UNIQUE_MATRIX
        {
            get { return GetString("VAL_ENTER_UNIQUE_MATRIX"); }
        }

        /// <summary>"Please enter the weight."</summary>
        public static string VAL_ENTER_WEIGHT
        {
            get { return GetString("VAL_ENTER_WEIGHT"); }
        }

        /// <summary>"The item is not available."</summary>
        public static string VAL_ITEMAVAILABLE
        {
            get { return GetString("VAL_ITEMAVAILABLE"); }
        }

        /// <summary>"The item lookup code cannot be blank."</summary>
        public static string VAL_ITEMLOOKUPCODE
        {
            get { return GetString("VAL_ITEMLOOKUPCODE"); }
        }

        /// <summary>"The item lookup code must be unique."</summary>
        public static string VAL_ITEMLOOKUPCODEUNIQUE
        {
            get { return GetString("VAL_ITEMLOOKUPCODEUNIQUE"); }
        }

        /// <summary>"{0} must be a positive number."</summary>
        public static string VAL_MUST_POSITIVE
        {
            // Holds a {0} placeholder for the field, filled in with string.Format.
            get { return GetString("VAL_MUST_POSITIVE"); }
        }

        /// <summary>"The parent quantity must be greater than zero."</summary>
        public static string VAL_PARENTQUANTITY
        {
            get { return GetString("VAL_PARENTQUANTITY"); }
        }

        /// <summary>"The payment device profile name cannot be blank."</summary>
        public static string VAL_PAYMENTDEVICEPROFILEBLANK
        {
            get { return GetString("VAL_PAYMENTDEVICEPROFILEBLANK"); }
        }

        /// <summary>"The payment device profile name must be unique."</summary>
        public static string VAL_PAYMENTDEVICEPROFILEUNIQUE
        {
            get { return GetString("VAL_PAYMENTDEVICEPROFILEUNIQUE"); }
        }

        /// <summary>"The payment functionality profile name cannot be blank."</summary>
        public static string VAL_PAYMENTFUNCTIONPROFILEBLANK
        {
            get { return GetString("VAL_PAYMENTFUNCTIONPROFILEBLANK"); }
        }

        /// <summary>"The payment functionality profile name must be unique."</summary>
        public static string VAL_PAYMENTFUNCTIONPROFILEUNIQUE
        {
            get { return GetString("VAL_PAYMENTFUNCTIONPROFILEUNIQUE"); }
        }

        /// <summary>"The payment profile name cannot be blank."</summary>
        public static string VAL_PAYMENTPROFILEBLANK
        {
            get { return GetString("VAL_PAYMENTPROFILEBLANK"); }
        }

        /// <summary>"The payment profile name must be unique."</summary>
        public static string VAL_PAYMENTPROFILEUNIQUE
        {
            get { return GetString("VAL_PAYMENTPROFILEUNIQUE"); }
        }

        /// <summary>"The port must be a number."</summary>
        public static string VAL_PORT_MUSTBE_NUMBER
        {
            get { return GetString("VAL_PORT_MUSTBE_NUMBER"); }
        }

        /// <summary>"Please select a receipt format."</summary>
        public static string VAL_RECEIPTFORMAT
        {
            get { return GetString("VAL_RECEIPTFORMAT"); }
        }

        /// <summary>"The reference number cannot be blank."</summary>
        public static string VAL_REF_NO_CANNOT_BLANK
        {
            // Same text as VAL_REF_NUMBER_BLANK, separate entry.
            get { return GetString("VAL_REF_NO_CANNOT_BLANK"); }
        }

        /// <summary>"The reference number cannot be blank."</summary>
        public static string VAL_REF_NUMBER_BLANK
        {
            // Same text as VAL_REF_NO_CANNOT_BLANK, separate entry.
            get { return GetString("VAL_REF_NUMBER_BLANK"); }
        }

        /// <summary>"The restock level must be greater than the reorder point."</summary>
        public static string VAL_RESTOCK_LEVEL_MUST_BE_GREATER
        {
            get { return GetString("VAL_RESTOCK_LEVEL_MUST_BE_GREATER"); }
        }

        /// <summary>"Please select a department."</summary>
        public static string VAL_SELECTDEPT
        {
            get { return GetString("VAL_SELECTDEPT"); }
        }

        /// <summary>"Please select the dimensions."</summary>
        public static string VAL_SELECT_DIMENSIONS
        {
            get { return GetString("VAL_SELECT_DIMENSIONS"); }
        }

        /// <summary>"Please enter the shipping address."</summary>
        public static string VAL_SHIP_ADDRESS
        {
            get { return GetString("VAL_SHIP_ADDRESS"); }
        }

        /// <summary>"Please enter the name of the shipping address."</summary>
        public static string VAL_SHIP_ADDR_NAME
        {
            get { return GetString("VAL_SHIP_ADDR_NAME"); }
        }

        /// <summary>"Each attribute should have a code."</summary>
        public static string VAL_SHOULD_HAVE_ONE_ATTR_CODE
        {
            get { return GetString("VAL_SHOULD_HAVE_ONE_ATTR_CODE"); }
        }

        /// <summary>"A signature is required."</summary>
        public static string VAL_SIGNATURE
        {
            get { return GetString("VAL_SIGNATURE"); }
        }

        /// <summary>"Please specify the list values."</summary>
        public static string VAL_SPECIFY_LIST_VAL
        {
            get { return GetString("VAL_SPECIFY_LIST_VAL"); }
        }

        /// <summary>"Please specify the maximum length."</summary>
        public static string VAL_SPECIFY_MAX_LEN
        {
            get { return GetString("VAL_SPECIFY_MAX_LEN"); }
        }

        /// <summary>"The tag-along quantity must be greater than zero."</summary>
        public static string VAL_TAGQUANTITY
        {
            get { return GetString("VAL_TAGQUANTITY"); }
        }

        /// <summary>"The title must be unique."</summary>
        public static string VAL_TITLEUNIQUE
        {
            // Same text as VAL_UNIQUETITLE, separate entry.
            get { return GetString("VAL_TITLEUNIQUE"); }
        }

        /// <summary>"The register number must be unique."</summary>
        public static string VAL_UNIQUEREGNO
        {
            get { return GetString("VAL_UNIQUEREGNO"); }
        }

        /// <summary>"The title must be unique."</summary>
        public static string VAL_UNIQUETITLE
        {
            // Same text as VAL_TITLEUNIQUE, separate entry.
            get { return GetString("VAL_UNIQUETITLE"); }
        }

        /// <summary>"The number must be unique."</summary>
        public static string VAL_UNIQUE_NUMBER
        {
            get { return GetString("VAL_UNIQUE_NUMBER"); }
        }

        /// <summary>"Add items manually"</summary>
        public static string WIZ_ADD_ITEMS_MANUALLY
        {
            get { return GetString("WIZ_ADD_ITEMS_MANUALLY"); }
        }

        /// <summary>"Define how the items are created"</summary>
        public static string WIZ_DEFINE_CREATE_MODE
        {
            get { return GetString("WIZ_DEFINE_CREATE_MODE"); }
        }

        /// <summary>"This wizard helps you create items of all types."</summary>
        public static string WIZ_HELP_TO_ALL_TYPES
        {
            get { return GetString("WIZ_HELP_TO_ALL_TYPES"); }
        }

        /// <summary>"Specify the item attributes"</summary>
        public static string WIZ_SPECIFY_ITEM_ATTRIBUTE
        {
            get { return GetString("WIZ_SPECIFY_ITEM_ATTRIBUTE"); }
        }

        /// <summary>"Welcome to the Item Wizard"</summary>
        public static string WIZ_TO_WELCOME
        {
            // Like every getter here, this returns the key itself when the entry is missing, so an
            // absent text shows up on screen rather than throwing.
            get { return GetString("WIZ_TO_WELCOME"); }
        }
    }
}
