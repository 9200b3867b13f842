// Stand-in for System.Data.SQLite: conversions, enums, helpers, adapter and builders that System.Data.SQLite.EF6 calls; the real work is in Mono.Data.Sqlite
using System.Data.Common;
using System.Globalization;

namespace System.Data.SQLite
{
    public enum SQLiteDateFormats
    {
        Ticks = 0, ISO8601 = 1, JulianDay = 2, UnixEpoch = 3, InvariantCulture = 4, CurrentCulture = 5, Default = ISO8601,
    }

    [Flags]
    public enum SQLiteConnectionFlags : long
    {
        /// <summary>
        /// Only None and Default, both zero; the real enum defines many more flags and its Default
        /// is not zero.
        /// </summary>
        None = 0, Default = 0,
    }

    public interface ISQLiteSchemaExtensions
    {
        void BuildTempSchema(SQLiteConnection connection);
    }

    public static class SQLiteConvert
    {
        const string IsoFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";
        static readonly string[] DateFormats =
        {
            IsoFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFFK", "yyyy-MM-dd", "yyyyMMddHHmmss", "yyyyMMdd",
        };

        public static bool ToBoolean(string source)
        {
            if (string.IsNullOrEmpty(source)) return false;
            switch (source.Trim().ToLowerInvariant())
            {
                case "1": case "true": case "yes": case "y": case "on": return true;
                case "0": case "false": case "no": case "n": case "off": return false;
            }
            throw new ArgumentException("Not a boolean value: " + source);
        }

        public static string ToString(DateTime dateValue, SQLiteDateFormats format, DateTimeKind kind, string formatString)
        {
            if (kind == DateTimeKind.Utc && dateValue.Kind == DateTimeKind.Local) dateValue = dateValue.ToUniversalTime();
            else if (kind == DateTimeKind.Local && dateValue.Kind == DateTimeKind.Utc) dateValue = dateValue.ToLocalTime();
            switch (format)
            {
                case SQLiteDateFormats.Ticks: return dateValue.Ticks.ToString(CultureInfo.InvariantCulture);
                case SQLiteDateFormats.JulianDay: return (dateValue.ToOADate() + 2415018.5).ToString(CultureInfo.InvariantCulture);
                case SQLiteDateFormats.UnixEpoch:
                    return ((long)(dateValue - new DateTime(1970, 1, 1)).TotalSeconds).ToString(CultureInfo.InvariantCulture);
                case SQLiteDateFormats.CurrentCulture: return dateValue.ToString(formatString, CultureInfo.CurrentCulture);
                default: return dateValue.ToString(formatString ?? IsoFormat, CultureInfo.InvariantCulture);
            }
        }

