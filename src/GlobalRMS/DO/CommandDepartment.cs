using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace GlobalRMS.DO
{
    /// <summary>Department rows (ID, HQID, Code, Name) and their categories.</summary>
    public class CommandDepartment : CommandBase
    {
        private const string DepartmentWithCategories =
            "SELECT D.ID, D.HQID, D.Code, D.Name, ISNULL(C.ID, 0) AS CatID, ISNULL(C.HQID, 0) AS CatHQID, " +
            "ISNULL(C.Code, N'') AS [Category Code], ISNULL(C.Name, N'') AS [Category Name] " +
            "FROM Department D ";

        /// <summary>
        /// The department, one row per category (CatID, CatHQID, "Category Code", "Category Name");
        /// a department without categories gives one row with CatID 0.
        /// </summary>
        public DataSet SelectDepartmentFromID(SqlConnection conn, int departmentID)
        {
            return Fill(conn,
                DepartmentWithCategories + "LEFT JOIN Category C ON C.DepartmentID = D.ID WHERE D.ID = @ID ORDER BY C.Name",
                "Department", P("@ID", departmentID));
        }

        /// <summary>Every department with each of its categories (departments without categories left out).</summary>
        public DataSet SelectAllDepartments(SqlConnection conn)
        {
            return Fill(conn,
                DepartmentWithCategories + "INNER JOIN Category C ON C.DepartmentID = D.ID ORDER BY D.Name, C.Name",
                "Department");
        }

        /// <summary>All departments (ID, HQID, Code, Name) by name.</summary>
        public DataSet SelectAllDepartmentList(SqlConnection conn)
        {
            return Fill(conn, "SELECT ID, HQID, Code, Name FROM Department ORDER BY Name", "Department");
        }

        /// <summary>True when another department already has this code.</summary>
        public bool SelectDuplicateCode(SqlConnection conn, int id, string code)
        {
            return Exists(conn, "SELECT TOP 1 ID FROM Department WHERE Code = @Code AND ID <> @ID",
                P("@Code", code), P("@ID", id));
        }

        public int UpdateDepartment(SqlTransaction tran, Hashtable hsDept)
        {
            return Update(tran, "Department", hsDept, "ID");
        }

        public int InsertDepartment(SqlTransaction tran, Hashtable hsDept)
        {
            return Insert(tran, "Department", hsDept);
        }

        public int DeleteDepartment(SqlTransaction tran, int departmentID)
        {
            return Delete(tran, "Department", "ID", departmentID);
        }

        /// <summary>Deletes the categories of a department.</summary>
        public int DeleteCategory(SqlTransaction tran, int departmentID)
        {
            return Delete(tran, "Category", "DepartmentID", departmentID);
        }
    }
}

namespace GlobalRMS
{
    public partial class DbCommands
    {
        public DO.CommandDepartment CommandDepartment { get; } = new DO.CommandDepartment();
    }
}
