using System.Collections;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.APP.Resources;

namespace GlobalRMS.DO
{
    /// <summary>
    /// Purchase limits: the limit itself (PL), who it holds for (PLHolder: PLID, HolderID — a
    /// customer, employee or account type, as the limit's LimitHolderType says) and what it is
    /// based on (PLEntry: PLID, BaseID — a department, category or item, as LimitBaseType says —
    /// and the item's Points).
    /// </summary>
    public class CommandPurchaseLimit : CommandBase
    {
        public DataSet SelectPurchase(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT ID, LimitCode, LimitDescription, LimitPeriod, LimitPoints, LimitValue, LimitType, LimitHolderType, " +
                "LimitBaseType, LimitActive, LimitOverride, LimitOverrideBase, LimitOverrideValue, Deleted " +
                "FROM PL WHERE ID = @ID",
                "PL", P("@ID", id));
        }

        /// <summary>True when another limit that is not deleted already has this code.</summary>
        public bool SelectDuplicateCode(SqlConnection conn, int id, string limitCode)
        {
            return Exists(conn,
                "SELECT TOP 1 ID FROM PL WHERE LimitCode = @LimitCode AND ID <> @ID AND ISNULL(Deleted, 0) = 0",
                P("@LimitCode", limitCode), P("@ID", id));
        }

        /// <summary>The customers the limit holds for (when it holds for customers).</summary>
        public DataSet SelectCustomer(SqlConnection conn, int id)
        {
            return Holders(conn, id, (int)enumLimitHolder.Customers);
        }

        /// <summary>The employees the limit holds for (when it holds for employees).</summary>
        public DataSet SelectEmployee(SqlConnection conn, int id)
        {
            return Holders(conn, id, (int)enumLimitHolder.Employees);
        }