        // Reads what SQLite holds for a date: DateTime, ISO text, 'now' (UTC, as SQLite means it) or a julian day number.
        internal static bool TryToDateTime(object value, out DateTime result)
        {
            result = default(DateTime);
            if (value is DateTime) { result = (DateTime)value; return true; }
            var text = value as string;
            if (text != null)
            {
                if (string.Equals(text.Trim(), "now", StringComparison.OrdinalIgnoreCase)) { result = DateTime.UtcNow; return true; }
                return DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)
                    || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out result);
            }
            if (value is double || value is long || value is int)
            {
                result = DateTime.FromOADate(Convert.ToDouble(value, CultureInfo.InvariantCulture) - 2415018.5);
                return true;
            }
            return false;
        }

        // What a parameter value is bound as: dates as ISO text (the form the EF6 generator writes date constants in).
        internal static object ToBindable(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ToString((DateTime)value, SQLiteDateFormats.ISO8601, DateTimeKind.Unspecified, null);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is Enum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            return value;
        }

        public static DbType TypeToDbType(Type typ)
        {
            if (typ == null) return DbType.Object;
            typ = Nullable.GetUnderlyingType(typ) ?? typ;
            if (typ == typeof(byte[])) return DbType.Binary;
            if (typ == typeof(Guid)) return DbType.Guid;
            if (typ == typeof(DateTimeOffset)) return DbType.DateTimeOffset;
            if (typ == typeof(TimeSpan)) return DbType.Time;
            switch (Type.GetTypeCode(typ))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Char: return DbType.StringFixedLength;
                case TypeCode.SByte: return DbType.SByte;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.UInt16: return DbType.UInt16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.UInt32: return DbType.UInt32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.UInt64: return DbType.UInt64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
                case TypeCode.String: return DbType.String;
                default: return DbType.Object;
            }
        }

        public static string DbTypeToTypeName(SQLiteConnection connection, DbType dbType, SQLiteConnectionFlags flags)
        {
            switch (dbType)
            {
                case DbType.Boolean: return "BIT";
                case DbType.Byte: case DbType.SByte: return "TINYINT";
                case DbType.Int16: case DbType.UInt16: return "SMALLINT";
                case DbType.Int32: case DbType.UInt32: return "INT";
                case DbType.Int64: case DbType.UInt64: return "INTEGER";
                case DbType.Single: return "REAL";
                case DbType.Double: return "FLOAT";
                case DbType.Decimal: case DbType.Currency: case DbType.VarNumeric: return "DECIMAL";
                case DbType.Date: case DbType.DateTime: case DbType.DateTime2: case DbType.DateTimeOffset: case DbType.Time: return "DATETIME";
                case DbType.Binary: return "BLOB";
                case DbType.Guid: return "UNIQUEIDENTIFIER";
                case DbType.AnsiString: return "VARCHAR";
                case DbType.AnsiStringFixedLength: return "CHAR";
                case DbType.StringFixedLength: return "NCHAR";
                case DbType.String: return "NVARCHAR";
                default: return string.Empty;
            }
        }
    }

    public static class SQLiteLog
    {
        public static void LogMessage(string message) { Diagnostics.Trace.WriteLine(message, "SQLite"); }
    }

    public static class HelperMethods
    {
        public static string StringFormat(IFormatProvider provider, string format, params object[] args) { return string.Format(provider, format, args); }
    }

    public static class UnsafeNativeMethods
    {
        // Settings come from environment variables only (the real one also reads an XML config file).
        public static string GetSettingValue(string name, string @default)
        {
            return name == null ? @default : Environment.GetEnvironmentVariable(name) ?? @default;
        }
    }

    public static class SQLite3
    {
        public static bool ForceLogLifecycle() { return false; }
    }

    /// <summary>
    /// No typed properties such as DataSource: unlike the real builder, only the base string-keyed
    /// indexer and ConnectionString are available.
    /// </summary>
    public sealed class SQLiteConnectionStringBuilder : DbConnectionStringBuilder
    {
    }

    public sealed class SQLiteDataAdapter : DbDataAdapter
    {
        public SQLiteDataAdapter() { }
        public SQLiteDataAdapter(SQLiteCommand command) { SelectCommand = command; }
    }

    public sealed class SQLiteCommandBuilder : DbCommandBuilder
    {
        public SQLiteCommandBuilder() { QuotePrefix = "["; QuoteSuffix = "]"; }

        public new SQLiteDataAdapter DataAdapter { get { return (SQLiteDataAdapter)base.DataAdapter; } set { base.DataAdapter = value; } }

        public override string QuoteIdentifier(string unquotedIdentifier) { return "[" + unquotedIdentifier.Replace("]", "]]") + "]"; }
        /// <summary>
        /// Empty here, while the real builder sets the parameter's DbType from the schema row's
        /// provider type.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@param" + parameterOrdinal.ToString(CultureInfo.InvariantCulture); }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return GetParameterName(parameterOrdinal); }
        /// <summary>
        /// Empty here, while the real builder hooks the adapter's RowUpdating event, so no handler
        /// is attached in this stub.
        /// </summary>
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
    }
}
