/*
 * Reads and writes Category rows through the CommandBase helpers, and DbCommands exposes one
 * shared instance as CommandCategory. The selects return a DataSet whose table is named
 * "Category". The writes take a Hashtable of column names to values, run in the caller's
 * transaction and key on ID.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Category rows (ID, HQID, Code, Name, DepartmentID).</summary>
    public class CommandCategory : CommandBase
    {
        /// <summary>The category with its department's name as "Department Name".</summary>
        public DataSet SelectCategoryFromID(SqlConnection conn, int categoryID)
        {
            // The LEFT JOIN keeps a category that has no department, and ISNULL gives that
            // category an empty department name instead of NULL.
            return Fill(conn,
                "SELECT C.ID, C.HQID, C.Code, C.Name, C.DepartmentID, ISNULL(D.Name, N'') AS [Department Name] " +
                "FROM Category C LEFT JOIN Department D ON D.ID = C.DepartmentID WHERE C.ID = @ID",
                "Category", P("@ID", categoryID));
        }

        /// <summary>The categories of one department, by name.</summary>
        public DataSet SelectCategoryFromDeptID(SqlConnection conn, int departmentID)
        {
            return Fill(conn,
                "SELECT ID, HQID, Code, Name, DepartmentID FROM Category WHERE DepartmentID = @DepartmentID ORDER BY Name",
                "Category", P("@DepartmentID", departmentID));
        }

        /// <summary>True when another category already has this code.</summary>
        public bool SelectDuplicateCode(SqlConnection conn, int id, string code)
        {
            // ID <> @ID leaves out the category itself, so saving it with its own unchanged code
            // is not a duplicate. With an ID that no row has, every category is checked.
            return Exists(conn, "SELECT TOP 1 ID FROM Category WHERE Code = @Code AND ID <> @ID",
                P("@Code", code), P("@ID", id));
        }

        public int UpdateCategory(SqlTransaction tran, Hashtable hsCat)
        {
            return Update(tran, "Category", hsCat, "ID");
        }

        public int InsertCategory(SqlTransaction tran, Hashtable hsCat)
        {
            return Insert(tran, "Category", hsCat);
        }

        public int DeleteCategory(SqlTransaction tran, int id)
        {
            return Delete(tran, "Category", "ID", id);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandCategory CommandCategory { get; } = new DO.CommandCategory();
    }
}
