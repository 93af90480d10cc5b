/*
 * Builds, once per instance, a case-insensitive map from list keys to rrTable descriptions. Each
 * entry carries the grid table name, the key column, a query body without the SELECT keyword, and
 * the filter columns with their captions and value types. The constructor registers tables in two
 * passes, first its own and then AddMore, through the private Add helper, which replaces any
 * earlier entry with the same key; Lookup turns an integer column into a reference to another
 * table. TableListMgt stands apart: each indexer call builds a new rrTable that describes a lookup
 * table or the distinct values of one field.
 */
using System;
using System.Collections.Generic;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// The tables the lists show, by the key each list is opened with (GlobalRMS.TableSchema["Customer"]);
    /// keys ignore case. Each table names its grid table, key column, the default query (for lists
    /// that set none) and the columns the filter dialog offers, written as the lists' queries name
    /// them (alias A for the list's own table).
    /// </summary>
    public class TableSchema
    {
        /// <summary>
        /// Keys compare ordinally without case, so "customer" and "Customer" reach the same entry,
        /// and "journallist" as registered below also matches "JournalList".
        /// </summary>
        private readonly Dictionary<string, rrTable> _tables = new Dictionary<string, rrTable>(StringComparer.OrdinalIgnoreCase);

        public TableSchema()
        {
            // One-letter aliases keep each filter-column line short; AddMore declares them again
            // because const locals belong to their own method.
            const rrTableColumnType C = rrTableColumnType.Char;
            const rrTableColumnType I = rrTableColumnType.Integer;
            const rrTableColumnType N = rrTableColumnType.Number;
            const rrTableColumnType L = rrTableColumnType.Logical;
            const rrTableColumnType D = rrTableColumnType.DateTime;

            // Each Add takes the key, the grid table, the key column and the default query. t.Add
            // then appends filter columns as expression, caption and type, and returns the column
            // so Lookup can change it.
            rrTable t = Add("Batch", "Batch", "BatchNumber", "A.* FROM Batch A");
            t.Add("A.BatchNumber", "Batch", I); t.Add("A.RegisterID", "Register", I); t.Add("A.Status", "Status", I); t.Add("A.ClosingTime", "Closing time", D);

            t = Add("Cashier", "Cashier", "ID", "A.ID, A.Number, A.Name, A.Telephone, A.Inactive FROM Cashier A");
            t.Add("Number", "Number", C); t.Add("Name", "Name", C); t.Add("Inactive", "Inactive", L);

            t = Add("Category", "Category", "ID", "A.ID, A.Code, A.Name, A.DepartmentID FROM Category A");
            // Lookup makes the integer DepartmentID column a reference to the Department table, a
            // name that TableListMgt also lists.
            t.Add("A.Code", "Code", C); t.Add("A.Name", "Name", C); Lookup(t.Add("DepartmentID", "Department", I), "Department");

            t = Add("Customer", "Customer", "ID", "A.ID, A.AccountNumber, A.LastName, A.FirstName, A.Company, A.PhoneNumber FROM Customer A");
            t.Add("A.AccountNumber", "Account number", C); t.Add("A.LastName", "Last name", C); t.Add("A.FirstName", "First name", C);
            t.Add("A.Company", "Company", C); t.Add("A.Address", "Address", C); t.Add("A.City", "City", C); t.Add("A.State", "State", C);
            t.Add("A.Zip", "Zip", C); t.Add("A.Country", "Country", C); t.Add("A.PhoneNumber", "Phone", C);
            t.Add("A.EmailAddress", "E-mail", C); Lookup(t.Add("A.AccountTypeID", "Account type", I), "AccountType");
            t.Add("A.Employee", "Employee", L); t.Add("[CustomerAlias].[AccountAlias]", "Alias", C);

            t = Add("Department", "Department", "ID", "A.ID, A.Code, A.Name FROM Department A");
            t.Add("Code", "Code", C); t.Add("Name", "Name", C);

            t = Add("DimensionList", "ICW_Dimension", "ID", "A.ID, A.Title, A.Type FROM ICW_Dimension A");
            t.Add("A.Title", "Title", C);

            // GV reuses the Item table, but its default query keeps only rows whose ItemType is 9.
            t = Add("GV", "Item", "ID", "A.ID, A.ItemLookupCode, A.Description, A.Price FROM Item A WHERE A.ItemType = 9");
            t.Add("A.ItemLookupCode", "Item lookup code", C); t.Add("A.Description", "Description", C);

            // The same definition is registered under two keys. Each pass creates a separate
            // rrTable, so changing one key's columns at run time leaves the other unchanged.
            foreach (string key in new[] { "Item", "ItemList" })
            {
                t = Add(key, "Item", "ID", "A.ID, A.ItemLookupCode, A.Description, A.Price, A.Cost, A.ItemType FROM Item A");
                t.Add("A.ItemLookupCode", "Item lookup code", C); t.Add("A.Description", "Description", C);
                t.Add("A.ExtendedDescription", "Extended description", C); t.Add("A.SubDescription1", "Sub description 1", C);
                t.Add("A.SubDescription2", "Sub description 2", C); t.Add("A.SubDescription3", "Sub description 3", C);
                t.Add("A.Price", "Price", N); t.Add("A.Cost", "Cost", N); t.Add("A.Quantity", "On hand", N);
                Lookup(t.Add("A.DepartmentID", "Department", I), "Department"); Lookup(t.Add("A.CategoryID", "Category", I), "Category");
                Lookup(t.Add("A.SupplierID", "Supplier", I), "Supplier"); t.Add("A.Inactive", "Inactive", L);
            }

            t = Add("ItemMessage", "ItemMessage", "ID", "A.ID, A.Title, A.Message FROM ItemMessage A");
            t.Add("A.Title", "Title", C);

            t = Add("MaskProfile", "RROPT_MaskProfile", "ID", "A.ID, A.Code, A.Description FROM RROPT_MaskProfile A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C);

            foreach (string key in new[] { "MatrixItemList", "itemclass" })
            {
                t = Add(key, "ItemClass", "ID", "A.ID, A.ItemLookupCode, A.Description, A.ClassType FROM ItemClass A");
                t.Add("A.ItemLookupCode", "Item lookup code", C); t.Add("A.Description", "Description", C);
            }

            t = Add("NetDisplayChannel", "NetDisplayChannel", "ID", "A.ID, A.Name FROM NetDisplayChannel A");
            t.Add("A.Name", "Name", C);

            // For these three keys the key is also the grid table name and is concatenated into
            // the FROM clause, so the key text must be a valid table name.
            foreach (string key in new[] { "PSEFTPROFILE", "PSEFTDEVICEPROFILE", "PSEFTFUNCTIONALITYPROFILE" })
            {
                t = Add(key, key, "ID", "A.ID, A.PROFILEID, A.PROCESSORTYPE FROM " + key + " A");
                t.Add("PROFILEID", "Profile", C); t.Add("PROCESSORTYPE", "Processor", I);
            }

            t = Add("PoleDisplayMessage", "PoleDisplayMessage", "ID", "A.ID, A.Description FROM PoleDisplayMessage A");
            t.Add("A.Description", "Description", C);

            // RRSerial and Serial get identical but separate definitions of the Serial table.
            foreach (string key in new[] { "RRSerial", "Serial" })
            {
                t = Add(key, "Serial", "ID", "A.ID, A.SerialNumber, A.SerialNumber2, A.SerialNumber3, A.Status FROM Serial A");
                t.Add("A.SerialNumber", "Serial number", C); t.Add("ItemID", "Item", I); t.Add("Status", "Status", I);
            }

            t = Add("ReasonCode", "ReasonCode", "ID", "A.ID, A.Code, A.Description, A.Type FROM ReasonCode A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C); t.Add("A.Type", "Type", I);

            t = Add("SalesRepresentative", "SalesRep", "ID", "A.ID, A.Number, A.Name, A.Telephone FROM SalesRep A");
            t.Add("Number", "Number", C); t.Add("Name", "Name", C);

            t = Add("Supplier", "Supplier", "ID", "A.ID, A.Code, A.SupplierName FROM Supplier A");
            t.Add("A.Code", "Code", C); t.Add("A.SupplierName", "Name", C);

            t = Add("TaskPad", "Taskpad", "ID", "A.ID, A.TaskpadName FROM Taskpad A");
            t.Add("A.TaskpadName", "Name", C);

            t = Add("Tender", "Tender", "ID", "A.ID, A.Code, A.Description, A.AdditionalDetailType, A.Inactive FROM Tender A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C);
            t.Add("AdditionalDetailType", "Additional detail", I); t.Add("A.Inactive", "Inactive", L);

            t = Add("journallist", "Journal", "ID", "A.ID, A.BatchNumber, A.TransactionType, A.Time, A.Description FROM Journal A");
            t.Add("A.BatchNumber", "Batch", I); t.Add("A.Time", "Time", D); t.Add("A.Description", "Description", C);

            t = Add("posprofile", "MELDADEX_POSProfile", "ID", "A.ID, A.Code, A.Description FROM MELDADEX_POSProfile A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C);

            t = Add("receiptformat", "ReceiptFormat", "ID", "A.ID, A.Title, A.Description FROM ReceiptFormat A");
            t.Add("A.Title", "Title", C); t.Add("A.Description", "Description", C);

            t = Add("shippingcarrier", "ShippingCarrier", "ID", "A.ID, A.Name FROM ShippingCarrier A");
            t.Add("A.Name", "Name", C);

            // This query has no alias, so its filter expressions use the bracketed table name
            // instead of A.
            t = Add("shppingaddress", "ShipTo", "ID", "[ShipTo].ID, [ShipTo].CustomerID, [ShipTo].Name, [ShipTo].City FROM ShipTo");
            t.Add("[ShipTo].Name", "Name", C); t.Add("[ShipTo].City", "City", C); t.Add("[ShipTo].Zip", "Zip", C);

            // AddMore runs last, so a key it registered again would replace the entry made above;
            // none of its keys repeats one from this constructor.
            AddMore();
        }

        private void AddMore()
        {
            const rrTableColumnType C = rrTableColumnType.Char;
            const rrTableColumnType I = rrTableColumnType.Integer;
            const rrTableColumnType L = rrTableColumnType.Logical;
            const rrTableColumnType D = rrTableColumnType.DateTime;

            rrTable t = Add("AccountType", "AccountType", "ID", "A.ID, A.Code, A.Description FROM AccountType A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C);

            t = Add("Checks", "Checks", "ID", "A.ID, A.LookupCode, A.AccountName, A.StatusCode FROM Checks A");
            t.Add("A.LookupCode", "Lookup code", C); t.Add("A.AccountName", "Account name", C);

            t = Add("CustomButtons", "CustomButtons", "ID", "A.ID, A.Number, A.Caption, A.Description FROM CustomButtons A");
            t.Add("Caption", "Caption", C); t.Add("Description", "Description", C); t.Add("Number", "Number", I);

            t = Add("ItemCustomProperty", "ItemCustomProperty", "ID", "A.ID, A.Name, A.Type, A.Inactive FROM ItemCustomProperty A");
            t.Add("Name", "Name", C); t.Add("Inactive", "Inactive", L); t.Add("ListValue", "List values", C);

            t = Add("ItemProfile", "ICW_Profile", "ID", "A.ID, A.Code, A.Description FROM ICW_Profile A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C);

            t = Add("ItemTax", "ItemTax", "ID", "A.ID, A.Code, A.Description FROM ItemTax A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C);

            t = Add("Layout", "Layout", "ID", "A.ID, A.Name, A.Description FROM Layout A");
            t.Add("A.Name", "Name", C); t.Add("A.Description", "Description", C);

            t = Add("Panel", "Panel", "ID", "A.ID, A.Name, A.Description FROM Panel A");
            t.Add("A.Name", "Name", C); t.Add("A.Description", "Description", C);

            // The key PurchaseLimit and the grid table PL differ, so callers look tables up by
            // key, not by table name.
            t = Add("PurchaseLimit", "PL", "ID", "A.ID, A.LimitCode, A.LimitDescription FROM PL A");
            t.Add("A.LimitCode", "Code", C); t.Add("A.LimitDescription", "Description", C);

            // RECID is aliased to ID in the query, so the key column ID exists in the result.
            // CardType and ApprovalCode can be filtered on but are not in the default select.
            t = Add("ReceiptReprint", "PSAUTHTRANSACTION", "ID", "A.RECID AS ID, A.TransactionID, A.AuthTransDate, A.Amount FROM PSAUTHTRANSACTION A");
            t.Add("A.AuthTransDate", "Date", D); t.Add("A.CardType", "Card type", C); t.Add("A.ApprovalCode", "Approval code", C);

            t = Add("Register", "Register", "ID", "A.ID, A.Number, A.Description FROM Register A");
            t.Add("A.Number", "Number", I); t.Add("A.Description", "Description", C);

            t = Add("Tare", "TARECONFIG", "ID", "A.ID, A.Label, A.Weight FROM TARECONFIG A");
            t.Add("A.Label", "Label", C);

            t = Add("Tax", "Tax", "ID", "A.ID, A.Code, A.Description FROM Tax A");
            t.Add("A.Code", "Code", C); t.Add("A.Description", "Description", C);

            // Because of the LEFT JOIN, time-clock rows without a matching cashier still appear,
            // with a null Cashier; filtering uses A.CashierID through a Cashier lookup.
            t = Add("TimeClock", "TimeClock", "ID", "A.ID, C.Name AS Cashier, A.TimeIn, A.TimeOut FROM TimeClock A LEFT JOIN Cashier C ON C.ID = A.CashierID");
            Lookup(t.Add("A.CashierID", "Cashier", I), "Cashier"); t.Add("A.TimeIn", "Time in", D); t.Add("A.TimeOut", "Time out", D);

            // The default query limits the list to roles whose PrivilegesType is 0.
            t = Add("UserRoles", "UserRoles", "ID", "A.ID, A.Code, A.Name FROM UserRoles A WHERE A.PrivilegesType = 0");
            t.Add("A.Code", "Code", C); t.Add("A.Name", "Name", C);
        }

        /// <summary>The list table of that key, or null.</summary>
        public rrTable this[string key]
        {
            get
            {
                rrTable t;
                // A null key returns null before TryGetValue is reached, since TryGetValue throws
                // on a null key; unknown keys also give null, so callers must check the result.
                return key != null && _tables.TryGetValue(key, out t) ? t : null;
            }
        }

        /// <summary>
        /// Registers or replaces the entry under key and returns the new table so the caller can
        /// append filter columns; the name and key column go to the rrTable constructor and the
        /// query goes to Select.
        /// </summary>
        private rrTable Add(string key, string name, string keyColumn, string select)
        {
            rrTable t = new rrTable(name, keyColumn);
            t.Select = select;
            _tables[key] = t;
            return t;
        }

        /// <summary>
        /// Turns an integer filter column into a lookup: type Lookup, sub-type IDA, Param holding
        /// the referenced table's name (for example "Department"), and int as the source value
        /// type.
        /// </summary>
        private static void Lookup(rrTableColumn col, string table)
        {
            col.Type = rrTableColumnType.Lookup;
            col.SubType = (int)rrTableColumnSubType.IDA;
            col.Param = table;
            col.SourceColumnType = typeof(int);
        }
    }

    /// <summary>
    /// The lookup tables the filter dialogs list values from: TableList["Department"] gives the
    /// departments' ID, code and name; TableList["Item", "SubDescription1"] the distinct values of
    /// that field. Names ignore case.
    /// </summary>
    public class TableListMgt
    {
        /// <summary>
        /// Each entry lists table name, key column, code column and name column. A lookup name can
        /// differ from its table: SalesRepresentative maps to the SalesRep table. Tables with one
        /// descriptive field repeat it as both code and name, as Store does with Name.
        /// </summary>
        private readonly Dictionary<string, string[]> _lookups = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Department", new[] { "Department", "ID", "Code", "Name" } },
            { "Category", new[] { "Category", "ID", "Code", "Name" } },
            { "Supplier", new[] { "Supplier", "ID", "Code", "SupplierName" } },
            { "AccountType", new[] { "AccountType", "ID", "Code", "Description" } },
            { "Tax", new[] { "Tax", "ID", "Code", "Description" } },
            { "ItemTax", new[] { "ItemTax", "ID", "Code", "Description" } },
            { "SalesRep", new[] { "SalesRep", "ID", "Number", "Name" } },
            { "SalesRepresentative", new[] { "SalesRep", "ID", "Number", "Name" } },
            { "Cashier", new[] { "Cashier", "ID", "Number", "Name" } },
            { "Tender", new[] { "Tender", "ID", "Code", "Description" } },
            { "ReasonCode", new[] { "ReasonCode", "ID", "Code", "Description" } },
            { "Currency", new[] { "Currency", "ID", "Description", "Description" } },
            { "Store", new[] { "Store", "ID", "Name", "Name" } },
            { "Register", new[] { "Register", "ID", "Number", "Description" } },
            { "ShippingCarrier", new[] { "ShippingCarrier", "ID", "Name", "Name" } },
            { "ItemMessage", new[] { "ItemMessage", "ID", "Title", "Title" } },
            { "Taskpad", new[] { "Taskpad", "ID", "TaskpadName", "TaskpadName" } },
            { "ReceiptFormat", new[] { "ReceiptFormat", "ID", "Title", "Description" } },
        };

        /// <summary>The lookup table of that name: ID, code and name (a table not listed: ID, Code, Name).</summary>
        public rrTable this[string table]
        {
            get
            {
                // A null or empty name gives null instead of a default table.
                if (string.IsNullOrEmpty(table)) return null;
                string[] d;
                // An unlisted name is used as the table itself with the usual columns: "Layout"
                // becomes table Layout with ID, Code and Name, and nothing checks that those
                // columns exist.
                if (!_lookups.TryGetValue(table, out d)) d = new[] { table, "ID", "Code", "Name" };
                // A new rrTable is built on every access, so a caller can change the result
                // without affecting later lookups.
                rrTable t = new rrTable(d[0], d[1]);
                t.CodeColumn = d[2];
                t.NameColumn = d[3];
                return t;
            }
        }

        /// <summary>The distinct values of one field of a table.</summary>
        public rrTable this[string table, string field]
        {
            get
            {
                // A missing field falls back to the one-argument indexer, so ["Department", null]
                // gives the same result as ["Department"]; that indexer repeats the table check.
                if (string.IsNullOrEmpty(field)) return this[table];
                if (string.IsNullOrEmpty(table)) return null;
                string[] d;
                // Listed names map to their real table, so ("SalesRepresentative", "Name") reads
                // table SalesRep. The key column is left null.
                rrTable t = new rrTable(_lookups.TryGetValue(table, out d) ? d[0] : table, null);
                t.CodeColumn = field;
                t.NameColumn = field;
                // The field serves as both code and name, and DistinctField marks the table as the
                // distinct values of that field.
                t.DistinctField = true;
                return t;
            }
        }
    }
}
