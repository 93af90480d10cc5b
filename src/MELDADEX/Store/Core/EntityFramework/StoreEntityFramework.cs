/*
 * Reads and writes the AR_Account and AR_AccountLink tables with plain SQL, opening a connection
 * for each call. Each service keeps a reference to the owning object and asks it for a connection
 * through Open. For the shared Instance, built with no connection string, Open reads the current
 * session's string each time. EntityService maps a model type to its table, runs SELECT * and
 * hands every row to the model's own Read. AccountService turns a model into parallel column and
 * value arrays and lets Save build either an UPDATE or an INSERT from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.Store.Core.EntityFramework.Models;

namespace MELDADEX.Store.Core.EntityFramework
{
    /// <summary>
    /// The store database's receivables accounts as objects: ARAccountService finds them,
    /// ARService saves accounts and their links. Works on the session's store database.
    /// </summary>
    public class MELDADEXStoreEntityFramework
    {
        /// <summary>
        /// Built with a null connection string, so creating it touches no database; the session
        /// only has to be open by the first query.
        /// </summary>
        private static readonly MELDADEXStoreEntityFramework _instance = new MELDADEXStoreEntityFramework(null);

        private readonly string _connectionString;

        public MELDADEXStoreEntityFramework(string connectionString)
        {
            _connectionString = connectionString;
            ARAccountService = new EntityService(this);
            ARService = new AccountService(this);
        }

        /// <summary>The store database of the session.</summary>
        public static MELDADEXStoreEntityFramework Instance
        {
            get { return _instance; }
        }

        public EntityService ARAccountService { get; private set; }

        public AccountService ARService { get; private set; }

        internal SqlConnection Open()
        {
            // The session string is read on every call, so the instance follows whichever session
            // is open at the time.
            string cs = _connectionString ?? global::GlobalRMS.DbRms.Session.ConnectionString;
            SqlConnection cn = new SqlConnection(cs);
            // The caller owns the open connection and must dispose it; both services wrap it in
            // using.
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Reads accounts (ARAccountModel, table AR_Account) and links (ARAccountLinkModel, table
        /// AR_AccountLink).
        /// </summary>
        public class EntityService
        {
            private readonly MELDADEXStoreEntityFramework _db;

            internal EntityService(MELDADEXStoreEntityFramework db)
            {
                _db = db;
            }

            /// <summary>
            /// The rows of T's table that meet where (an SQL condition; empty for all), in the
            /// order orderBy names (empty for the table's order).
            /// </summary>
            public List<T> FindBy<T>(string where, string orderBy) where T : class, new()
            {
                // TableOf throws NotSupportedException for any other type before a connection is
                // opened.
                string table = TableOf(typeof(T));
                string sql = "SELECT * FROM [" + table + "]";
                // where and orderBy become part of the statement text, so they must be SQL over
                // the table's columns. For example, where "GroupID = 2" with orderBy "Number"
                // gives SELECT * FROM [AR_Account] WHERE GroupID = 2 ORDER BY Number.
                if (!string.IsNullOrWhiteSpace(where)) sql += " WHERE " + where;
                if (!string.IsNullOrWhiteSpace(orderBy)) sql += " ORDER BY " + orderBy;

                List<T> result = new List<T>();
                using (SqlConnection cn = _db.Open())
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    // No matching rows give an empty list, not null.
                    while (r.Read())
                    {
                        T item = new T();
                        // TableOf has already rejected every other type, so the item is one of the
                        // two models. The cast goes through object because C# does not cast a type
                        // parameter straight to a class.
                        ARAccountModel account = item as ARAccountModel;
                        if (account != null) account.Read(r);
                        else ((ARAccountLinkModel)(object)item).Read(r);
                        result.Add(item);
                    }
                }
                return result;
            }

            private static string TableOf(Type type)
            {
                if (type == typeof(ARAccountModel)) return "AR_Account";
                if (type == typeof(ARAccountLinkModel)) return "AR_AccountLink";
                throw new NotSupportedException(type.Name + " is not an entity of the store database.");
            }
        }

        /// <summary>
        /// Writes accounts and account links: a row with ID 0 is added (and gets its new ID and a
        /// SyncGuid), any other is updated.
        /// </summary>
        public class AccountService
        {
            private readonly MELDADEXStoreEntityFramework _db;

            internal AccountService(MELDADEXStoreEntityFramework db)
            {
                _db = db;
            }

            public void AccountSave(ARAccountModel model)
            {
                if (model == null) throw new ArgumentNullException("model");
                // Each account gets a SyncGuid before its first write, so both inserted and
                // updated rows carry one.
                if (!model.SyncGuid.HasValue) model.SyncGuid = Guid.NewGuid();
                // A blank Name is filled from the name parts the same way CopyFrom builds it.
                if (string.IsNullOrWhiteSpace(model.Name))
                    model.Name = ARAccountModel.FullName(model.FirstName, model.MiddleName, model.LastName, model.Suffix);

                // columns and values are parallel arrays that Save pairs by position, so a column
                // added here needs its value at the same place below.
                string[] columns =
                {
                    "Number", "Name", "FirstName", "LastName", "MiddleName", "Suffix", "PhoneNumber", "GroupID",
                    "StatementType", "CreditLimit", "CreditLimitCheck", "ManagerID", "DateOpened", "LastUpdated",
                    "SyncGuid", "CustomText1", "CustomText2", "CustomText3", "CustomText4", "CustomText5",
                    "CustomNumber1", "CustomNumber2", "CustomNumber3", "CustomNumber4", "CustomNumber5",
                    "CustomDate1", "CustomDate2", "CustomDate3", "CustomDate4", "CustomDate5"
                };
                object[] values =
                {
                    model.Number, model.Name, model.FirstName, model.LastName, model.MiddleName, model.Suffix,
                    model.DetailName == null ? null : model.DetailName.Phone, model.GroupID, model.StatementType,
                    model.CreditLimit, model.CreditLimitCheck, model.ManagerID, Date(model.DateOpened), Date(model.LastUpdated),
                    model.SyncGuid, model.CustomText1, model.CustomText2, model.CustomText3, model.CustomText4, model.CustomText5,
                    model.CustomNumber1, model.CustomNumber2, model.CustomNumber3, model.CustomNumber4, model.CustomNumber5,
                    model.CustomDate1, model.CustomDate2, model.CustomDate3, model.CustomDate4, model.CustomDate5
                };
                // An update leaves ID as it was; an insert replaces the 0 with the identity the
                // database assigned.
                model.ID = Save("AR_Account", model.ID, columns, values);
            }

            public void AccountLinkSave(ARAccountLinkModel link)
            {
                if (link == null) throw new ArgumentNullException("link");
                if (!link.SyncGuid.HasValue) link.SyncGuid = Guid.NewGuid();
                link.ID = Save("AR_AccountLink", link.ID,
                    new[] { "LinkID", "AccountID", "LinkType", "SyncGuid" },
                    new object[] { link.LinkID, link.AccountID, link.LinkType, link.SyncGuid });
            }

            /// <summary>
            /// Turns MinValue, the models' empty date, into null, which Save sends as a database
            /// NULL.
            /// </summary>
            private static object Date(DateTime value)
            {
                return value == DateTime.MinValue ? (object)null : value;
            }

            private int Save(string table, int id, string[] columns, object[] values)
            {
                using (SqlConnection cn = _db.Open())
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    for (int i = 0; i < columns.Length; i++)
                        cmd.Parameters.AddWithValue("@" + columns[i], values[i] ?? DBNull.Value);

                    // Any positive ID updates; 0, or a negative ID, inserts.
                    if (id > 0)
                    {
                        string[] set = new string[columns.Length];
                        for (int i = 0; i < columns.Length; i++) set[i] = "[" + columns[i] + "] = @" + columns[i];
                        cmd.CommandText = "UPDATE [" + table + "] SET " + string.Join(", ", set) + " WHERE ID = @ID";
                        cmd.Parameters.AddWithValue("@ID", id);
                        // An ID that matches no row updates nothing and throws, rather than
                        // inserting a row.
                        if (cmd.ExecuteNonQuery() != 1)
                            throw new InvalidOperationException(table + " has no row with ID " + id + ".");
                        return id;
                    }

                    // ID is not in the column list, so the database assigns it, and SCOPE_IDENTITY
                    // returns that new value as a decimal, hence Convert. For a link, the
                    // statement is INSERT INTO [AR_AccountLink] ([LinkID], [AccountID],
                    // [LinkType], [SyncGuid]) VALUES (@LinkID, @AccountID, @LinkType, @SyncGuid).
                    cmd.CommandText = "INSERT INTO [" + table + "] ([" + string.Join("], [", columns) + "]) VALUES (@"
                        + string.Join(", @", columns) + "); SELECT SCOPE_IDENTITY()";
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }
    }

    /// <summary>Messages of the store's data rules.</summary>
    public static class LabelResource
    {
        public const string PHONENUMBER_INVALID_FORMAT = "The phone number does not match the format the customer policy requires.";
    }
}
