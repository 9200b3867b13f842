/*
 * Builds a new SQLite database file in the temp folder on each call, using the SELRIRO.sql schema
 * found beside the test binaries. It wraps a connection to that file in a SelriRo context that
 * carries the fixed Login as its user id.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace EvteRex.Tests
{
    /// <summary>
    /// A new database file built from the schema that ships with the library.
    /// </summary>
    public static class TestDatabase
    {
        public const string Login = @"DOMAIN\jsmith";

        public static string CreateFile()
        {
            // A GUID in the name keeps the files of separate tests apart.
            string path = Path.Combine(Path.GetTempPath(), "evterex-" + Guid.NewGuid().ToString("N") + ".db");
            using (var connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The whole script runs as one command, so it must create every table the tests
                // use.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SELRIRO.sql"));
                command.ExecuteNonQuery();
            }
            return path;
        }

        public static SelriRo Open(string path)
        {
            return new SelriRo(new SQLiteConnection("Data Source=" + path + ";User Id=" + Login));
        }

        public static SelriRo Open()
        {
            // Each call gets its own new file, so tests using this overload share no rows.
            return Open(CreateFile());
        }
    }
}
