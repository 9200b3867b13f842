// Stand-in for System.Data.OleDb that hands the work to Mono.Data.Sqlite, so the source connection string names a SQLite file
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Compiled into the library as an internal class, so inside it this one is used instead of
    /// System.Data's (warning CS0436) and outside it nothing clashes.
    /// </summary>
    internal sealed class OleDbConnection
    {
        internal readonly SqliteConnection Inner;

        /// <summary>
        /// The connection string names the SQLite file ("Provider=...;Data Source=/path/source.db").
        /// The Provider key means nothing to SQLite and is dropped; a missing file fails at Open
        /// instead of being created empty.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            builder.Remove("Provider");
            builder["FailIfMissing"] = "True";
            Inner = new SqliteConnection(builder.ConnectionString);
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }
    }

    internal sealed class OleDbCommand
    {
        private readonly SqliteCommand inner;

        public OleDbCommand(string text, OleDbConnection conn)
        {
            inner = new SqliteCommand(text, conn.Inner);
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(inner.ExecuteReader()); }
    }

    internal sealed class OleDbDataReader
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// The column is found by name, ignoring case; NULL comes back as DBNull, as from OLE DB.
        /// </summary>
        public object this[string name] { get { return inner.GetValue(inner.GetOrdinal(name)); } }

        public bool Read() { return inner.Read(); }

        public bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }

        public void Close() { inner.Close(); }
    }
}
