/*
 * Reads thirteen source tables over OLE DB into typed row objects and passes each table to
 * SyncObjects. Synchronize calls SyncObjects once per row class, in a fixed order, with that
 * class's static SELECT text, its static Load mapper and a number. LoadObjects opens a connection
 * from ConnectionString, builds one object per row through the Load mapper and stores it under the
 * object's Key, keeping the first row seen for each key. Each row class derives from BaseClass,
 * which gives it Key, Name and a Where filter, and marks properties with SyncAttribute ids that
 * GetProperty finds by reflection. The static converters turn DBNull and empty cells into defaults
 * for the mappers.
 */
namespace EvteRex.ViewModels.CMDB
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom;
    using System.Data.OleDb;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// MELDENO ViewModel
    /// </summary>
    public partial class MELDENOSynchronizationViewModel
    {
        public SelriRo Db { get; set; }

        /// <summary>
        /// Set only in the constructor. Every LoadObjects call opens its own OleDbConnection with
        /// this text, so it must work as an OLE DB connection string for the database that holds
        /// all the source tables.
        /// </summary>
        public string ConnectionString { get; }

        #region Generic type conversion

        /// <summary>
        /// Converts a reader cell to int, with 0 as the fallback for missing values. The mappers
        /// use it for integer columns that may be empty, so a stored 0 and an empty cell look the
        /// same afterwards.
        /// </summary>
        public static int GetObjectInt(object obj)
        {
            int rtn = 0;
            // The string test also covers null, because Convert.ToString returns an empty string
            // for a null object. Null, DBNull and empty text therefore all give the default
            // without reaching the conversion.
            if (obj != System.DBNull.Value && Convert.ToString(obj) != string.Empty)
            {
                // A fractional number is rounded to the nearest integer, with halves going to the
                // even neighbour: 2.5 gives 2 and 3.5 gives 4. Text that is not an integer, such
                // as "x" or "2.5", throws FormatException instead of falling back to 0, and values
                // beyond the int range throw OverflowException.
                rtn = Convert.ToInt32(obj);
            }

            return rtn;
        }

        public static double GetObjectDouble(object obj)
        {
            double rtn = 0;
            if (obj != System.DBNull.Value && Convert.ToString(obj) != string.Empty)
            {
                rtn = Convert.ToDouble(obj);
            }

            return rtn;
        }

        /// <summary>
        /// Returns null, not a default date, for DBNull, null or empty values, which is why the
        /// properties it fills are DateTime?. Text that is not a date under the current culture
        /// throws FormatException.
        /// </summary>
        public static DateTime? GetObjectDatetime(object obj)
        {
            DateTime? rtn = null;
            if (obj != System.DBNull.Value && Convert.ToString(obj) != string.Empty)
            {
                rtn = Convert.ToDateTime(obj);
            }

            return rtn;
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MELDENOSynchronizationViewModel"/> class
        /// </summary>
        public MELDENOSynchronizationViewModel(SelriRo db, string connectionString)
        {
            Db = db;
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Synchronize
        /// </summary>
        public void Synchronize()
        {
            // The tables are synchronized one after another in this order, and an exception from
            // any call means none of the later calls run. Each line passes that class's own Select
            // and Load, so adding a table takes a BaseClass subclass with both static members plus
            // a line here. The third argument is passed through unchanged and is different on
            // every line.
            this.SyncObjects<AD_Servers>(AD_Servers.Select, AD_Servers.Load, 42);
            this.SyncObjects<APM_NEW>(APM_NEW.Select, APM_NEW.Load, 43);
            this.SyncObjects<CMDB_Base>(CMDB_Base.Select, CMDB_Base.Load, 44);
            this.SyncObjects<CMDB_CPU>(CMDB_CPU.Select, CMDB_CPU.Load, 45);
            this.SyncObjects<CMDB_DataCenter>(CMDB_DataCenter.Select, CMDB_DataCenter.Load, 46);
            this.SyncObjects<CMDB_Disk>(CMDB_Disk.Select, CMDB_Disk.Load, 48);
            this.SyncObjects<CMDB_RAM>(CMDB_RAM.Select, CMDB_RAM.Load, 47);
            this.SyncObjects<CMDB_Warranty>(CMDB_Warranty.Select, CMDB_Warranty.Load, 54);
            this.SyncObjects<ESX>(ESX.Select, ESX.Load, 52);
            this.SyncObjects<Nexpose>(Nexpose.Select, Nexpose.Load, 50);
            this.SyncObjects<OS_Stats>(OS_Stats.Select, OS_Stats.Load, 49);
            this.SyncObjects<SAP_Employee>(SAP_Employee.Select, SAP_Employee.Load, 51);
            this.SyncObjects<SAP_ORG>(SAP_ORG.Select, SAP_ORG.Load, 53);
        }

        /// <summary>
        /// AllowMultiple means one property may carry several SyncAttribute instances. GetProperty
        /// checks each of them against the requested id.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
        private sealed class SyncAttribute : Attribute
        {
            /// <summary>
            /// The id that GetProperty matches on. The same id recurs across row classes for
            /// similar columns: 31 is on each Id property, and 38 and 39 are on every DateFrom and
            /// DateTo.
            /// </summary>
            public int AttributeId { get; set; }

            /// <summary>
            /// Only 1, 2 and 3 are used. 3 appears only on Poznamka properties and 2 only on
            /// Spravce and SpravceICT; every other tagged property has 1.
            /// </summary>
            public int SyncType { get; set; }
        }

        /// <summary>
        /// Walks T's public properties and, inside each, all its SyncAttributes, and returns the
        /// first property tagged with attributeId. Untagged properties, such as the one behind Name
        /// in most classes, can never be returned. When two properties share an id, the winner is
        /// whichever GetProperties lists first, and reflection does not promise an order.
        /// </summary>
        private static PropertyInfo GetProperty<T>(int attributeId) where T : BaseClass
        {
            foreach (PropertyInfo pi in typeof(T).GetProperties())
            {
                foreach (SyncAttribute d in pi.GetCustomAttributes<SyncAttribute>())
                {
                    if (d.AttributeId == attributeId)
                    {
                        return pi;
                    }
                }
            }

            // Null means no property of T has this id, so callers must check for null before using
            // the result.
            return null;
        }

        /// <summary>
        /// Runs the select text on a new OLE DB connection and builds one object per row through
        /// load, keyed by the object's Key. It returns an empty dictionary when the query yields no
        /// rows. The caller must pass the matching Select and Load of one row class: Load reads
        /// columns by name, and a name the query did not return throws on the first row.
        /// </summary>
        private Dictionary<string, T> LoadObjects<T>(string select, Func<OleDbDataReader, T> load) where T : BaseClass
        {
            Dictionary<string, T> objects = new Dictionary<string, T>();
            OleDbConnection conn = new OleDbConnection(this.ConnectionString);
            // The connection is opened before the command runs, because ExecuteReader needs an
            // open connection.
            conn.Open();
            OleDbCommand command_driver = new OleDbCommand(select, conn);
            OleDbDataReader r = command_driver.ExecuteReader();
            // Reads forward through every row, so the whole table is held in memory before the
            // method returns.
            while (r.Read())
            {
                T obj = load(r);
                // For a duplicate key, the first row read is kept and later ones are dropped
                // without notice. For example, in Nexpose two rows with the same jmeno_zarizeni
                // give one object, and all rows whose name is DBNull share the empty key.
                if (!objects.ContainsKey(obj.Key))
                {
                    objects.Add(obj.Key, obj);
                }
            }

            // The reader is closed before its connection. The State check leaves a connection that
            // is already closed alone.
            r.Close();
            if (conn.State == System.Data.ConnectionState.Open)
            {
                conn.Close();
            }

            return objects;
        }

        /// <summary>
        /// Common shape of every row class. Key identifies a row in LoadObjects' dictionary, Name
        /// gives a display value, and Where gives a SQL condition that selects the row in its
        /// source table. The subclasses override only the getters and compute each value from their
        /// own columns.
        /// </summary>
        private abstract class BaseClass
        {
            /// <summary>
            /// Two rows with the same Key collapse into one in LoadObjects, so Key must be distinct
            /// for every row that should survive.
            /// </summary>
            public virtual string Key { get; set; }

            public virtual string Name { get; set; }

            /// <summary>
            /// Holds the text of a SQL condition. Id-keyed classes give "Id = 7" for Id 7; text
            /// keys are quoted, with any single quote doubled.
            /// </summary>
            public virtual string Where { get; set; }

        }

        /// <summary>
        /// Row of the AD_Servers table, keyed by integer Id. Hostname supplies Name but has no
        /// SyncAttribute, so GetProperty cannot return it.
        /// </summary>
        private class AD_Servers : BaseClass
        {
            /// <summary>
            /// Column order matters here: Load reads State by ordinal 4, the fifth column.
            /// Inserting a column before State would shift that mapping, while all other columns
            /// are read by name.
            /// </summary>
            public static string Select = "SELECT Id, Hostname, FQDN, IP, State, Modul, OS, OSVersion, OU, Description, LastLogin, DateFrom, DateTo, Poznamka, Spravce FROM AD_Servers";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.Hostname; } }
            /// <summary>
            /// Because Id comes from GetObjectInt, a row with an empty Id gives "Id = 0".
            /// </summary>
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string Hostname { get; set; }

            [SyncAttribute(AttributeId = 32, SyncType = 1)]
            public string FQDN { get; set; }

            [SyncAttribute(AttributeId = 15, SyncType = 1)]
            public string IP { get; set; }

            [SyncAttribute(AttributeId = 20, SyncType = 1)]
            public bool State { get; set; }

            [SyncAttribute(AttributeId = 33, SyncType = 1)]
            public string Modul { get; set; }

            [SyncAttribute(AttributeId = 34, SyncType = 1)]
            public string OS { get; set; }

            [SyncAttribute(AttributeId = 35, SyncType = 1)]
            public string OSVersion { get; set; }

            [SyncAttribute(AttributeId = 36, SyncType = 1)]
            public string OU { get; set; }

            [SyncAttribute(AttributeId = 5, SyncType = 1)]
            public string Description { get; set; }

            /// <summary>
            /// Nullable and filled through GetObjectDatetime, so a server with no recorded login
            /// gets null instead of an exception.
            /// </summary>
            [SyncAttribute(AttributeId = 37, SyncType = 1)]
            public DateTime? LastLogin { get; set; }

            /// <summary>
            /// DateFrom and DateTo are not nullable and are filled by Convert.ToDateTime. A DBNull
            /// in either column makes Load throw InvalidCastException, which ends the whole
            /// LoadObjects call; the same holds in every class below.
            /// </summary>
            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Maps the reader's current row. An empty Id becomes 0 and an empty LastLogin becomes
            /// null, and text columns turn DBNull into an empty string through Convert.ToString.
            /// GetBoolean does no null handling, so a DBNull State throws.
            /// </summary>
            public static AD_Servers Load(OleDbDataReader r)
            {
                return new AD_Servers
                {
                    Id = GetObjectInt(r["Id"]),
                    Hostname = Convert.ToString(r["Hostname"]),
                    FQDN = Convert.ToString(r["FQDN"]),
                    IP = Convert.ToString(r["IP"]),
                    State = r.GetBoolean(4),
                    Modul = Convert.ToString(r["Modul"]),
                    OS = Convert.ToString(r["OS"]),
                    OSVersion = Convert.ToString(r["OSVersion"]),
                    OU = Convert.ToString(r["OU"]),
                    Description = Convert.ToString(r["Description"]),
                    LastLogin = GetObjectDatetime(r["LastLogin"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of APM_NEW, keyed by Id and named by the untagged Nazev. Apart from Id, every column
        /// is text, and unlike the other classes it has no DateFrom, DateTo or Spravce column.
        /// </summary>
        private class APM_NEW : BaseClass
        {
            /// <summary>
            /// The line break and spaces inside the literal only separate column names, so the
            /// query is still a single statement.
            /// </summary>
            public static string Select = "SELECT Id, Nazev, SLA, CetnostZasahu, MiraDopadu, Modul, SubModul, Popis, SpravceICT, KU, Domena, KategorieSystemu, \r\n    " +
                "dokumentace, firma, email, telefon, osoba, helpdesk_odkaz, ObchodniSmlouva, InterniPoznamka, ExterniPoznamka, Poznamka FROM APM_NEW";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.Nazev; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string Nazev { get; set; }

            [SyncAttribute(AttributeId = 41, SyncType = 1)]
            public string SLA { get; set; }

            [SyncAttribute(AttributeId = 42, SyncType = 1)]
            public string CetnostZasahu { get; set; }

            [SyncAttribute(AttributeId = 43, SyncType = 1)]
            public string MiraDopadu { get; set; }

            [SyncAttribute(AttributeId = 33, SyncType = 1)]
            public string Modul { get; set; }

            [SyncAttribute(AttributeId = 44, SyncType = 1)]
            public string SubModul { get; set; }

            [SyncAttribute(AttributeId = 5, SyncType = 1)]
            public string Popis { get; set; }

            /// <summary>
            /// The only property in this class with SyncType 2, the value Spravce carries in the
            /// other classes.
            /// </summary>
            [SyncAttribute(AttributeId = 45, SyncType = 2)]
            public string SpravceICT { get; set; }

            [SyncAttribute(AttributeId = 46, SyncType = 1)]
            public string KU { get; set; }

            [SyncAttribute(AttributeId = 47, SyncType = 1)]
            public string Domena { get; set; }

            [SyncAttribute(AttributeId = 48, SyncType = 1)]
            public string KategorieSystemu { get; set; }

            [SyncAttribute(AttributeId = 49, SyncType = 1)]
            public string dokumentace { get; set; }

            [SyncAttribute(AttributeId = 50, SyncType = 1)]
            public string firma { get; set; }

            [SyncAttribute(AttributeId = 51, SyncType = 1)]
            public string email { get; set; }

            [SyncAttribute(AttributeId = 11, SyncType = 1)]
            public string telefon { get; set; }

            [SyncAttribute(AttributeId = 53, SyncType = 1)]
            public string osoba { get; set; }

            [SyncAttribute(AttributeId = 54, SyncType = 1)]
            public string helpdesk_odkaz { get; set; }

            [SyncAttribute(AttributeId = 55, SyncType = 1)]
            public string ObchodniSmlouva { get; set; }

            [SyncAttribute(AttributeId = 56, SyncType = 1)]
            public string InterniPoznamka { get; set; }

            [SyncAttribute(AttributeId = 57, SyncType = 1)]
            public string ExterniPoznamka { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            /// <summary>
            /// Every column except Id goes through Convert.ToString, so DBNull becomes an empty
            /// string and this mapper does not throw on nulls. An empty Id falls back to 0.
            /// </summary>
            public static APM_NEW Load(OleDbDataReader r)
            {
                return new APM_NEW
                {
                    Id = GetObjectInt(r["Id"]),
                    Nazev = Convert.ToString(r["Nazev"]),
                    SLA = Convert.ToString(r["SLA"]),
                    CetnostZasahu = Convert.ToString(r["CetnostZasahu"]),
                    MiraDopadu = Convert.ToString(r["MiraDopadu"]),
                    Modul = Convert.ToString(r["Modul"]),
                    SubModul = Convert.ToString(r["SubModul"]),
                    Popis = Convert.ToString(r["Popis"]),
                    SpravceICT = Convert.ToString(r["SpravceICT"]),
                    KU = Convert.ToString(r["KU"]),
                    Domena = Convert.ToString(r["Domena"]),
                    KategorieSystemu = Convert.ToString(r["KategorieSystemu"]),
                    dokumentace = Convert.ToString(r["dokumentace"]),
                    firma = Convert.ToString(r["firma"]),
                    email = Convert.ToString(r["email"]),
                    telefon = Convert.ToString(r["telefon"]),
                    osoba = Convert.ToString(r["osoba"]),
                    helpdesk_odkaz = Convert.ToString(r["helpdesk_odkaz"]),
                    ObchodniSmlouva = Convert.ToString(r["ObchodniSmlouva"]),
                    InterniPoznamka = Convert.ToString(r["InterniPoznamka"]),
                    ExterniPoznamka = Convert.ToString(r["ExterniPoznamka"]),
                    Poznamka = Convert.ToString(r["Poznamka"])
                };
            }
        }

        /// <summary>
        /// Row of CMDB_Base, keyed by Id. Unlike most classes, the property behind Name
        /// (DeviceName) is itself tagged, with id 58, so GetProperty can find it.
        /// </summary>
        private class CMDB_Base : BaseClass
        {
            public static string Select = "SELECT Id, DeviceName, DevicePowerState, OSName, DeviceModel, DeviceServiceTag, DeviceAssetTag, Datacenter, DateFrom, DateTo, Poznamka, Spravce FROM CMDB_Base";

            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.DeviceName; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            [SyncAttribute(AttributeId = 58, SyncType = 1)]
            public string DeviceName { get; set; }

            [SyncAttribute(AttributeId = 59, SyncType = 1)]
            public string DevicePowerState { get; set; }

            [SyncAttribute(AttributeId = 34, SyncType = 1)]
            public string OSName { get; set; }

            [SyncAttribute(AttributeId = 60, SyncType = 1)]
            public string DeviceModel { get; set; }

            [SyncAttribute(AttributeId = 61, SyncType = 1)]
            public string DeviceServiceTag { get; set; }

            [SyncAttribute(AttributeId = 62, SyncType = 1)]
            public string DeviceAssetTag { get; set; }

            [SyncAttribute(AttributeId = 63, SyncType = 1)]
            public string Datacenter { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Only Id, DateFrom and DateTo are type-converted; all other columns are copied as
            /// text. Both dates must be present in every row.
            /// </summary>
            public static CMDB_Base Load(OleDbDataReader r)
            {
                return new CMDB_Base
                {
                    Id = GetObjectInt(r["Id"]),
                    DeviceName = Convert.ToString(r["DeviceName"]),
                    DevicePowerState = Convert.ToString(r["DevicePowerState"]),
                    OSName = Convert.ToString(r["OSName"]),
                    DeviceModel = Convert.ToString(r["DeviceModel"]),
                    DeviceServiceTag = Convert.ToString(r["DeviceServiceTag"]),
                    DeviceAssetTag = Convert.ToString(r["DeviceAssetTag"]),
                    Datacenter = Convert.ToString(r["Datacenter"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of CMDB_CPU, keyed by Id and named by the untagged HostName. ProcessorModelName
        /// shares id 60 with the model columns of CMDB_Base, CMDB_DataCenter, CMDB_Disk and ESX.
        /// </summary>
        private class CMDB_CPU : BaseClass
        {
            public static string Select = "SELECT Id, HostName, DeviceName, DeviceServiceTag, ProcessorModelName, ProcessorNymberCores, ProcessorSlotNumber, DateFrom, DateTo, Poznamka, Spravce FROM CMDB_CPU";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.HostName; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string HostName { get; set; }

            [SyncAttribute(AttributeId = 58, SyncType = 1)]
            public string DeviceName { get; set; }

            [SyncAttribute(AttributeId = 61, SyncType = 1)]
            public string DeviceServiceTag { get; set; }

            [SyncAttribute(AttributeId = 60, SyncType = 1)]
            public string ProcessorModelName { get; set; }

            /// <summary>
            /// Read through GetObjectInt, so an empty core count becomes 0, which cannot be told
            /// apart from a stored zero.
            /// </summary>
            [SyncAttribute(AttributeId = 64, SyncType = 1)]
            public int ProcessorNymberCores { get; set; }

            [SyncAttribute(AttributeId = 65, SyncType = 1)]
            public string ProcessorSlotNumber { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// DeviceName and DeviceServiceTag are copied as text, and ProcessorSlotNumber also
            /// stays text, so only the core count is numeric.
            /// </summary>
            public static CMDB_CPU Load(OleDbDataReader r)
            {
                return new CMDB_CPU
                {
                    Id = GetObjectInt(r["Id"]),
                    HostName = Convert.ToString(r["HostName"]),
                    DeviceName = Convert.ToString(r["DeviceName"]),
                    DeviceServiceTag = Convert.ToString(r["DeviceServiceTag"]),
                    ProcessorModelName = Convert.ToString(r["ProcessorModelName"]),
                    ProcessorNymberCores = GetObjectInt(r["ProcessorNymberCores"]),
                    ProcessorSlotNumber = Convert.ToString(r["ProcessorSlotNumber"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of CMDB_DataCenter, keyed by Id and named by HostName. Its location columns Room,
        /// Aisle, Rack and RackSlot carry ids 66 to 69.
        /// </summary>
        private class CMDB_DataCenter : BaseClass
        {
            public static string Select = "SELECT Id, HostName, DeviceName, DeviceModel, DeviceServiceTag, Datacenter, Room, Aisle, Rack, RackSlot, DateFrom, DateTo, Poznamka, Spravce FROM CMDB_DataCenter";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.HostName; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string HostName { get; set; }

            [SyncAttribute(AttributeId = 58, SyncType = 1)]
            public string DeviceName { get; set; }

            [SyncAttribute(AttributeId = 60, SyncType = 1)]
            public string DeviceModel { get; set; }

            [SyncAttribute(AttributeId = 61, SyncType = 1)]
            public string DeviceServiceTag { get; set; }

            [SyncAttribute(AttributeId = 63, SyncType = 1)]
            public string Datacenter { get; set; }

            [SyncAttribute(AttributeId = 66, SyncType = 1)]
            public string Room { get; set; }

            [SyncAttribute(AttributeId = 67, SyncType = 1)]
            public string Aisle { get; set; }

            [SyncAttribute(AttributeId = 68, SyncType = 1)]
            public string Rack { get; set; }

            /// <summary>
            /// The only numeric location column. An empty slot reads as 0 through GetObjectInt.
            /// </summary>
            [SyncAttribute(AttributeId = 69, SyncType = 1)]
            public int RackSlot { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Rows without DateFrom or DateTo throw here; every other column has a null-tolerant
            /// conversion.
            /// </summary>
            public static CMDB_DataCenter Load(OleDbDataReader r)
            {
                return new CMDB_DataCenter
                {
                    Id = GetObjectInt(r["Id"]),
                    HostName = Convert.ToString(r["HostName"]),
                    DeviceName = Convert.ToString(r["DeviceName"]),
                    DeviceModel = Convert.ToString(r["DeviceModel"]),
                    DeviceServiceTag = Convert.ToString(r["DeviceServiceTag"]),
                    Datacenter = Convert.ToString(r["Datacenter"]),
                    Room = Convert.ToString(r["Room"]),
                    Aisle = Convert.ToString(r["Aisle"]),
                    Rack = Convert.ToString(r["Rack"]),
                    RackSlot = GetObjectInt(r["RackSlot"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of CMDB_Disk, keyed by Id. Sizes such as DiskCapacity and VirtualDiskSize are kept
        /// as the text the reader returns, so no unit or number conversion happens.
        /// </summary>
        private class CMDB_Disk : BaseClass
        {
            /// <summary>
            /// The line break and spaces between DiskModel and DiskPredictiveFailureState are only
            /// whitespace inside the SQL.
            /// </summary>
            public static string Select = "SELECT Id, HostName, DeviceName, DeviceServiceTag, DiskMediaType, DiskFormFactor, DiskCapacity, DiskModel, \r\n    " +
                "DiskPredictiveFailureState, DiskFQDD, VirtualDiskName, VirtualDiskSize, DateFrom, DateTo, Poznamka, Spravce FROM CMDB_Disk";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.HostName; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string HostName { get; set; }

            [SyncAttribute(AttributeId = 58, SyncType = 1)]
            public string DeviceName { get; set; }

            [SyncAttribute(AttributeId = 61, SyncType = 1)]
            public string DeviceServiceTag { get; set; }

            [SyncAttribute(AttributeId = 70, SyncType = 1)]
            public string DiskMediaType { get; set; }

            [SyncAttribute(AttributeId = 71, SyncType = 1)]
            public string DiskFormFactor { get; set; }

            [SyncAttribute(AttributeId = 72, SyncType = 1)]
            public string DiskCapacity { get; set; }

            [SyncAttribute(AttributeId = 60, SyncType = 1)]
            public string DiskModel { get; set; }

            [SyncAttribute(AttributeId = 73, SyncType = 1)]
            public string DiskPredictiveFailureState { get; set; }

            [SyncAttribute(AttributeId = 74, SyncType = 1)]
            public string DiskFQDD { get; set; }

            [SyncAttribute(AttributeId = 75, SyncType = 1)]
            public string VirtualDiskName { get; set; }

            [SyncAttribute(AttributeId = 76, SyncType = 1)]
            public string VirtualDiskSize { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Every disk column maps through Convert.ToString, so a missing value becomes an empty
            /// string, not null.
            /// </summary>
            public static CMDB_Disk Load(OleDbDataReader r)
            {
                return new CMDB_Disk
                {
                    Id = GetObjectInt(r["Id"]),
                    HostName = Convert.ToString(r["HostName"]),
                    DeviceName = Convert.ToString(r["DeviceName"]),
                    DeviceServiceTag = Convert.ToString(r["DeviceServiceTag"]),
                    DiskMediaType = Convert.ToString(r["DiskMediaType"]),
                    DiskFormFactor = Convert.ToString(r["DiskFormFactor"]),
                    DiskCapacity = Convert.ToString(r["DiskCapacity"]),
                    DiskModel = Convert.ToString(r["DiskModel"]),
                    DiskPredictiveFailureState = Convert.ToString(r["DiskPredictiveFailureState"]),
                    DiskFQDD = Convert.ToString(r["DiskFQDD"]),
                    VirtualDiskName = Convert.ToString(r["VirtualDiskName"]),
                    VirtualDiskSize = Convert.ToString(r["VirtualDiskSize"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of CMDB_RAM, keyed by Id. MemorySize and MemorySpeed are integers, while MemoryType
        /// and MemoryRank stay text.
        /// </summary>
        private class CMDB_RAM : BaseClass
        {
            public static string Select = "SELECT Id, HostName, DeviceName, DeviceServiceTag, MemorySize, MemoryType, MemorySpeed, MemoryRank, DateFrom, DateTo, Poznamka, Spravce FROM CMDB_RAM";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.HostName; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string HostName { get; set; }

            [SyncAttribute(AttributeId = 58, SyncType = 1)]
            public string DeviceName { get; set; }

            [SyncAttribute(AttributeId = 61, SyncType = 1)]
            public string DeviceServiceTag { get; set; }

            /// <summary>
            /// An empty size becomes 0 through GetObjectInt, and text that is not an integer throws
            /// FormatException.
            /// </summary>
            [SyncAttribute(AttributeId = 77, SyncType = 1)]
            public int MemorySize { get; set; }

            [SyncAttribute(AttributeId = 78, SyncType = 1)]
            public string MemoryType { get; set; }

            [SyncAttribute(AttributeId = 79, SyncType = 1)]
            public int MemorySpeed { get; set; }

            [SyncAttribute(AttributeId = 80, SyncType = 1)]
            public string MemoryRank { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Reads the two numeric memory columns with GetObjectInt and copies the rest as text;
            /// DateFrom and DateTo must be present.
            /// </summary>
            public static CMDB_RAM Load(OleDbDataReader r)
            {
                return new CMDB_RAM
                {
                    Id = GetObjectInt(r["Id"]),
                    HostName = Convert.ToString(r["HostName"]),
                    DeviceName = Convert.ToString(r["DeviceName"]),
                    DeviceServiceTag = Convert.ToString(r["DeviceServiceTag"]),
                    MemorySize = GetObjectInt(r["MemorySize"]),
                    MemoryType = Convert.ToString(r["MemoryType"]),
                    MemorySpeed = GetObjectInt(r["MemorySpeed"]),
                    MemoryRank = Convert.ToString(r["MemoryRank"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of CMDB_Warranty, keyed by Id and named by the untagged HostName.
        /// </summary>
        private class CMDB_Warranty : BaseClass
        {
            public static string Select = "SELECT Id, HostName, DeviceName, DeviceServiceTag, WarrantyEndDate, WarrantyDaysRemaining, WarrantyServiceLevelDescription, DateFrom, DateTo, Poznamka, Spravce FROM CMDB_Warranty";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.HostName; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string HostName { get; set; }

            [SyncAttribute(AttributeId = 58, SyncType = 1)]
            public string DeviceName { get; set; }

            [SyncAttribute(AttributeId = 61, SyncType = 1)]
            public string DeviceServiceTag { get; set; }

            /// <summary>
            /// Not nullable and converted with Convert.ToDateTime, so a device without an end date
            /// makes Load throw. LastLogin in AD_Servers and the Nexpose dates are nullable
            /// instead.
            /// </summary>
            [SyncAttribute(AttributeId = 81, SyncType = 1)]
            public DateTime WarrantyEndDate { get; set; }

            /// <summary>
            /// Stored as read from the table; nothing here recomputes it from WarrantyEndDate.
            /// </summary>
            [SyncAttribute(AttributeId = 82, SyncType = 1)]
            public int WarrantyDaysRemaining { get; set; }

            [SyncAttribute(AttributeId = 83, SyncType = 1)]
            public string WarrantyServiceLevelDescription { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Three columns must be present for the row to load: WarrantyEndDate, DateFrom and
            /// DateTo.
            /// </summary>
            public static CMDB_Warranty Load(OleDbDataReader r)
            {
                return new CMDB_Warranty
                {
                    Id = GetObjectInt(r["Id"]),
                    HostName = Convert.ToString(r["HostName"]),
                    DeviceName = Convert.ToString(r["DeviceName"]),
                    DeviceServiceTag = Convert.ToString(r["DeviceServiceTag"]),
                    WarrantyEndDate = Convert.ToDateTime(r["WarrantyEndDate"]),
                    WarrantyDaysRemaining = GetObjectInt(r["WarrantyDaysRemaining"]),
                    WarrantyServiceLevelDescription = Convert.ToString(r["WarrantyServiceLevelDescription"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of ESX, keyed by Id and named by HostName, the only column in its Select without a
        /// tag. Host is a separate tagged column, with id 125.
        /// </summary>
        private class ESX : BaseClass
        {
            /// <summary>
            /// The break after TotalDatastore is only whitespace, so VMName still starts a new
            /// column name.
            /// </summary>
            public static string Select = "SELECT Id, Vcentrum, Host, State, Vendor, Model, SerialNumber, Version, TotalCPU, TotalRAM, TotalDatastore, \r\n" +
                "VMName, HostName, FQDN, IP, OS, vCPU, vRAM, TotalHDD, DateFrom, DateTo, Poznamka, Spravce FROM ESX";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.HostName; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            [SyncAttribute(AttributeId = 84, SyncType = 1)]
            public string Vcentrum { get; set; }

            [SyncAttribute(AttributeId = 125, SyncType = 1)]
            public string Host { get; set; }

            [SyncAttribute(AttributeId = 85, SyncType = 1)]
            public string State { get; set; }

            [SyncAttribute(AttributeId = 86, SyncType = 1)]
            public string Vendor { get; set; }

            [SyncAttribute(AttributeId = 60, SyncType = 1)]
            public string Model { get; set; }

            [SyncAttribute(AttributeId = 94, SyncType = 1)]
            public string SerialNumber { get; set; }

            [SyncAttribute(AttributeId = 27, SyncType = 1)]
            public string Version { get; set; }

            /// <summary>
            /// The physical totals and the vCPU, vRAM and TotalHDD counts are all integers, so
            /// empty cells become 0 through GetObjectInt.
            /// </summary>
            [SyncAttribute(AttributeId = 87, SyncType = 1)]
            public int TotalCPU { get; set; }

            [SyncAttribute(AttributeId = 88, SyncType = 1)]
            public int TotalRAM { get; set; }

            [SyncAttribute(AttributeId = 89, SyncType = 1)]
            public int TotalDatastore { get; set; }

            [SyncAttribute(AttributeId = 90, SyncType = 1)]
            public string VMName { get; set; }

            public string HostName { get; set; }

            [SyncAttribute(AttributeId = 32, SyncType = 1)]
            public string FQDN { get; set; }

            [SyncAttribute(AttributeId = 15, SyncType = 1)]
            public string IP { get; set; }

            [SyncAttribute(AttributeId = 34, SyncType = 1)]
            public string OS { get; set; }

            [SyncAttribute(AttributeId = 91, SyncType = 1)]
            public int vCPU { get; set; }

            [SyncAttribute(AttributeId = 92, SyncType = 1)]
            public int vRAM { get; set; }

            [SyncAttribute(AttributeId = 93, SyncType = 1)]
            public int TotalHDD { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Has the most integer columns of all the mappers; each one tolerates DBNull, but text
            /// that is not an integer throws.
            /// </summary>
            public static ESX Load(OleDbDataReader r)
            {
                return new ESX
                {
                    Id = GetObjectInt(r["Id"]),
                    Vcentrum = Convert.ToString(r["Vcentrum"]),
                    Host = Convert.ToString(r["Host"]),
                    State = Convert.ToString(r["State"]),
                    Vendor = Convert.ToString(r["Vendor"]),
                    Model = Convert.ToString(r["Model"]),
                    SerialNumber = Convert.ToString(r["SerialNumber"]),
                    Version = Convert.ToString(r["Version"]),
                    TotalCPU = GetObjectInt(r["TotalCPU"]),
                    TotalRAM = GetObjectInt(r["TotalRAM"]),
                    TotalDatastore = GetObjectInt(r["TotalDatastore"]),
                    VMName = Convert.ToString(r["VMName"]),
                    HostName = Convert.ToString(r["HostName"]),
                    FQDN = Convert.ToString(r["FQDN"]),
                    IP = Convert.ToString(r["IP"]),
                    OS = Convert.ToString(r["OS"]),
                    vCPU = GetObjectInt(r["vCPU"]),
                    vRAM = GetObjectInt(r["vRAM"]),
                    TotalHDD = GetObjectInt(r["TotalHDD"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of Nexpose, keyed and named by the jmeno_zarizeni text instead of a numeric Id. Rows
        /// with the same text therefore collapse into one in LoadObjects.
        /// </summary>
        private class Nexpose : BaseClass
        {
            public static string Select = "SELECT ict_celek, jmeno_zarizeni, ip_adresa, os, odpovedny_administrator, stupen_kriticnost, posledni_discovery, \r\n" +
                "posledni_scan, pocet_zranitelnosti, rizikove_skore, DateFrom, DateTo, Poznamka, Spravce FROM Nexpose";
            public override string Key { get { return this.jmeno_zarizeni; } }
            public override string Name { get { return this.jmeno_zarizeni; } }
            /// <summary>
            /// Wraps the text in single quotes and doubles any quote inside it, so the value a'b
            /// gives jmeno_zarizeni = 'a''b'. A null value gives the empty literal ''.
            /// </summary>
            public override string Where { get { return "jmeno_zarizeni = '" + (this.jmeno_zarizeni ?? string.Empty).Replace("'", "''") + "'"; } }

            [SyncAttribute(AttributeId = 95, SyncType = 1)]
            public string ict_celek { get; set; }

            public string jmeno_zarizeni { get; set; }

            [SyncAttribute(AttributeId = 15, SyncType = 1)]
            public string ip_adresa { get; set; }

            [SyncAttribute(AttributeId = 34, SyncType = 1)]
            public string os { get; set; }

            /// <summary>
            /// Shares id 25 with Spravce below but uses SyncType 1, so
            /// GetProperty&lt;Nexpose&gt;(25) may return either of the two.
            /// </summary>
            [SyncAttribute(AttributeId = 25, SyncType = 1)]
            public string odpovedny_administrator { get; set; }

            [SyncAttribute(AttributeId = 96, SyncType = 1)]
            public string stupen_kriticnost { get; set; }

            /// <summary>
            /// The discovery and scan times are nullable and filled by GetObjectDatetime, so a
            /// device that was never scanned loads with null.
            /// </summary>
            [SyncAttribute(AttributeId = 97, SyncType = 1)]
            public DateTime? posledni_discovery { get; set; }

            [SyncAttribute(AttributeId = 98, SyncType = 1)]
            public DateTime? posledni_scan { get; set; }

            [SyncAttribute(AttributeId = 99, SyncType = 1)]
            public int pocet_zranitelnosti { get; set; }

            [SyncAttribute(AttributeId = 100, SyncType = 1)]
            public int rizikove_skore { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// The only mapper with no Id column. A DBNull jmeno_zarizeni gives an empty Key and
            /// Name.
            /// </summary>
            public static Nexpose Load(OleDbDataReader r)
            {
                return new Nexpose
                {
                    ict_celek = Convert.ToString(r["ict_celek"]),
                    jmeno_zarizeni = Convert.ToString(r["jmeno_zarizeni"]),
                    ip_adresa = Convert.ToString(r["ip_adresa"]),
                    os = Convert.ToString(r["os"]),
                    odpovedny_administrator = Convert.ToString(r["odpovedny_administrator"]),
                    stupen_kriticnost = Convert.ToString(r["stupen_kriticnost"]),
                    posledni_discovery = GetObjectDatetime(r["posledni_discovery"]),
                    posledni_scan = GetObjectDatetime(r["posledni_scan"]),
                    pocet_zranitelnosti = GetObjectInt(r["pocet_zranitelnosti"]),
                    rizikove_skore = GetObjectInt(r["rizikove_skore"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of OS_Stats, keyed by Id and named by the untagged OS column.
        /// </summary>
        private class OS_Stats : BaseClass
        {
            /// <summary>
            /// The query selects the column as ID, but Load reads r["Id"]. The OleDbDataReader name
            /// lookup tries a case-sensitive match first and then a case-insensitive one, so the
            /// two still agree.
            /// </summary>
            public static string Select = "SELECT OS, ID, Obdobi, Domena, Vyskyt, DateFrom, DateTo, Poznamka, Spravce FROM OS_Stats";
            public override string Key { get { return this.Id.ToString(); } }
            public override string Name { get { return this.OS; } }
            public override string Where { get { return "Id = " + this.Id.ToString(); } }

            [SyncAttribute(AttributeId = 31, SyncType = 1)]
            public int Id { get; set; }

            public string OS { get; set; }

            /// <summary>
            /// Not nullable, so a row without Obdobi throws in Load just as a missing DateFrom
            /// does.
            /// </summary>
            [SyncAttribute(AttributeId = 101, SyncType = 1)]
            public DateTime Obdobi { get; set; }

            [SyncAttribute(AttributeId = 47, SyncType = 1)]
            public string Domena { get; set; }

            [SyncAttribute(AttributeId = 102, SyncType = 1)]
            public int Vyskyt { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            [SyncAttribute(AttributeId = 25, SyncType = 2)]
            public string Spravce { get; set; }

            /// <summary>
            /// Vyskyt is read through GetObjectInt, so an empty count becomes 0.
            /// </summary>
            public static OS_Stats Load(OleDbDataReader r)
            {
                return new OS_Stats
                {
                    Id = GetObjectInt(r["Id"]),
                    OS = Convert.ToString(r["OS"]),
                    Obdobi = Convert.ToDateTime(r["Obdobi"]),
                    Domena = Convert.ToString(r["Domena"]),
                    Vyskyt = GetObjectInt(r["Vyskyt"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"]),
                    Spravce = Convert.ToString(r["Spravce"])
                };
            }
        }

        /// <summary>
        /// Row of SAP_Employee. Key and Where both combine employeeID with DateFrom, so one
        /// employee can appear once for each distinct DateFrom. The class has no Spravce column.
        /// </summary>
        private class SAP_Employee : BaseClass
        {
            /// <summary>
            /// The three pieces are joined with line breaks that act only as whitespace. Load reads
            /// each listed column, including x1 to x5, by name.
            /// </summary>
            public static string Select = "SELECT logonname, employeeID, x1, x2, title, extensionAttribute3, extensionAttribute4, extensionAttribute1, extensionAttribute2, \r\n" +
                "x3, employeeType, x4, extensionAttribute5, employeeNumber, description, department, extensionAttribute6, telephoneNumber, ipPhone, facsimileTelephoneNumber, mobile, x5, \r\n" +
                "streetAddress, physicalDeliveryOfficeName, postalCode, l, extensionAttribute8, thumbnailPhoto, DateFrom, DateTo, Poznamka FROM SAP_Employee";
            /// <summary>
            /// Joins the id text and DateFrom's default, culture-dependent string with no
            /// separator. Two rows for the same employee therefore stay separate whenever their
            /// DateFrom differs, even by a second.
            /// </summary>
            public override string Key { get { return this.employeeID.ToString() + this.DateFrom.ToString(); } }
            public override string Name { get { return this.logonname; } }
            /// <summary>
            /// Compares only the calendar day: DateFrom is formatted as the eight digits yyyyMMdd
            /// and the column is cast to DATE, so any time part is ignored on both sides.
            /// employeeID is inserted unquoted as a number.
            /// </summary>
            public override string Where { get { return string.Format("employeeID = {0} and cast(DateFrom as DATE) = '{1:yyyyMMdd}'", this.employeeID, this.DateFrom); } }

            [SyncAttribute(AttributeId = 123, SyncType = 1)]
            public string logonname { get; set; }

            [SyncAttribute(AttributeId = 104, SyncType = 1)]
            public int employeeID { get; set; }

            [SyncAttribute(AttributeId = 7, SyncType = 1)]
            public string x1 { get; set; }

            [SyncAttribute(AttributeId = 103, SyncType = 1)]
            public string x2 { get; set; }

            [SyncAttribute(AttributeId = 105, SyncType = 1)]
            public string title { get; set; }

            [SyncAttribute(AttributeId = 106, SyncType = 1)]
            public string extensionAttribute3 { get; set; }

            [SyncAttribute(AttributeId = 107, SyncType = 1)]
            public string extensionAttribute4 { get; set; }

            [SyncAttribute(AttributeId = 108, SyncType = 1)]
            public string extensionAttribute1 { get; set; }

            [SyncAttribute(AttributeId = 109, SyncType = 1)]
            public string extensionAttribute2 { get; set; }

            [SyncAttribute(AttributeId = 110, SyncType = 1)]
            public int x3 { get; set; }

            [SyncAttribute(AttributeId = 111, SyncType = 1)]
            public string employeeType { get; set; }

            [SyncAttribute(AttributeId = 112, SyncType = 1)]
            public int x4 { get; set; }

            [SyncAttribute(AttributeId = 113, SyncType = 1)]
            public string extensionAttribute5 { get; set; }

            /// <summary>
            /// This column and the telephone, fax and mobile columns are doubles filled by
            /// GetObjectDouble. An empty cell becomes 0, and leading zeros in the stored text do
            /// not survive the conversion.
            /// </summary>
            [SyncAttribute(AttributeId = 13, SyncType = 1)]
            public double employeeNumber { get; set; }

            [SyncAttribute(AttributeId = 5, SyncType = 1)]
            public string description { get; set; }

            [SyncAttribute(AttributeId = 12, SyncType = 1)]
            public int department { get; set; }

            [SyncAttribute(AttributeId = 114, SyncType = 1)]
            public string extensionAttribute6 { get; set; }

            [SyncAttribute(AttributeId = 124, SyncType = 1)]
            public double telephoneNumber { get; set; }

            [SyncAttribute(AttributeId = 115, SyncType = 1)]
            public int ipPhone { get; set; }

            [SyncAttribute(AttributeId = 116, SyncType = 1)]
            public double facsimileTelephoneNumber { get; set; }

            [SyncAttribute(AttributeId = 117, SyncType = 1)]
            public double mobile { get; set; }

            [SyncAttribute(AttributeId = 51, SyncType = 1)]
            public string x5 { get; set; }

            [SyncAttribute(AttributeId = 118, SyncType = 1)]
            public string streetAddress { get; set; }

            [SyncAttribute(AttributeId = 119, SyncType = 1)]
            public string physicalDeliveryOfficeName { get; set; }

            /// <summary>
            /// Read as an integer, so postal text that contains spaces or letters makes
            /// GetObjectInt throw instead of defaulting to 0.
            /// </summary>
            [SyncAttribute(AttributeId = 120, SyncType = 1)]
            public int postalCode { get; set; }

            [SyncAttribute(AttributeId = 2, SyncType = 1)]
            public string l { get; set; }

            [SyncAttribute(AttributeId = 122, SyncType = 1)]
            public int extensionAttribute8 { get; set; }

            [SyncAttribute(AttributeId = 121, SyncType = 1)]
            public string thumbnailPhoto { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            /// <summary>
            /// Reads no Spravce column. DateFrom must be present, because both Key and Where depend
            /// on it.
            /// </summary>
            public static SAP_Employee Load(OleDbDataReader r)
            {
                return new SAP_Employee
                {
                    logonname = Convert.ToString(r["logonname"]),
                    employeeID = GetObjectInt(r["employeeID"]),
                    x1 = Convert.ToString(r["x1"]),
                    x2 = Convert.ToString(r["x2"]),
                    title = Convert.ToString(r["title"]),
                    extensionAttribute3 = Convert.ToString(r["extensionAttribute3"]),
                    extensionAttribute4 = Convert.ToString(r["extensionAttribute4"]),
                    extensionAttribute1 = Convert.ToString(r["extensionAttribute1"]),
                    extensionAttribute2 = Convert.ToString(r["extensionAttribute2"]),
                    x3 = GetObjectInt(r["x3"]),
                    employeeType = Convert.ToString(r["employeeType"]),
                    x4 = GetObjectInt(r["x4"]),
                    extensionAttribute5 = Convert.ToString(r["extensionAttribute5"]),
                    employeeNumber = GetObjectDouble(r["employeeNumber"]),
                    description = Convert.ToString(r["description"]),
                    department = GetObjectInt(r["department"]),
                    extensionAttribute6 = Convert.ToString(r["extensionAttribute6"]),
                    telephoneNumber = GetObjectDouble(r["telephoneNumber"]),
                    ipPhone = GetObjectInt(r["ipPhone"]),
                    facsimileTelephoneNumber = GetObjectDouble(r["facsimileTelephoneNumber"]),
                    mobile = GetObjectDouble(r["mobile"]),
                    x5 = Convert.ToString(r["x5"]),
                    streetAddress = Convert.ToString(r["streetAddress"]),
                    physicalDeliveryOfficeName = Convert.ToString(r["physicalDeliveryOfficeName"]),
                    postalCode = GetObjectInt(r["postalCode"]),
                    l = Convert.ToString(r["l"]),
                    extensionAttribute8 = GetObjectInt(r["extensionAttribute8"]),
                    thumbnailPhoto = Convert.ToString(r["thumbnailPhoto"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"])
                };
            }
        }

        /// <summary>
        /// Row of SAP_ORG, keyed, named and filtered by the Dep text. Des is its only tagged column
        /// apart from the dates and Poznamka, and it shares id 114 with extensionAttribute6 in
        /// SAP_Employee.
        /// </summary>
        private class SAP_ORG : BaseClass
        {
            public static string Select = "SELECT Dep, Des, DateFrom, DateTo, Poznamka FROM SAP_ORG";

            public override string Key { get { return this.Dep; } }
            public override string Name { get { return this.Dep; } }
            /// <summary>
            /// Uses the same quoting as Nexpose: single quotes are doubled and null counts as
            /// empty, so Dep a'b gives Dep = 'a''b'.
            /// </summary>
            public override string Where { get { return "Dep = '" + (this.Dep ?? string.Empty).Replace("'", "''") + "'"; } }

            public string Dep { get; set; }

            [SyncAttribute(AttributeId = 114, SyncType = 1)]
            public string Des { get; set; }

            [SyncAttribute(AttributeId = 38, SyncType = 1)]
            public DateTime DateFrom { get; set; }

            [SyncAttribute(AttributeId = 39, SyncType = 1)]
            public DateTime DateTo { get; set; }

            [SyncAttribute(AttributeId = 40, SyncType = 3)]
            public string Poznamka { get; set; }

            /// <summary>
            /// A DBNull Dep gives an empty key, so all such rows collapse into the first one in
            /// LoadObjects.
            /// </summary>
            public static SAP_ORG Load(OleDbDataReader r)
            {
                return new SAP_ORG
                {
                    Dep = Convert.ToString(r["Dep"]),
                    Des = Convert.ToString(r["Des"]),
                    DateFrom = Convert.ToDateTime(r["DateFrom"]),
                    DateTo = Convert.ToDateTime(r["DateTo"]),
                    Poznamka = Convert.ToString(r["Poznamka"])
                };
            }
        }
    }
}