        /// <summary>The account types the limit holds for (when it holds for account types).</summary>
        public DataSet SelectLimitAccountType(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT A.ID, A.Code, A.Description, A.AnnualInterestRate AS [Annual Interest Rate] " +
                "FROM PLHolder H INNER JOIN PL ON PL.ID = H.PLID INNER JOIN AccountType A ON A.ID = H.HolderID " +
                "WHERE H.PLID = @PLID AND PL.LimitHolderType = @HolderType ORDER BY A.Code",
                "AccountType", P("@PLID", id), P("@HolderType", (int)enumLimitHolder.AccountType));
        }

        /// <summary>The departments the limit is based on.</summary>
        public DataSet SelectDepartment(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT D.ID, D.Code, D.Name " +
                "FROM PLEntry E INNER JOIN PL ON PL.ID = E.PLID INNER JOIN Department D ON D.ID = E.BaseID " +
                "WHERE E.PLID = @PLID AND PL.LimitBaseType = @BaseType ORDER BY D.Code",
                "Department", P("@PLID", id), P("@BaseType", (int)enumLimitbaseon.Department));
        }

        /// <summary>The categories the limit is based on, with their department's name.</summary>
        public DataSet SelectCategory(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT C.ID, C.Code, C.Name, C.DepartmentID, ISNULL(D.Name, N'') AS DepartmentName " +
                "FROM PLEntry E INNER JOIN PL ON PL.ID = E.PLID INNER JOIN Category C ON C.ID = E.BaseID " +
                "LEFT JOIN Department D ON D.ID = C.DepartmentID " +
                "WHERE E.PLID = @PLID AND PL.LimitBaseType = @BaseType ORDER BY C.Code",
                "Category", P("@PLID", id), P("@BaseType", (int)enumLimitbaseon.Category));
        }

        /// <summary>The items the limit is based on, with department, category and points.</summary>
        public DataSet SelectItem(SqlConnection conn, int id)
        {
            return Fill(conn,
                "SELECT I.ID, I.ItemLookupCode, I.Description, I.ItemType, I.DepartmentID, ISNULL(D.Name, N'') AS Department, " +
                "I.CategoryID, ISNULL(C.Name, N'') AS Category, E.Points AS LimitPoints " +
                "FROM PLEntry E INNER JOIN PL ON PL.ID = E.PLID INNER JOIN Item I ON I.ID = E.BaseID " +
                "LEFT JOIN Department D ON D.ID = I.DepartmentID LEFT JOIN Category C ON C.ID = I.CategoryID " +
                "WHERE E.PLID = @PLID AND PL.LimitBaseType = @BaseType ORDER BY I.ItemLookupCode",
                "Item", P("@PLID", id), P("@BaseType", (int)enumLimitbaseon.Item));
        }

        public int UpdatePurchaseLimit(SqlTransaction tran, Hashtable hsPurchaseLimit)
        {
            return Update(tran, "PL", hsPurchaseLimit, "ID");
        }

        public int InserPurchaseLimit(SqlTransaction tran, Hashtable hsPurchaseLimit)
        {
            return Insert(tran, "PL", hsPurchaseLimit);
        }

        /// <summary>Adds a holder (customer, employee or account type ID) to the limit.</summary>
        public int InsertCustomer(SqlTransaction tran, int plID, int holderID)
        {
            Hashtable hs = new Hashtable();
            hs["PLID"] = plID;
            hs["HolderID"] = holderID;
            return Insert(tran, "PLHolder", hs);
        }

        /// <summary>Removes one holder from the limit.</summary>
        public int DeleteCustomers(SqlTransaction tran, int plID, int holderID)
        {
            return Execute(tran, "DELETE FROM PLHolder WHERE PLID = @PLID AND HolderID = @HolderID",
                P("@PLID", plID), P("@HolderID", holderID));
        }

        /// <summary>Adds a base (department, category or item ID) with its points to the limit.</summary>
        public int InsertLimitBase(SqlTransaction tran, int plID, int baseID, double points)
        {
            Hashtable hs = new Hashtable();
            hs["PLID"] = plID;
            hs["BaseID"] = baseID;
            hs["Points"] = points;
            return Insert(tran, "PLEntry", hs);
        }

        /// <summary>Removes one base from the limit.</summary>
        public int DeleteLimitBase(SqlTransaction tran, int plID, int baseID)
        {
            return Execute(tran, "DELETE FROM PLEntry WHERE PLID = @PLID AND BaseID = @BaseID",
                P("@PLID", plID), P("@BaseID", baseID));
        }

        /// <summary>Deletes the limit with its holders and bases.</summary>
        public int DeletePurchase(SqlTransaction tran, int id)
        {
            Delete(tran, "PLHolder", "PLID", id);
            Delete(tran, "PLEntry", "PLID", id);
            return Delete(tran, "PL", "ID", id);
        }

        /// <summary>Marks the limit deleted (Deleted = 1); the row stays.</summary>
        public int PLDeleted(SqlTransaction tran, int id)
        {
            return Execute(tran, "UPDATE PL SET Deleted = 1 WHERE ID = @ID", P("@ID", id));
        }

        /// <summary>Removes every holder of the limit.</summary>
        public int PLHolderDeleted(SqlTransaction tran, int plID)
        {
            return Delete(tran, "PLHolder", "PLID", plID);
        }

        /// <summary>Removes every base of the limit.</summary>
        public int PLEntryDeleted(SqlTransaction tran, int plID)
        {
            return Delete(tran, "PLEntry", "PLID", plID);
        }

        private static DataSet Holders(SqlConnection conn, int id, int holderType)
        {
            return Fill(conn,
                "SELECT C.ID, C.AccountNumber, C.LastName, C.FirstName, C.Company, C.PhoneNumber " +
                "FROM PLHolder H INNER JOIN PL ON PL.ID = H.PLID INNER JOIN Customer C ON C.ID = H.HolderID " +
                "WHERE H.PLID = @PLID AND PL.LimitHolderType = @HolderType ORDER BY C.AccountNumber",
                "Customer", P("@PLID", id), P("@HolderType", holderType));
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandPurchaseLimit CommandPurchaseLimit { get; } = new DO.CommandPurchaseLimit();
    }
}
