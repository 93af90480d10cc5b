/*
 * Supplies the data tables that item screens bind to lookup lists, either built in memory from
 * enum values or literals, or read from the RMS database. In-memory tables all have an ID and a
 * Description column, except the grid column list, which has only a Description column. Database
 * lists are each read with a connection opened from DbRms.Session.ConnectionString for that one
 * select and closed straight after. Department data is cached: LoadDepartmentWithCategories must
 * run before Departments or Department() return anything. The tax list is likewise kept in a
 * static field that Tax() fills and Taxes exposes.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using GlobalRMS;
using MELDADEX.APP.Core.Shared.Models;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Stateless apart from its static fields, which all callers in the process share; nothing here
    /// locks them, so concurrent callers can overwrite each other's cached tables.
    /// </summary>
    public class PreviewData
    {
        /// <summary>
        /// Set only by LoadDepartmentWithCategories and read by Departments and Department(); it
        /// stays null until that load runs.
        /// </summary>
        private static DataSet dsDeptWithCat;
        /// <summary>
        /// These three fields are rebuilt on every get of ItemTypes, QuantityView and
        /// GridDisplayColumn, so each holds only the table most recently handed out.
        /// </summary>
        private static DataTable dtItem;
        private static DataTable dtQtyView;
        private static DataTable dtGridDisplay;
        /// <summary>
        /// Shared by Tax() and the Taxes property: Tax() fills it from the database, and Taxes
        /// reads or replaces it without a database call.
        /// </summary>
        private static DataTable dtTax;

        /// <summary>
        /// Load Department with Categories and Subcategories
        /// </summary>
        public static DataSet Departments
        {
            // Returns the cached set as it stands and never loads it, so it is null before
            // LoadDepartmentWithCategories has run.
            get { return PreviewData.dsDeptWithCat; }
        }

        /// <summary>
        /// Each call reads every department again on a new connection and replaces the cached set,
        /// so calling it again refreshes Departments and Department().
        /// </summary>
        public static void LoadDepartmentWithCategories()
        {
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            // The select is given an open connection and its result replaces any previously cached
            // set.
            dsDeptWithCat = DbRms.DO.CommandDepartment.SelectAllDepartments(conn);
            conn.Close();
        }

        /// <summary>
        /// Item type
        /// </summary>
        public static DataTable ItemTypes
        {
            // Builds a new table on each get, so two controls bound to ItemTypes never share rows;
            // the field dtItem keeps only the last one built.
            get
            {
                //define the table
                dtItem = new DataTable();

                //Set Columns:  Value, Display
                DataColumn dcID = new DataColumn("ID");
                // A DataColumn created with only a name holds strings, so the integer IDs are
                // stored as text and a caller matching a selected ID against an int must convert
                // it.
                dtItem.Columns.Add(dcID);
                DataColumn dcDesc = new DataColumn("Description");
                dtItem.Columns.Add(dcDesc);

                // Rows appear in the order they are added here, not in enum value order, and that
                // is the order a bound list shows.
                DataRow rItemTypes1 = dtItem.NewRow();
                // ID is the enum member's integer value and Description its name as text, for
                // example "Merchandise", so renaming an enum member changes the text users see.
                rItemTypes1["ID"] = Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.Merchandise);
                rItemTypes1["Description"] = Convert.ToString(MELDADEX.APP.Core.Shared.Contracts.ItemType.Merchandise);
                dtItem.Rows.Add(rItemTypes1);

                DataRow rItemTypes2 = dtItem.NewRow();
                rItemTypes2["ID"] = Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.Service);
                rItemTypes2["Description"] = Convert.ToString(MELDADEX.APP.Core.Shared.Contracts.ItemType.Service);
                dtItem.Rows.Add(rItemTypes2);

                DataRow rItemTypes1a = dtItem.NewRow();
                rItemTypes1a["ID"] = Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.NormalKit);
                rItemTypes1a["Description"] = Convert.ToString(MELDADEX.APP.Core.Shared.Contracts.ItemType.NormalKit);
                dtItem.Rows.Add(rItemTypes1a);

                DataRow rItemTypes4 = dtItem.NewRow();
                rItemTypes4["ID"] = Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.Prepay);
                rItemTypes4["Description"] = Convert.ToString(MELDADEX.APP.Core.Shared.Contracts.ItemType.Prepay);
                dtItem.Rows.Add(rItemTypes4);

                DataRow rItemTypes6 = dtItem.NewRow();
                rItemTypes6["ID"] = Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.Rental);
                rItemTypes6["Description"] = Convert.ToString(MELDADEX.APP.Core.Shared.Contracts.ItemType.Rental);
                dtItem.Rows.Add(rItemTypes6);

                DataRow rItemTypes5 = dtItem.NewRow();
                rItemTypes5["ID"] = Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.BOMkit);
                rItemTypes5["Description"] = Convert.ToString(MELDADEX.APP.Core.Shared.Contracts.ItemType.BOMkit);
                dtItem.Rows.Add(rItemTypes5);

                DataRow rItemTypes3a = dtItem.NewRow();
                rItemTypes3a["ID"] = Convert.ToInt32(MELDADEX.APP.Core.Shared.Contracts.ItemType.ResetDate);
                rItemTypes3a["Description"] = Convert.ToString(MELDADEX.APP.Core.Shared.Contracts.ItemType.ResetDate);
                dtItem.Rows.Add(rItemTypes3a);

                // Returns the same instance now stored in dtItem.
                return dtItem;
            }
        }

        /// <summary>
        /// Barcode Type
        /// </summary>
        public static DataTable BarcodeType
        {
            // Unlike ItemTypes, this table is kept in no field, so each get returns an independent
            // table with sixteen rows.
            get
            {
                //define the table
                DataTable dtBarcodeType = new DataTable();

                //Set Columns:  Value, Display
                DataColumn dcID = new DataColumn("ID");
                dtBarcodeType.Columns.Add(dcID);
                DataColumn dcDesc = new DataColumn("Description");
                dtBarcodeType.Columns.Add(dcDesc);

                DataRow rItemTypes1 = dtBarcodeType.NewRow();
                // IDs are literal numbers running 0 to 15 in insertion order, so each row's ID
                // equals its row index, for example row 13 has ID 13 and "EAN13"; inserting a row
                // in the middle would break that match.
                rItemTypes1["ID"] = 0;
                rItemTypes1["Description"] = "NONE";
                dtBarcodeType.Rows.Add(rItemTypes1);

                DataRow rItemTypes2 = dtBarcodeType.NewRow();
                rItemTypes2["ID"] = 1;
                rItemTypes2["Description"] = "2 of 5";
                dtBarcodeType.Rows.Add(rItemTypes2);

                DataRow rItemTypes3 = dtBarcodeType.NewRow();
                rItemTypes3["ID"] = 2;
                rItemTypes3["Description"] = "Interleaved 2 of 5";
                dtBarcodeType.Rows.Add(rItemTypes3);

                DataRow rItemTypes4 = dtBarcodeType.NewRow();
                rItemTypes4["ID"] = 3;
                rItemTypes4["Description"] = "3 of 9";
                dtBarcodeType.Rows.Add(rItemTypes4);

                DataRow rItemTypes5 = dtBarcodeType.NewRow();
                rItemTypes5["ID"] = 4;
                rItemTypes5["Description"] = "Codabar";
                dtBarcodeType.Rows.Add(rItemTypes5);

                DataRow rItemTypes6 = dtBarcodeType.NewRow();
                rItemTypes6["ID"] = 5;
                rItemTypes6["Description"] = "3 of 9 (extended)";
                dtBarcodeType.Rows.Add(rItemTypes6);

                DataRow rItemTypes7 = dtBarcodeType.NewRow();
                rItemTypes7["ID"] = 6;
                rItemTypes7["Description"] = "Code 128A";
                dtBarcodeType.Rows.Add(rItemTypes7);

                DataRow rItemTypes8 = dtBarcodeType.NewRow();
                rItemTypes8["ID"] = 7;
                rItemTypes8["Description"] = "Code 128B";
                dtBarcodeType.Rows.Add(rItemTypes8);

                DataRow rItemTypes9 = dtBarcodeType.NewRow();
                rItemTypes9["ID"] = 8;
                rItemTypes9["Description"] = "Code 128C";
                dtBarcodeType.Rows.Add(rItemTypes9);

                DataRow rItemTypes10 = dtBarcodeType.NewRow();
                rItemTypes10["ID"] = 9;
                rItemTypes10["Description"] = "UPCA";
                dtBarcodeType.Rows.Add(rItemTypes10);

                DataRow rItemTypes11 = dtBarcodeType.NewRow();
                rItemTypes11["ID"] = 10;
                rItemTypes11["Description"] = "MSI";
                dtBarcodeType.Rows.Add(rItemTypes11);

                DataRow rItemTypes12 = dtBarcodeType.NewRow();
                rItemTypes12["ID"] = 11;
                rItemTypes12["Description"] = "Code93";
                dtBarcodeType.Rows.Add(rItemTypes12);

                DataRow rItemTypes13 = dtBarcodeType.NewRow();
                rItemTypes13["ID"] = 12;
                rItemTypes13["Description"] = "Extended Code93";
                dtBarcodeType.Rows.Add(rItemTypes13);

                DataRow rItemTypes14 = dtBarcodeType.NewRow();
                rItemTypes14["ID"] = 13;
                rItemTypes14["Description"] = "EAN13";
                dtBarcodeType.Rows.Add(rItemTypes14);

                DataRow rItemTypes15 = dtBarcodeType.NewRow();
                rItemTypes15["ID"] = 14;
                rItemTypes15["Description"] = "EAN8";
                dtBarcodeType.Rows.Add(rItemTypes15);

                DataRow rItemTypes16 = dtBarcodeType.NewRow();
                rItemTypes16["ID"] = 15;
                rItemTypes16["Description"] = "Postnet";
                dtBarcodeType.Rows.Add(rItemTypes16);

                return dtBarcodeType;
            }
        }

        /// <summary>
        /// Item Tax
        /// </summary>
        /// <returns></returns>
        public static DataTable ItemTax()
        {
            // The empty table made first is replaced by whatever SelectItemTax returns, on a
            // connection used only for this call.
            DataTable result = new DataTable();
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            result = DbRms.DO.CommandItem.SelectItemTax(conn);
            conn.Close();
            return result;
        }

        public static DataTable Tax()
        {
            // Unlike ItemTax(), the result is also stored in dtTax, so later reads of Taxes return
            // it without another database call.
            dtTax = new DataTable();
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            dtTax = DbRms.DO.CommandItemMessage.SelectTax(conn);
            conn.Close();
            return dtTax;
        }

        /// <summary>
        /// Only the first table of the returned set is used; Tables[0] throws
        /// IndexOutOfRangeException if the set has no tables.
        /// </summary>
        public static DataTable ItemMessages()
        {
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            DataSet result = DbRms.DO.CommandItemMessage.SelectItemMessageList(conn);
            conn.Close();
            return result.Tables[0];
        }

        /// <summary>
        /// Reads or replaces the cached tax table directly; it is null until Tax() runs or a caller
        /// sets it, and the next Tax() call overwrites any value set here.
        /// </summary>
        public static DataTable Taxes
        {
            get { return dtTax; }
            set { dtTax = value; }
        }

        /// <summary>
        /// Item 7 day schedule
        /// </summary>
        /// <returns></returns>
        public static DataTable Schedule()
        {
            // Read fresh on every call and not cached, so two calls return separate tables.
            DataTable result = new DataTable();
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            result = DbRms.DO.CommandItem.SelectSchedule(conn);
            conn.Close();
            return result;
        }

        /// <summary>
        /// Mix and Match Discount Scheme
        /// </summary>
        /// <returns></returns>
        public static DataTable MixMatchDiscountScheme()
        {
            // Same single-select pattern as Schedule(): new connection, one select, close, return
            // the result uncached.
            DataTable result = new DataTable();
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            result = DbRms.DO.CommandItem.SelectMixMatchScheme(conn);
            conn.Close();
            return result;
        }

        /// <summary>
        /// Buy X items and GetY Items for Z Amount Discount Scheme
        /// </summary>
        /// <returns></returns>
        public static DataTable BuyXGetYForZDiscountScheme()
        {
            // Same uncached single-select pattern, here for the buy-X-get-Y-for-Z schemes.
            DataTable result = new DataTable();
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            result = DbRms.DO.CommandItem.SelectBuyXScheme(conn);
            conn.Close();
            return result;
        }

        /// <summary>
        /// Quantity View Combobox;
        /// </summary>
        public static DataTable QuantityView
        {
            get
            {
                // Rebuilt on every get; Columns.Add with only a name creates string columns, so
                // the enum values in ID are stored as text.
                dtQtyView = new DataTable();
                dtQtyView.Columns.Add("ID");
                dtQtyView.Columns.Add("Description");

                DataRow rQtyView = dtQtyView.NewRow();
                // ID is the integer value of each enumQuantityView member and Description its
                // name, for example "OnHand".
                rQtyView["ID"] = Convert.ToInt32(enumQuantityView.OnHand);
                rQtyView["Description"] = Convert.ToString(enumQuantityView.OnHand);
                dtQtyView.Rows.Add(rQtyView);

                DataRow rQtyView2 = dtQtyView.NewRow();
                rQtyView2["ID"] = Convert.ToInt32(enumQuantityView.Committed);
                rQtyView2["Description"] = Convert.ToString(enumQuantityView.Committed);
                dtQtyView.Rows.Add(rQtyView2);

                DataRow rQtyView3 = dtQtyView.NewRow();
                rQtyView3["ID"] = Convert.ToInt32(enumQuantityView.Available);
                rQtyView3["Description"] = Convert.ToString(enumQuantityView.Available);
                dtQtyView.Rows.Add(rQtyView3);

                DataRow rQtyView4 = dtQtyView.NewRow();
                rQtyView4["ID"] = Convert.ToInt32(enumQuantityView.OnOrder);
                rQtyView4["Description"] = Convert.ToString(enumQuantityView.OnOrder);
                dtQtyView.Rows.Add(rQtyView4);

                DataRow rQtyView5 = dtQtyView.NewRow();
                rQtyView5["ID"] = Convert.ToInt32(enumQuantityView.TransferOut);
                rQtyView5["Description"] = Convert.ToString(enumQuantityView.TransferOut);
                dtQtyView.Rows.Add(rQtyView5);

                return dtQtyView;
            }
        }

        /// <summary>
        /// Grid Display Combobox;
        /// </summary>
        public static DataTable GridDisplayColumn
        {
            get
            {
                // Holds a single Description column with one row per DisplayGridColumns member
                // named here, built fresh on each get.
                dtGridDisplay = new DataTable();
                dtGridDisplay.Columns.Add("Description");

                // Each object array supplies one value per column in column order, so with one
                // column it fills Description only.
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.BarcodeFormat) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.BinLocation) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.Cost) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.ExtendedDescription) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.Inactive) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.MSRP) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.Notes) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.PriceA) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.PriceB) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.PriceC) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.ProfitMargin) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.Quantity) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.ReorderPoint) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.RestockLevel) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.SaleEndDate) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.SalePrice) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.SaleStartDate) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.SubDescription1) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.SubDescription2) });
                dtGridDisplay.Rows.Add(new object[] { Convert.ToString(DisplayGridColumns.SubDescription3) });

                return dtGridDisplay;
            }
        }

        /// <summary>
        /// Converts the value to text and tries to parse it as a double with invariant culture and
        /// NumberStyles.Any, which allows surrounding spaces, a sign, thousands separators, a
        /// decimal point, an exponent, parentheses and the currency symbol. For example "1,234.5"
        /// and " -7 " give true, while "12a" gives false; a null value becomes an empty string and
        /// gives false.
        /// </summary>
        public static bool IsNumeric(object Expression)
        {
            bool IsNumber;
            double retNum;
            IsNumber = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return IsNumber;
        }

        /// <summary>
        /// Reason Code Inventory Manual Adjustment
        /// </summary>
        /// <returns></returns>
        public static DataTable ReasonCodeInventoryManualAdjustment()
        {
            // Same pattern as the other single-select readers; the result is not cached.
            DataTable result = new DataTable();
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            result = DbRms.DO.CommandItem.SelectReasonCodeInventoryManualAdjustment(conn);
            conn.Close();
            return result;
        }

        /// <summary>
        /// Reads the first table of the cached department set, so it throws a
        /// NullReferenceException if LoadDepartmentWithCategories has not run yet.
        /// </summary>
        public static DataTable Department()
        {
            return Departments.Tables[0];
        }

        /// <summary>
        /// Quantity Type discount where type is greater than 0
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectQuantityDiscountWithTypeGreaterThan0()
        {
            // Returns only the first table of the set, read on a connection used for this call
            // alone.
            SqlConnection conn = new SqlConnection(DbRms.Session.ConnectionString);
            conn.Open();
            DataSet ds = DbRms.DO.CommandItem.SelectQuantityDiscountWithTypeGreaterThan0(conn);
            conn.Close();
            return ds.Tables[0];
        }
    }
}
