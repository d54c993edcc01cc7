/*
 * Runs an SQL Server process for the tests and gives them a connection plus helpers to clear,
 * insert and query rows. The constructor starts the server on a new temporary data folder with the
 * repository's schema, and waits until its first output line says it is listening. Only after that
 * does it open the connection through DBclass. Insert and Rows turn the properties of an anonymous
 * object into parameters. Dispose closes the connection, stops the server and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MachineMain.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a fresh data folder with db/schema.sql, at the address
    /// DBConfig.xml names, and gives the tests a connection for their own rows.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        /// <summary>
        /// Clear deletes from these tables in this order. Any table missing from the list keeps its
        /// rows between tests.
        /// </summary>
        private static readonly string[] Tables =
        {
            "SalesAccount", "MarketCustom", "SalesPerson", "PRODMODEL", "Person", "JobFeedBackList", "ProduceArrange",
            "EternalSample", "PlateList", "JobList", "PageDemand", "JobLineList", "SalesPiece", "EternalMachine",
            "EternalWorker", "WorkOutput", "WorkOutputDetail", "WorkOutputSum", "StockShop", "EternalCostWorkTime",
            "JobParaPrintColor", "CODELIST"
        };

        private readonly Process server;
        /// <summary>
        /// The GUID gives each fixture its own data folder under the temp path.
        /// </summary>
        private readonly string dataFolder = Path.Combine(Path.GetTempPath(), "machinemain-tests-" + Guid.NewGuid().ToString("N"));

        public TestDatabase()
        {
            Assembly assembly = typeof(TestDatabase).Assembly;
            // First throws if the assembly carries no metadata with that key.
            Func<string, string> metadata = key => assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == key).Value;
            string root = metadata("RepositoryRoot");
            string standIn = Path.Combine(root, "stubs", "SqlServer", "bin", metadata("Configuration"), "net10.0", "SqlServerStandIn.dll");
            server = Process.Start(new ProcessStartInfo("dotnet",
                "\"" + standIn + "\" --user erp --password Erp#2026 --data \"" + dataFolder + "\" \"" + Path.Combine(root, "db", "schema.sql") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the server writes its first line. A null means its output closed before
            // any line was written.
            string line = server.StandardOutput.ReadLine();
            if (line == null || !line.Contains("listening"))
            {
                throw new InvalidOperationException("The SQL Server stand-in did not start.");
            }
            // The connection is made only after the server reports that it is listening.
            database = new DBclass(true);
        }

        // Kept, so that its finalizer does not close the connection.
        private readonly DBclass database;

        public SqlConnection Connection { get { return database.SqlCon; } }

        /// <summary>Empties every table, so each test starts from its own rows.</summary>
        public void Clear()
        {
            foreach (string table in Tables)
            {
                // Table names come only from the fixed list above, so the string concatenation
                // here takes no outside text.
                new SqlCommand("delete from " + table, Connection).ExecuteNonQuery();
            }
        }

        /// <summary>Inserts one row; the properties of values are the columns.</summary>
        public void Insert(string table, object values)
        {
            // For example, new { SalesID = "XS1", Name = "x" } becomes "insert into T
            // (SalesID,Name) values (@SalesID,@Name)".
            PropertyInfo[] columns = values.GetType().GetProperties();
            Command("insert into " + table + " (" + string.Join(",", columns.Select(c => c.Name))
                + ") values (" + string.Join(",", columns.Select(c => "@" + c.Name)) + ")", values).ExecuteNonQuery();
        }

        public DataTable Rows(string sql, object parameters = null)
        {
            DataTable table = new DataTable();
            // Tests also pass update and delete statements here, which come back as an empty
            // table.
            new SqlDataAdapter(Command(sql, parameters)).Fill(table);
            return table;
        }

        /// <summary>A command whose @parameters are the properties of parameters.</summary>
        private SqlCommand Command(string sql, object parameters)
        {
            SqlCommand command = new SqlCommand(sql, Connection);
            foreach (PropertyInfo p in parameters == null ? new PropertyInfo[0] : parameters.GetType().GetProperties())
            {
                // A null value is sent as DBNull, because SqlClient rejects a parameter whose
                // value is null. A parameter the SQL never uses, such as SeePrice alongside
                // "delete from Person", is simply ignored.
                command.Parameters.AddWithValue("@" + p.Name, p.GetValue(parameters) ?? DBNull.Value);
            }
            return command;
        }

        public void Dispose()
        {
            // The connection is closed before the server is killed, then the process exit is
            // awaited before the folder is deleted.
            Connection.Close();
            server.Kill();
            server.WaitForExit();
            Directory.Delete(dataFolder, true);
        }
    }

    /// <summary>
    /// Ties the collection name "database" to a single TestDatabase, created before the first test
    /// and disposed after the last.
    /// </summary>
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<TestDatabase>
    {
    }
}
