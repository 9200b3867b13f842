/*
 * Runs MELDENOSynchronizationViewModel against a CMDB database file and a separate SQLite source
 * file, then checks the items it writes. Each test instance seeds CI types 42 to 54, each sharing
 * the same seven attribute types, and builds the source from a schema script plus one insert per
 * source table. Synchronize runs the view model in a context of its own. The first test checks the
 * items and values one run creates; the second changes source rows and checks that another run
 * updates those items in place.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using EvteRex.ViewModels.CMDB;
using Xunit;

namespace EvteRex.Tests
{
    /// <summary>
    /// xUnit builds a new instance per test, so the constructor and Dispose give every test its own
    /// pair of files.
    /// </summary>
    public class MELDENOSynchronizationTests : IDisposable
    {
        // Attribute types every CI type 42..54 shares: Id (int), FQDN (text), AD state (bool), CPU
        // cores (int), DateFrom (date), employee number (double), department text (text).
        private static readonly Dictionary<int, EnumValueType> AttributeTypes = new Dictionary<int, EnumValueType>
        {
            { 31, EnumValueType.Number }, { 32, EnumValueType.Text }, { 20, EnumValueType.Boolean }, { 64, EnumValueType.Number },
            { 38, EnumValueType.Date }, { 13, EnumValueType.Float }, { 114, EnumValueType.Text },
        };

        /// <summary>
        /// The DateFrom and DateTo pair most rows use; DateFrom is expected back in attribute 38.
        /// </summary>
        private const string Dates = "'2024-01-02', '2024-12-31'";

        // Per source table: its CI type number, the CI names it gives and its rows. The first two
        // AD_Servers rows share Id 1, so they give one CI; other tables reuse Ids 1 and 2.
        private static readonly (int Type, string[] Names, string Insert)[] Sources =
        {
            (42, new[] { "ad1", "ad2" }, "INSERT INTO AD_Servers (Id, Hostname, FQDN, State, DateFrom, DateTo) VALUES (1, 'ad1', 'ad1.example', 1, " + Dates + "), (1, 'ad1 again', 'dup.example', 0, " + Dates + "), (2, 'ad2', 'ad2.example', 0, " + Dates + ")"),
            (43, new[] { "apm" }, "INSERT INTO APM_NEW (Id, Nazev) VALUES (1, 'apm')"),
            (44, new[] { "base" }, "INSERT INTO CMDB_Base (Id, DeviceName, DateFrom, DateTo) VALUES (2, 'base', " + Dates + ")"),
            (45, new[] { "cpu" }, "INSERT INTO CMDB_CPU (Id, HostName, ProcessorNymberCores, DateFrom, DateTo) VALUES (5, 'cpu', 8, " + Dates + ")"),
            (46, new[] { "dc" }, "INSERT INTO CMDB_DataCenter (Id, HostName, DateFrom, DateTo) VALUES (6, 'dc', " + Dates + ")"),
            (48, new[] { "disk" }, "INSERT INTO CMDB_Disk (Id, HostName, DateFrom, DateTo) VALUES (7, 'disk', " + Dates + ")"),
            (47, new[] { "ram" }, "INSERT INTO CMDB_RAM (Id, HostName, DateFrom, DateTo) VALUES (8, 'ram', " + Dates + ")"),
            (54, new[] { "warranty" }, "INSERT INTO CMDB_Warranty (Id, HostName, WarrantyEndDate, DateFrom, DateTo) VALUES (9, 'warranty', '2027-01-01', " + Dates + ")"),
            (52, new[] { "esx" }, "INSERT INTO ESX (Id, HostName, FQDN, DateFrom, DateTo) VALUES (10, 'esx', 'esx.example', " + Dates + ")"),
            (50, new[] { "O'Brien" }, "INSERT INTO Nexpose (jmeno_zarizeni, DateFrom, DateTo) VALUES ('O''Brien', " + Dates + ")"),
            (49, new[] { "os" }, "INSERT INTO OS_Stats (ID, OS, Obdobi, DateFrom, DateTo) VALUES (11, 'os', '2024-05-01', " + Dates + ")"),
            (51, new[] { "emp" }, "INSERT INTO SAP_Employee (employeeID, logonname, employeeNumber, DateFrom, DateTo) VALUES (12, 'emp', 420999999.25, '2024-01-02 08:00:00', '2024-12-31')"),
            (53, new[] { "R'n'D" }, "INSERT INTO SAP_ORG (Dep, Des, DateFrom, DateTo) VALUES ('R''n''D', 'research', " + Dates + ")"),
        };

        private readonly string path = TestDatabase.CreateFile();
        /// <summary>
        /// A unique temp name, so instances never share a source database.
        /// </summary>
        private readonly string source = Path.Combine(Path.GetTempPath(), "meldeno-" + Guid.NewGuid().ToString("N") + ".db");

        public MELDENOSynchronizationTests()
        {
            using (var db = TestDatabase.Open(this.path))
            {
                // Raw inserts, because the ids matter and EF leaves identity keys to the database.
                var sql = AttributeTypes.Select(a => $"INSERT INTO TCIAttributeType (Id, ValueType) VALUES ({a.Key}, {(int)a.Value});").ToList();
                for (int type = 42; type <= 54; type++)
                {
                    // Only type 42 gets AutoSynchronization, and only its items are expected to
                    // carry that flag.
                    sql.Add($"INSERT INTO TCIType (Id, Flags) VALUES ({type}, {(type == 42 ? (int)CITypeFlags.AutoSynchronization : 0)});");
                    // Every type shares all seven attribute types, so every created item is
                    // expected to hold seven attributes.
                    sql.AddRange(AttributeTypes.Keys.Select(a => $"INSERT INTO TCIAttributeTypeShare (CITypeId, AttributeTypeId) VALUES ({type}, {a});"));
                }

                db.Database.ExecuteSqlCommand(string.Join("\n", sql));
            }

            // The schema must exist before the inserts; the insert texts have no terminators, so
            // they are joined with semicolons.
            this.Source(File.ReadAllText(Path.Combine(RepositoryRoot(), "stubs", "OleDb", "MELDENO.sql")));
            this.Source(string.Join(";\n", Sources.Select(s => s.Insert)));
        }

        public void Dispose()
        {
            File.Delete(this.source);
            File.Delete(this.path);
        }

        private static string RepositoryRoot()
        {
            // Climbs from the test binary's directory until it finds one containing stubs/OleDb.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "OleDb")))
            {
                dir = dir.Parent;
            }

            return dir.FullName;
        }

        private void Source(string sql)
        {
            // Each call opens a fresh connection and runs the whole text as one command, which
            // SQLite executes statement by statement.
            using (var connection = new SQLiteConnection("Data Source=" + this.source))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        // Each run gets its own context, as a scheduled job would.
        private void Synchronize()
        {
            using (var db = TestDatabase.Open(this.path))
            {
                new MELDENOSynchronizationViewModel(db, "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + this.source).Synchronize();
            }
        }

        private static TCIAttribute Attribute(TCI ci, int attributeTypeId)
        {
            // Single fails if the item has no attribute of that type or more than one.
            return ci.Attributes.Single(a => a.AttributeTypeId == attributeTypeId);
        }

        [Fact]
        public void FirstRunCreatesOneCiPerKeyWithTheMappedValues()
        {
            this.Synchronize();

            using (var db = TestDatabase.Open(this.path))
            {
                foreach (var s in Sources)
                {
                    // Type 42 gives two items from three rows, because the two Id 1 rows merge
                    // into one item.
                    Assert.Equal(s.Names, db.TCI.Where(c => c.TypeId == s.Type).Select(c => c.Name).OrderBy(n => n).ToArray());
                }

                List<TCI> cis = db.TCI.ToList();
                Assert.All(cis, c => Assert.Equal(AttributeTypes.Count, c.Attributes.Count));
                // Guids are uppercase hex with hyphens, 36 characters inside braces.
                Assert.All(cis, c => Assert.Matches("^{[0-9A-F-]{36}}$", c.Guid));
                Assert.All(cis, c => Assert.Equal(c.TypeId == 42 ? EnumCIFlags.AutoSynchronization : (EnumCIFlags?)null, c.Flags));

                // ad1 takes its name and FQDN from the first Id 1 row, not from its duplicate.
                TCI ad1 = cis.Single(c => c.Name == "ad1");
                // Where stores the key condition that finds the source row again on later runs.
                Assert.Equal("Id = 1", ad1.Where);
                Assert.Equal(1, Attribute(ad1, 31).Number);
                Assert.Equal("ad1.example", Attribute(ad1, 32).String);
                // The boolean state is stored in Number as 1 or 0.
                Assert.Equal(1, Attribute(ad1, 20).Number);
                Assert.Equal(new DateTime(2024, 1, 2), Attribute(ad1, 38).Date);
                Assert.Equal(0, Attribute(cis.Single(c => c.Name == "ad2"), 20).Number);
                Assert.Equal(8, Attribute(cis.Single(c => c.Name == "cpu"), 64).Number);
                Assert.Equal(420999999.25, Attribute(cis.Single(c => c.Name == "emp"), 13).Float);
                Assert.Equal("research", Attribute(cis.Single(c => c.Name == "R'n'D"), 114).String);
                // Nexpose rows have no Id, so the key is jmeno_zarizeni, with the apostrophe
                // doubled as in an SQL literal.
                Assert.Equal("jmeno_zarizeni = 'O''Brien'", cis.Single(c => c.TypeId == 50).Where);
            }
        }

        [Fact]
        public void NextRunUpdatesTheSameCisAndCreatesNothing()
        {
            this.Synchronize();
            // Renames one AD row and clears its state, raises the cores to 16, moves the Nexpose
            // DateFrom and changes the SAP_ORG text before the second run.
            this.Source("UPDATE AD_Servers SET Hostname = 'ad1 renamed', FQDN = 'new.example', State = 0 WHERE Hostname = 'ad1';" +
                        "UPDATE CMDB_CPU SET ProcessorNymberCores = 16;" +
                        "UPDATE Nexpose SET DateFrom = '2025-03-04';" +
                        "UPDATE SAP_ORG SET Des = 'development'");
            List<int> before;
            using (var db = TestDatabase.Open(this.path))
            {
                before = db.TCI.OrderBy(c => c.Id).Select(c => c.Id).ToList();
            }

            this.Synchronize();

            using (var db = TestDatabase.Open(this.path))
            {
                // Same ids in the same order: the second run neither created nor deleted items.
                Assert.Equal(before, db.TCI.OrderBy(c => c.Id).Select(c => c.Id).ToList());
                // Still seven attributes per item, so values were updated in place rather than
                // added.
                Assert.Equal(before.Count * AttributeTypes.Count, db.TCI.Sum(c => c.Attributes.Count));

                // Looked up by its Where text, because the name itself has changed.
                TCI ad1 = db.TCI.Single(c => c.TypeId == 42 && c.Where == "Id = 1");
                Assert.Equal("ad1 renamed", ad1.Name);
                Assert.Equal("new.example", Attribute(ad1, 32).String);
                Assert.Equal(0, Attribute(ad1, 20).Number);
                Assert.Equal(16, Attribute(db.TCI.Single(c => c.TypeId == 45), 64).Number);

                // The Where texts holding an apostrophe find their CIs again.
                Assert.Equal(new DateTime(2025, 3, 4), Attribute(db.TCI.Single(c => c.TypeId == 50), 38).Date);
                Assert.Equal("development", Attribute(db.TCI.Single(c => c.TypeId == 53), 114).String);
            }
        }
    }
}
