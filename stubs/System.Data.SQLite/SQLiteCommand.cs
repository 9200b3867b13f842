// Stand-in for System.Data.SQLite: command, parameters and data reader; hands the work to Mono.Data.Sqlite
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public sealed class SQLiteCommand : DbCommand, ICloneable
    {
        // EF6's generator checks "last_rows_affected()" after INSERT/UPDATE; stock SQLite calls it changes().
        static readonly Regex LastRowsAffected = new Regex(@"\blast_rows_affected\s*\(\s*\)", RegexOptions.IgnoreCase);
        // It writes DateTime.Now as STRFTIME(f, 'now') and DateTime.UtcNow as STRFTIME(f, 'now', 'utc'), but SQLite's 'now' is UTC already.
        static readonly Regex GeneratorNow = new Regex(@"STRFTIME\('(%Y-%m-%d %H:%M:%S|%s|%J)', 'now'(, 'utc')?\)");
        readonly SQLiteParameterCollection parameters = new SQLiteParameterCollection();
        SqliteCommand running;

        public SQLiteCommand() { }
        public SQLiteCommand(string commandText) { CommandText = commandText; }
        public SQLiteCommand(SQLiteConnection connection) { Connection = connection; }
        public SQLiteCommand(string commandText, SQLiteConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; } = true;
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;
        public new SQLiteConnection Connection { get; set; }
        public new SQLiteTransaction Transaction { get; set; }
        public new SQLiteParameterCollection Parameters { get { return parameters; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SQLiteConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SQLiteTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbParameter CreateDbParameter() { return new SQLiteParameter(); }
        public override void Prepare() { }
        public override void Cancel() { var cmd = running; if (cmd != null) cmd.Cancel(); }

        public object Clone()
        {
            var copy = new SQLiteCommand(CommandText, Connection)
            {
                Transaction = Transaction, CommandTimeout = CommandTimeout, CommandType = CommandType,
                DesignTimeVisible = DesignTimeVisible, UpdatedRowSource = UpdatedRowSource,
            };
            foreach (SQLiteParameter p in parameters) copy.parameters.Add((SQLiteParameter)p.Clone());
            return copy;
        }

        SqliteCommand Build()
        {
            if (Connection == null) throw new InvalidOperationException("No connection is associated with this command.");
            var tx = Transaction != null && Transaction.Connection != null ? Transaction.Inner : null;
            var text = LastRowsAffected.Replace(CommandText ?? "", "changes()");
            text = GeneratorNow.Replace(text, m => "STRFTIME('" + m.Groups[1].Value + (m.Groups[2].Success ? "', 'now')" : "', 'now', 'localtime')"));
            var cmd = new SqliteCommand(text, Connection.Inner, tx);
            cmd.CommandTimeout = CommandTimeout;
            foreach (SQLiteParameter p in parameters)
                cmd.Parameters.Add(new SqliteParameter(p.BoundName, SQLiteConvert.ToBindable(p.Value)));
            return running = cmd;
        }

        public override int ExecuteNonQuery() { using (var cmd = Build()) return cmd.ExecuteNonQuery(); }
        public override object ExecuteScalar() { using (var cmd = Build()) return cmd.ExecuteScalar(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var cmd = Build();
            try { return new SQLiteDataReader(cmd, cmd.ExecuteReader(behavior)); }
            catch { cmd.Dispose(); throw; }
        }
    }

    public sealed class SQLiteParameter : DbParameter, ICloneable
    {
        DbType? dbType;

        public SQLiteParameter() { }
        public SQLiteParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        public override DbType DbType
        {
            get { return dbType ?? (Value == null || Value is DBNull ? DbType.Object : SQLiteConvert.TypeToDbType(Value.GetType())); }
            set { dbType = value; }
        }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { dbType = null; }
        public object Clone() { return MemberwiseClone(); }

        // Name as SQLite sees it in the text: EF passes "p0" for "@p0".
        internal string BoundName
        {
            get
            {
                var n = ParameterName;
                return string.IsNullOrEmpty(n) || n[0] == '@' || n[0] == ':' || n[0] == '$' ? n : "@" + n;
            }
        }
    }

    public sealed class SQLiteParameterCollection : DbParameterCollection
    {
        readonly List<SQLiteParameter> items = new List<SQLiteParameter>();

        public int Add(SQLiteParameter parameter) { items.Add(parameter); return items.Count - 1; }
        public override int Add(object value) { return Add((SQLiteParameter)value); }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as SQLiteParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as SQLiteParameter); }
        public override int IndexOf(string parameterName)
        {
            var name = new SQLiteParameter(parameterName, null).BoundName;
            return items.FindIndex(p => string.Equals(p.BoundName, name, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { items.Insert(index, (SQLiteParameter)value); }
        public override void Remove(object value) { items.Remove(value as SQLiteParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (SQLiteParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SQLiteParameter)value; }
    }

    // Typed getters convert whatever SQLite stored (long, double, text, blob) to what Entity Framework asks for.
    public sealed class SQLiteDataReader : DbDataReader
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly SqliteCommand command;
        readonly DbDataReader reader;

        internal SQLiteDataReader(SqliteCommand command, DbDataReader reader) { this.command = command; this.reader = reader; }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return reader.Depth; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }

        public override bool Read() { return reader.Read(); }
        public override bool NextResult() { return reader.NextResult(); }
        public override void Close() { reader.Close(); command.Dispose(); }
        public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal)
        {
            var v = GetValue(ordinal);
            return v is string ? SQLiteConvert.ToBoolean((string)v) : Convert.ToBoolean(v, Inv);
        }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal), Inv); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal), Inv); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal), Inv); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal), Inv); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal), Inv); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), Inv); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), Inv); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), Inv); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }

        public override string GetString(int ordinal)
        {
            var v = GetValue(ordinal);
            return v is DateTime ? SQLiteConvert.ToString((DateTime)v, SQLiteDateFormats.ISO8601, DateTimeKind.Unspecified, null) : Convert.ToString(v, Inv);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            DateTime d;
            var v = GetValue(ordinal);
            if (SQLiteConvert.TryToDateTime(v, out d)) return d;
            throw new InvalidCastException("Cannot read '" + v + "' as DateTime.");
        }

        public override Guid GetGuid(int ordinal)
        {
            var v = GetValue(ordinal);
            if (v is Guid) return (Guid)v;
            var bytes = v as byte[];
            return bytes != null ? new Guid(bytes) : new Guid(Convert.ToString(v, Inv));
        }
    }
}
