// Stand-in for System.Data.SQLite: connection, provider factory, transaction and the SQL functions the EF6 generator emits; hands the work to Mono.Data.Sqlite
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public sealed class SQLiteFactory : DbProviderFactory
    {
        public static readonly SQLiteFactory Instance = new SQLiteFactory();

        public override DbCommand CreateCommand() { return new SQLiteCommand(); }
        public override DbConnection CreateConnection() { return new SQLiteConnection(); }
        public override DbParameter CreateParameter() { return new SQLiteParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new SQLiteConnectionStringBuilder(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new SQLiteCommandBuilder(); }
        public override DbDataAdapter CreateDataAdapter() { return new SQLiteDataAdapter(); }
    }

    public sealed class SQLiteConnection : DbConnection
    {
        // Keys handed on to Mono.Data.Sqlite; all others (e.g. "User Id") stay readable through ConnectionString only.
        static readonly string[] PassedKeys =
        {
            "Data Source", "DataSource", "Uri", "Version", "Read Only", "FailIfMissing", "Journal Mode", "Synchronous",
            "Password", "Page Size", "Cache Size", "Max Page Count", "Default Timeout", "Legacy Format", "Pooling",
        };

        static SQLiteConnection()
        {
            SqliteFunction.RegisterFunction(typeof(CharIndexFunction));
            SqliteFunction.RegisterFunction(typeof(DiffDaysFunction));
        }

        readonly SqliteConnection inner = new SqliteConnection();
        string connectionString = "";

        public SQLiteConnection() { }
        public SQLiteConnection(string connectionString) { ConnectionString = connectionString; }

        internal SqliteConnection Inner { get { return inner; } }
        /// <summary>
        /// Only stored: nothing in this stub reads Flags, while the real connection changes its
        /// behaviour by the flags set.
        /// </summary>
        public SQLiteConnectionFlags Flags { get; set; } = SQLiteConnectionFlags.Default;

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                // Keys outside PassedKeys, such as "Foreign Keys" or "DateTimeFormat", have no
                // effect on the database here, whereas the real SQLiteConnection applies them.
                var all = ParseConnectionString(value, false, false);
                var passed = new DbConnectionStringBuilder();
                foreach (var key in PassedKeys)
                    if (all.ContainsKey(key)) passed[key] = all[key];
                inner.ConnectionString = passed.ConnectionString;
                connectionString = value ?? "";
            }
        }

        public override string Database { get { return "main"; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }
        protected override DbProviderFactory DbProviderFactory { get { return SQLiteFactory.Instance; } }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public override void Open()
        {
            inner.Open();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (inner.State == ConnectionState.Closed) return;
            inner.Close();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public new SQLiteCommand CreateCommand() { return new SQLiteCommand(this); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        public new SQLiteTransaction BeginTransaction() { return (SQLiteTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Mono.Data.Sqlite knows ReadCommitted (BEGIN) and Serializable (BEGIN IMMEDIATE) only.
            bool deferred = isolationLevel == IsolationLevel.ReadCommitted || isolationLevel == IsolationLevel.ReadUncommitted;
            return new SQLiteTransaction(this, inner.BeginTransaction(deferred ? IsolationLevel.ReadCommitted : IsolationLevel.Serializable));
        }

        public static SortedList<string, string> ParseConnectionString(string connectionString, bool allowNameOnly, bool strict)
        {
            var list = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
                foreach (string key in builder.Keys)
                    list[key] = Convert.ToString(builder[key], CultureInfo.InvariantCulture);
            }
            catch (ArgumentException)
            {
                // Name-only parts such as a bare "ISO8601" manifest token: kept as keys with an empty value.
                foreach (var part in connectionString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = part.IndexOf('=');
                    if (part.Trim().Length > 0) list[(eq < 0 ? part : part.Substring(0, eq)).Trim()] = eq < 0 ? "" : part.Substring(eq + 1).Trim();
                }
            }
            return list;
        }

        public static string FindKey(SortedList<string, string> items, string key, string defValue)
        {
            string value;
            return items != null && key != null && items.TryGetValue(key, out value) ? value : defValue;
        }

        public static object TryParseEnum(Type type, string value, bool ignoreCase)
        {
            if (string.IsNullOrEmpty(value)) return null;
            try { return Enum.Parse(type, value, ignoreCase); }
            catch (ArgumentException) { return null; }
            catch (OverflowException) { return null; }
        }
    }

    public sealed class SQLiteTransaction : DbTransaction
    {
        readonly SQLiteConnection connection;
        bool completed;

        internal SQLiteTransaction(SQLiteConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; }
        public new SQLiteConnection Connection { get { return completed ? null : connection; } }
        protected override DbConnection DbConnection { get { return Connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit() { Inner.Commit(); completed = true; }
        public override void Rollback() { Inner.Rollback(); completed = true; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !completed) { Inner.Dispose(); completed = true; }
            base.Dispose(disposing);
        }
    }

    // CHARINDEX(find, within[, start]): 1-based position of find in within (ordinal), 0 when absent; EF6 emits it for string Contains/IndexOf.
    [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class CharIndexFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args.Length < 2 || args[0] is DBNull || args[1] is DBNull || args[0] == null || args[1] == null) return null;
            string find = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            string within = Convert.ToString(args[1], CultureInfo.InvariantCulture);
            int start = args.Length > 2 && !(args[2] is DBNull) ? Math.Max(Convert.ToInt32(args[2], CultureInfo.InvariantCulture) - 1, 0) : 0;
            return start > within.Length ? 0L : within.IndexOf(find, start, StringComparison.Ordinal) + 1L;
        }
    }

    // DiffDays(a, b): number of day boundaries from a to b (like SQL Server's DATEDIFF(day, a, b)); EF6 emits it for DbFunctions.DiffDays.
    [SqliteFunction(Name = "DiffDays", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class DiffDaysFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime a, b;
            if (!SQLiteConvert.TryToDateTime(args[0], out a) || !SQLiteConvert.TryToDateTime(args[1], out b)) return null;
            return (long)(b.Date - a.Date).TotalDays;
        }
    }
}
