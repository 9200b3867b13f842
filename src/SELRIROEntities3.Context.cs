/*
 * Sets up Entity Framework 6 access to a SQLite database whose tables live under the schema name
 * SELRIRO. SelriRoConfiguration registers the SQLite provider and turns off database
 * initialization. SelriRo is built over a connection that it then owns. It maps entity classes to
 * tables, wires their foreign keys in OnModelCreating, and adds two raw SQL queries that look up
 * the current login and its table rights. ReplaceSchemaInterceptor rewrites outgoing commands so
 * that the quoted schema name in their SQL becomes another one given at construction. EF builds
 * the model from OnModelCreating once per context type and caches it, so every mapping rule here
 * holds for all SelriRo instances in the process.
 */
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.Interception;

namespace EvteRex
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration.Conventions;

    /// <summary>
    /// Rewrites SQL just before EF sends it. Each of the three Executing hooks replaces every
    /// occurrence of the quoted schema name in CommandText with the text given at construction, so
    /// commands built against the model's SELRIRO schema run against another one. Only the command
    /// text changes: parameters and results pass through untouched. The interceptor acts only after
    /// it is added to EF's interception; when added through DbInterception.Add, it applies to
    /// commands from every context in the process.
    /// </summary>
    internal class ReplaceSchemaInterceptor : IDbCommandInterceptor
    {
        /// <summary>
        /// Text put in place of each quoted SELRIRO. It goes into the SQL verbatim, so it must
        /// carry its own quotes if the target name needs them. It is set once in the constructor
        /// and never changed, so one instance rewrites every command the same way.
        /// </summary>
        private readonly string _newSchema;

        /// <summary>
        /// Takes the replacement schema text as is; nothing here checks or quotes it. Example: with
        /// "ARCHIVE" passed, quotes included, a command text containing "SELRIRO"."TUser" goes out
        /// containing "ARCHIVE"."TUser".
        /// </summary>
        public ReplaceSchemaInterceptor(string newSchema)
        {
            _newSchema = newSchema;
        }

        /// <summary>
        /// IDbCommandInterceptor requires all six hooks, so the Executed ones exist with empty
        /// bodies. The rewrite has already happened in the matching Executing hook, and nothing
        /// needs to be done once the command has run.
        /// </summary>
        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
        }

        /// <summary>
        /// Covers commands run through ExecuteNonQuery, such as those issued by
        /// Database.ExecuteSqlCommand.
        /// </summary>
        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            // Only the quoted form "SELRIRO" is matched and replaced, case-sensitively; a bare or
            // differently cased SELRIRO in the command stays as it is.
            command.CommandText = command.CommandText.Replace("\"SELRIRO\"", _newSchema);
        }
        
        /// <summary>
        /// Reader results reach EF unchanged.
        /// </summary>
        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
        }
        
        /// <summary>
        /// Covers commands whose rows EF reads through a data reader, which includes the SqlQuery
        /// calls of SelriRo. Their text names DbLogins and DbLoginRights without any quoted
        /// SELRIRO, so it passes through here unchanged.
        /// </summary>
        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            // Same case-sensitive, quoted-only match as for non-queries. string.Replace swaps
            // every occurrence, so a join across two SELRIRO tables gets both qualifiers changed.
            command.CommandText = command.CommandText.Replace("\"SELRIRO\"", _newSchema);
        }
        
        /// <summary>
        /// Scalar results are likewise handed back untouched.
        /// </summary>
        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
        }
        
        /// <summary>
        /// Covers single-value commands run through ExecuteScalar.
        /// </summary>
        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            // Identical rewrite in all three hooks, so every command kind reaches the same target
            // schema. Changing the match or replacement here alone would leave reader and
            // non-query commands on a different schema from scalar ones.
            command.CommandText = command.CommandText.Replace("\"SELRIRO\"", _newSchema);
        }
    }

    /// <summary>
    /// Registers the SQLite provider that the database stand-in is reached through.
    /// </summary>
    public class SelriRoConfiguration : DbConfiguration
    {
        /// <summary>
        /// EF6 picks up a DbConfiguration subclass placed in the same assembly as the context and
        /// runs this constructor before the first context is used. Once EF has started using a
        /// configuration, it no longer accepts registrations, so every provider setting has to be
        /// made here.
        /// </summary>
        public SelriRoConfiguration()
        {
            // Maps the ADO.NET invariant name System.Data.SQLite to the plain SQLite factory,
            // which creates connections, commands and parameters for that name.
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            // Registers the same SQLite package under its EF6 invariant name as well, so a setting
            // that names either invariant resolves to a factory.
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            // Pulls the EF provider services out of the EF6 factory through its IServiceProvider
            // GetService, and ties them to the plain invariant name. These services turn EF's
            // command trees into SQLite SQL; without them the context could not build queries for
            // connections registered under that name.
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            // The database exists already; it is never created or migrated from here.
            SetDatabaseInitializer<SelriRo>(null);
        }
    }

    /// <summary>
    /// The application's database (schema SELRIRO): one set per table or view the view models
    /// read, plus the login procedure and the rights function of the server's catalog.
    /// </summary>
    public partial class SelriRo : DbContext
    {
        /// <summary>
        /// contextOwnsConnection is true, so disposing the context also disposes the connection
        /// passed in. A connection therefore serves one context and must not be used or disposed
        /// separately afterwards. The connection may arrive closed; EF opens and closes it around
        /// each operation.
        /// </summary>
        public SelriRo(DbConnection connection)
            : base(connection, true)
        {
        }

        /// <summary>
        /// Each set exposes one table. The table name comes from the entity class, not from the
        /// property, and stays unpluralized because of OnModelCreating. Classes reached only
        /// through navigation properties or modelBuilder.Entity calls, such as TCIAttribute or
        /// TGroup, are mapped too, even without a set here.
        /// </summary>
        public virtual DbSet<TItemType> TItemType { get; set; }
        public virtual DbSet<TItemStatus> TItemStatus { get; set; }
        public virtual DbSet<TItemCategory> TItemCategory { get; set; }
        public virtual DbSet<TItemChannel> TItemChannel { get; set; }
        public virtual DbSet<TItemPriority> TItemPriority { get; set; }
        public virtual DbSet<TItemUrgence> TItemUrgence { get; set; }
        public virtual DbSet<TService> TService { get; set; }
        public virtual DbSet<TSla> TSla { get; set; }
        public virtual DbSet<TTeam> TTeam { get; set; }
        public virtual DbSet<TUser> TUser { get; set; }
        public virtual DbSet<TAttachment> TAttachment { get; set; }
        public virtual DbSet<TTicket> TTicket { get; set; }
        /// <summary>
        /// The property is named T2Settings, yet the table is still TSettings, because EF6 names
        /// tables after the entity type and not after the set property.
        /// </summary>
        public virtual DbSet<TSettings> T2Settings { get; set; }
        public virtual DbSet<TAttribute> TAttribute { get; set; }
        public virtual DbSet<TBarcodeSettings> TBarcodeSettings { get; set; }
        public virtual DbSet<TAsset> TAsset { get; set; }
        public virtual DbSet<TAssetType> TAssetType { get; set; }
        public virtual DbSet<TAssetProcessType> TAssetProcessType { get; set; }
        public virtual DbSet<TAttributeFile> TAttributeFile { get; set; }
        public virtual DbSet<TAssetLink> TAssetLink { get; set; }
        public virtual DbSet<TAttributeType> TAttributeType { get; set; }
        public virtual DbSet<TAssetProcess> TAssetProcess { get; set; }
        public virtual DbSet<TAssetInventory> TAssetInventory { get; set; }
        public virtual DbSet<TAssetInventoryItem> TAssetInventoryItem { get; set; }
        public virtual DbSet<TCIUser> TCIUser { get; set; }
        public virtual DbSet<TCIType> TCIType { get; set; }
        public virtual DbSet<TCIAttributeType> TCIAttributeType { get; set; }
        public virtual DbSet<TCIRelationType> TCIRelationType { get; set; }
        public virtual DbSet<TCI> TCI { get; set; }
        public virtual DbSet<TCISynchronisation> TCISynchronisation { get; set; }
        public virtual DbSet<TCIRelationTypeShare> TCIRelationTypeShare { get; set; }
        /// <summary>
        /// vProduct and vAddressBook are mapped exactly like tables. EF needs a key on each, as for
        /// any entity, and will issue inserts or updates against them if such entities are added or
        /// changed and saved.
        /// </summary>
        public virtual DbSet<vProduct> vProduct { get; set; }
        public virtual DbSet<vAddressBook> vAddressBook { get; set; }
        public virtual DbSet<TComputer> TComputer { get; set; }

        /// <summary>
        /// Runs once per context type, when EF first builds the model; the result is cached and
        /// reused by every later SelriRo instance. The calls fall into three groups: global
        /// settings, excluded types and properties, then one line per relationship. Each
        /// relationship line pairs a navigation on one side with its inverse (or none, for
        /// WithMany() and WithOptional()) and names the column that holds the key.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Every mapped table is qualified by SELRIRO in generated SQL. This is the name that
            // ReplaceSchemaInterceptor looks for in quoted form, so changing it here also changes
            // what the interceptor has to match.
            modelBuilder.HasDefaultSchema("SELRIRO");
            // Without this, EF would look for pluralized table names, for example TUsers for
            // TUser. Removing the convention keeps each table named exactly as its class.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            // These six types stay out of the model entirely: EF expects no table for them.
            // Navigation collections of these types on mapped entities, such as
            // TUser.Announcements or TUser.UserRoles, are not mapped either, and EF never loads
            // them.
            modelBuilder.Ignore<TAnnouncement>();
            modelBuilder.Ignore<TVisit>();
            modelBuilder.Ignore<TUserRole>();
            modelBuilder.Ignore<TUserSettings>();
            modelBuilder.Ignore<TUserFilter>();
            modelBuilder.Ignore<TWebservice>();
            // A site address, and FAQ texts and counts, that are not columns of their tables.
            modelBuilder.Entity<TTicket>().Ignore(e => e.SDUrl);
            // Ignoring these lets the classes carry the values without EF selecting or writing
            // them. They come back at their defaults from every query, are never saved, and cannot
            // appear in a LINQ query that EF translates to SQL.
            modelBuilder.Entity<TFaq>().Ignore(e => e.ProblemDescText).Ignore(e => e.ResolutionDescText).Ignore(e => e.Rating).Ignore(e => e.Attachment).Ignore(e => e.VisitCount);
            // The database stand-in has no time type; no job reads the scheduler's time of day.
            modelBuilder.Entity<TScheduler>().Ignore(e => e.Time);

            // Turns off the int-key identity convention for TAttributeFile, so the application
            // must set Id before inserting. Two new files with the same Id cannot both be saved.
            modelBuilder.Entity<TAttributeFile>().Property(e => e.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // TAssetInventoryItem is keyed by AssetProcessId, and the key is not
            // database-generated, so each asset process has at most one inventory item and its id
            // must be set before insert. Example: two items both given AssetProcessId 7 collide on
            // the key.
            modelBuilder.Entity<TAssetInventoryItem>().HasKey(e => e.AssetProcessId).Property(e => e.AssetProcessId).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // Assets and their attributes. AssetId of an attribute holds its asset, also for an
            // attribute of one of its processes; RealAssetId and RealProcessId tell the owner.
            modelBuilder.Entity<TAsset>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentId);
            // WithMany() without an argument gives TAssetType no collection of its assets; the
            // link is navigable from the asset side only.
            modelBuilder.Entity<TAsset>().HasOptional(e => e.AssetType).WithMany().HasForeignKey(e => e.AssetTypeId);
            // The asset's CIs, processes and shares are found through the AssetId column of those
            // tables. WithOptional() lets those rows have no asset and gives them no navigation
            // back.
            modelBuilder.Entity<TAsset>().HasMany(e => e.CIs).WithOptional().HasForeignKey(e => e.AssetId);
            // Links are joined by plain columns Asset1Id and Asset2Id that no property exposes. A
            // link row with Asset1Id 3 and Asset2Id 8 shows up in AssetLinks1 of asset 3 and in
            // AssetLinks2 of asset 8. To set or change those columns, code must move the link
            // through these collections.
            modelBuilder.Entity<TAsset>().HasMany(e => e.AssetLinks1).WithOptional().Map(m => m.MapKey("Asset1Id"));
            modelBuilder.Entity<TAsset>().HasMany(e => e.AssetLinks2).WithOptional().Map(m => m.MapKey("Asset2Id"));
            modelBuilder.Entity<TAsset>().HasMany(e => e.AssetProcesses).WithOptional().HasForeignKey(e => e.AssetId);
            modelBuilder.Entity<TAsset>().HasMany(e => e.AssetShares).WithOptional().HasForeignKey(e => e.AssetId);
            // Inventory items reach their asset through AssetId, while their own key is
            // AssetProcessId, as configured above.
            modelBuilder.Entity<TAssetInventoryItem>().HasOptional(e => e.Asset).WithMany(e => e.InventoryItems).HasForeignKey(e => e.AssetId);
            // Items belong to an inventory through InventoryId; an item with InventoryId null is
            // in no inventory's Items.
            modelBuilder.Entity<TAssetInventory>().HasMany(e => e.Items).WithOptional().HasForeignKey(e => e.InventoryId);
            modelBuilder.Entity<TAssetShare>().HasOptional(e => e.User).WithMany(e => e.AssetShares).HasForeignKey(e => e.UserId);
            // Attribute shares hang off process types, asset types and attribute types through
            // three separate nullable columns, ProcessTypeId, AssetTypeId and AttributeTypeId.
            modelBuilder.Entity<TAssetProcessType>().HasMany(e => e.AttributeShares).WithOptional().HasForeignKey(e => e.ProcessTypeId);
            modelBuilder.Entity<TAssetType>().HasMany(e => e.AttributeShares).WithOptional().HasForeignKey(e => e.AssetTypeId);
            modelBuilder.Entity<TAttributeType>().HasMany(e => e.AttributeShares).WithOptional().HasForeignKey(e => e.AttributeTypeId);
            modelBuilder.Entity<TAttribute>().HasOptional(e => e.AttributeType).WithMany().HasForeignKey(e => e.AttributeTypeId);
            // TAsset.Attributes is filled by RealAssetId. AssetId takes part in no relationship of
            // TAttribute, so EF reads and writes it as a plain column exactly as given.
            modelBuilder.Entity<TAttribute>().HasOptional(e => e.Asset).WithMany(e => e.Attributes).HasForeignKey(e => e.RealAssetId);
            modelBuilder.Entity<TAttribute>().HasOptional(e => e.AssetProcess).WithMany().HasForeignKey(e => e.RealProcessId);
            modelBuilder.Entity<TAttribute>().HasMany(e => e.Files).WithOptional().HasForeignKey(e => e.AttributeId);
            // Inventories point at their user through a UserId column that TAssetInventory has no
            // property for. Inventory items and asset processes use a UserId property instead.
            modelBuilder.Entity<TUser>().HasMany(e => e.AssetInventories).WithOptional().Map(m => m.MapKey("UserId"));
            modelBuilder.Entity<TUser>().HasMany(e => e.AssetInventoryItems).WithOptional().HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TUser>().HasMany(e => e.AssetProcesses).WithOptional().HasForeignKey(e => e.UserId);

            // Configuration items.
            modelBuilder.Entity<TCI>().HasOptional(e => e.Type).WithMany().HasForeignKey(e => e.TypeId);
            // The CI's type has no inverse collection. The computer, the user and the contract
            // each list their CIs through ComputerId, UserId and ContractId.
            modelBuilder.Entity<TCI>().HasOptional(e => e.Computer).WithMany(e => e.CIs).HasForeignKey(e => e.ComputerId);
            modelBuilder.Entity<TCI>().HasOptional(e => e.User).WithMany(e => e.CIs).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TCI>().HasOptional(e => e.Contract).WithMany(e => e.CI).HasForeignKey(e => e.ContractId);
            // CIs carry their group in a GroupId column with no property on TCI, so assigning a CI
            // to a group goes through TGroup.TCI.
            modelBuilder.Entity<TGroup>().HasMany(e => e.TCI).WithOptional().Map(m => m.MapKey("GroupId"));
            // A CI attribute ties to its CI, to the type share it came from and to the attribute
            // type, each through its own nullable column.
            modelBuilder.Entity<TCIAttribute>().HasOptional(e => e.CI).WithMany(e => e.Attributes).HasForeignKey(e => e.CIId);
            modelBuilder.Entity<TCIAttribute>().HasOptional(e => e.AttributeTypeShare).WithMany(e => e.Attributes).HasForeignKey(e => e.AttributeTypeShareId);
            modelBuilder.Entity<TCIAttribute>().HasOptional(e => e.AttributeType).WithMany(e => e.Attributes).HasForeignKey(e => e.AttributeTypeId);
            modelBuilder.Entity<TCIAttributeTypeShare>().HasOptional(e => e.AttributeType).WithMany().HasForeignKey(e => e.AttributeTypeId);
            modelBuilder.Entity<TCIType>().HasMany(e => e.AttributeTypeShares).WithOptional().HasForeignKey(e => e.CITypeId);
            // The two ends of a CI relation are separate relationships, so a CI lists relations
            // where it is the first end in Relation1 and those where it is the second end in
            // Relation2.
            modelBuilder.Entity<TCIRelation>().HasOptional(e => e.CI1).WithMany(e => e.Relation1).HasForeignKey(e => e.CI1Id);
            modelBuilder.Entity<TCIRelation>().HasOptional(e => e.CI2).WithMany(e => e.Relation2).HasForeignKey(e => e.CI2Id);
            // Every relation must have a type: this relationship is required, so RelationTypeId
            // cannot be null. Under EF's cascade-delete convention for required relationships,
            // deleting a relation type also deletes the relations of that type that the context
            // has loaded.
            modelBuilder.Entity<TCIRelationType>().HasMany(e => e.Relations).WithRequired().HasForeignKey(e => e.RelationTypeId);
            modelBuilder.Entity<TCIRelationType>().HasMany(e => e.RelationTypeShares).WithOptional().HasForeignKey(e => e.RelationTypeId);
            // Here the icon is reached through an IconId property, unlike the types in the icon
            // group below, which keep IconId as an unexposed column.
            modelBuilder.Entity<TCIRelationType>().HasOptional(e => e.Icon).WithMany(e => e.CIRelationTypes).HasForeignKey(e => e.IconId);
            // A synchronisation refers to two CI types, CiTypeId and UserCiTypeId; neither has an
            // inverse collection.
            modelBuilder.Entity<TCISynchronisation>().HasOptional(e => e.CiType).WithMany().HasForeignKey(e => e.CiTypeId);
            modelBuilder.Entity<TCISynchronisation>().HasOptional(e => e.UserCiType).WithMany().HasForeignKey(e => e.UserCiTypeId);
            modelBuilder.Entity<TCISynchronisation>().HasOptional(e => e.Group).WithMany(e => e.CiSynchronisations).HasForeignKey(e => e.GroupId);
            modelBuilder.Entity<TCISynchronisation>().HasOptional(e => e.Asset).WithMany(e => e.CiSynchronisations).HasForeignKey(e => e.AssetId);
            modelBuilder.Entity<TDomain>().HasMany(e => e.CiSynchronisations).WithOptional().HasForeignKey(e => e.DomainId);
            modelBuilder.Entity<TUser>().HasMany(e => e.CIUsers).WithOptional().HasForeignKey(e => e.UserId);
            // Both ends of a service CI type restriction are required, so a restriction row needs
            // both CITypeId and ServiceId.
            modelBuilder.Entity<TServiceCITypeRestriction>().HasRequired(e => e.CIType).WithMany().HasForeignKey(e => e.CITypeId);
            modelBuilder.Entity<TServiceCITypeRestriction>().HasRequired(e => e.Service).WithMany(e => e.CITypeRestrictions).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TSurvey>().HasOptional(e => e.CI).WithMany().HasForeignKey(e => e.CiId);
            modelBuilder.Entity<TSurvey>().HasOptional(e => e.TAssetProcess).WithMany().HasForeignKey(e => e.AssetProcessId);
            // TTicketCI joins tickets and CIs with both keys required. A ticket lists its links in
            // TicketCIs, while CIs get no collection back.
            modelBuilder.Entity<TTicketCI>().HasRequired(e => e.CI).WithMany().HasForeignKey(e => e.CIId);
            modelBuilder.Entity<TTicketCI>().HasRequired(e => e.Ticket).WithMany(e => e.TicketCIs).HasForeignKey(e => e.TicketId);

            // Icons.
            modelBuilder.Entity<TIcon>().HasMany(e => e.CITypes).WithOptional().Map(m => m.MapKey("IconId"));
            // Icons for these four kinds of type are held in an IconId column of each type's own
            // table, reached only through these collections because those classes have no IconId
            // property. Using the same column name in four MapKey calls works because each names a
            // column of a different table.
            modelBuilder.Entity<TIcon>().HasMany(e => e.CIAttributeTypes).WithOptional().Map(m => m.MapKey("IconId"));
            modelBuilder.Entity<TIcon>().HasMany(e => e.TAssetType).WithOptional().Map(m => m.MapKey("IconId"));
            modelBuilder.Entity<TIcon>().HasMany(e => e.TAttributeType).WithOptional().Map(m => m.MapKey("IconId"));
            modelBuilder.Entity<TComputerType>().HasOptional(e => e.TIcon).WithMany(e => e.TComputerType).HasForeignKey(e => e.IconId);

            // Computers, groups, domains and departments.
            modelBuilder.Entity<TComputer>().HasOptional(e => e.TComputerType).WithMany(e => e.TComputer).HasForeignKey(e => e.TypeId);
            // A computer links to its type, custom item and domain through TypeId, CustomItemId
            // and DomainId; each side lists the computers in its TComputer collection.
            modelBuilder.Entity<TComputer>().HasOptional(e => e.TCustomItem).WithMany(e => e.TComputer).HasForeignKey(e => e.CustomItemId);
            modelBuilder.Entity<TComputer>().HasOptional(e => e.TDomain).WithMany(e => e.TComputer).HasForeignKey(e => e.DomainId);
            // Computer shares join computers and users, with both links optional.
            modelBuilder.Entity<TComputerShare>().HasOptional(e => e.Computer).WithMany(e => e.ComputerShares).HasForeignKey(e => e.ComputerId);
            modelBuilder.Entity<TComputerShare>().HasOptional(e => e.User).WithMany(e => e.ComputerShares).HasForeignKey(e => e.UserId);
            // Domains, groups and departments each form a tree through ParentId. A row whose
            // ParentId is null is a root, and a row whose ParentId is 4 appears in the Children of
            // row 4.
            modelBuilder.Entity<TDomain>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentId);
            modelBuilder.Entity<TGroup>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentId);
            modelBuilder.Entity<TDepartment>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentId);
            // Department members join departments and users, with both links optional.
            modelBuilder.Entity<TDepartmentMember>().HasOptional(e => e.TDepartment).WithMany(e => e.DepartmentMembers).HasForeignKey(e => e.DepartmentId);
            modelBuilder.Entity<TDepartmentMember>().HasOptional(e => e.TUser).WithMany(e => e.DepartmentMembers).HasForeignKey(e => e.UserId);
            // A user's customer, group and type come from CustomerId, GroupId and TypeId.
            modelBuilder.Entity<TUser>().HasOptional(e => e.TCustomer).WithMany(e => e.TUser).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<TUser>().HasOptional(e => e.TGroup).WithMany(e => e.TUser).HasForeignKey(e => e.GroupId);
            modelBuilder.Entity<TUser>().HasOptional(e => e.TItemType).WithMany(e => e.TUser).HasForeignKey(e => e.TypeId);

            // Tickets.
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Category).WithMany(e => e.Tickets).HasForeignKey(e => e.CategoryId);
            // Many relationships below lead from TTicket to the same target type: seven lead to
            // TUser, and several lead to teams and to statuses. Each is therefore configured with
            // both ends and its column, because by convention alone EF could not tell which
            // inverse collection belongs to which foreign key.
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Channel).WithMany(e => e.Tickets).HasForeignKey(e => e.ChannelId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Priority).WithMany(e => e.Tickets).HasForeignKey(e => e.PriorityId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Status).WithMany(e => e.Tickets).HasForeignKey(e => e.StatusId);
            // Status and PrevStatus are separate relationships; the status side lists current
            // tickets in Tickets and tickets that previously had it in TicketsPrev.
            modelBuilder.Entity<TTicket>().HasOptional(e => e.PrevStatus).WithMany(e => e.TicketsPrev).HasForeignKey(e => e.PrevStatusId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Type).WithMany(e => e.Tickets).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Urgence).WithMany(e => e.Tickets).HasForeignKey(e => e.UrgenceId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Service).WithMany(e => e.Tickets).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Sla).WithMany(e => e.Tickets).HasForeignKey(e => e.SlaId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Customer).WithMany(e => e.Tickets).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Team).WithMany(e => e.Tickets).HasForeignKey(e => e.TeamId);
            // TICKET_L2_TEAM_ID and TICKET_L3_TEAM_ID give a ticket two more teams besides TeamId;
            // on the team side they are listed in TTicket1 and TTicket2.
            modelBuilder.Entity<TTicket>().HasOptional(e => e.TTeam1).WithMany(e => e.TTicket1).HasForeignKey(e => e.TICKET_L2_TEAM_ID);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.TTeam2).WithMany(e => e.TTicket2).HasForeignKey(e => e.TICKET_L3_TEAM_ID);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.User).WithMany(e => e.UserTickets).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Admin).WithMany(e => e.AdminTickets).HasForeignKey(e => e.AdminId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.Submitter).WithMany(e => e.SubmitterTickets).HasForeignKey(e => e.SubmitterId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.LastUpdateUser).WithMany(e => e.TicketsLastUpdate).HasForeignKey(e => e.LastUpdateUserId);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.PreviousAdmin).WithMany(e => e.TicketsPrevAdmin).HasForeignKey(e => e.PreviousAdminId);
            // The level-2 and level-3 admins mirror the teams: a ticket with TICKET_L2_ADMIN_ID 12
            // appears in TTicket1 of user 12.
            modelBuilder.Entity<TTicket>().HasOptional(e => e.TUser1).WithMany(e => e.TTicket1).HasForeignKey(e => e.TICKET_L2_ADMIN_ID);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.TUser2).WithMany(e => e.TTicket2).HasForeignKey(e => e.TICKET_L3_ADMIN_ID);
            // A ticket's parent and root are other tickets. TICKET_PARENT_ID fills the parent's
            // TTicket1, and TICKET_ROOT_ID fills the root's TTicket11. Example: tickets 10 and 11,
            // both with TICKET_PARENT_ID 5, make up ticket 5's TTicket1, while TTicket2 on each
            // returns ticket 5.
            modelBuilder.Entity<TTicket>().HasOptional(e => e.TTicket2).WithMany(e => e.TTicket1).HasForeignKey(e => e.TICKET_PARENT_ID);
            modelBuilder.Entity<TTicket>().HasOptional(e => e.TTicket3).WithMany(e => e.TTicket11).HasForeignKey(e => e.TICKET_ROOT_ID);
            // Resolutions reach their ticket through TickedId and their admin through AdminId.
            modelBuilder.Entity<TResolution>().HasOptional(e => e.TTicket).WithMany(e => e.Resolutions).HasForeignKey(e => e.TickedId);
            modelBuilder.Entity<TResolution>().HasOptional(e => e.TUser).WithMany(e => e.Resolutions).HasForeignKey(e => e.AdminId);
            // EntityId of resolution times, root causes and confirmations is joined to TTicket in
            // this model, so it holds a ticket id.
            modelBuilder.Entity<TResolutionTime>().HasOptional(e => e.TTicket).WithMany(e => e.TResolutionTime).HasForeignKey(e => e.EntityId);
            modelBuilder.Entity<TResolutionTime>().HasOptional(e => e.TItemCategory).WithMany(e => e.ResolutionTimes).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TResolutionTime>().HasOptional(e => e.TItemType).WithMany(e => e.ResolutionTimes).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TResolutionTime>().HasOptional(e => e.TUser).WithMany(e => e.ResolutionTimes).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TRootCause>().HasOptional(e => e.TTicket).WithMany(e => e.TRootCause).HasForeignKey(e => e.EntityId);
            modelBuilder.Entity<TRootCause>().HasOptional(e => e.User).WithMany(e => e.RootCauses).HasForeignKey(e => e.UserId);
            // TTicketCustomField joins tickets and custom fields with both ends required, so each
            // row needs TickedId and CustomfieldId.
            modelBuilder.Entity<TTicketCustomField>().HasRequired(e => e.Ticket).WithMany(e => e.TicketCustomFields).HasForeignKey(e => e.TickedId);
            modelBuilder.Entity<TTicketCustomField>().HasRequired(e => e.CustomField).WithMany(e => e.TicketCustomFields).HasForeignKey(e => e.CustomfieldId);
            modelBuilder.Entity<TTicketHistory>().HasOptional(e => e.TTicket).WithMany(e => e.Histories).HasForeignKey(e => e.TickedId);
            modelBuilder.Entity<TTicketHistory>().HasOptional(e => e.TUser).WithMany(e => e.TicketHistories).HasForeignKey(e => e.UserId);
            // A history row may point at the custom field or the ticket field it records, through
            // two separate nullable columns.
            modelBuilder.Entity<TTicketHistory>().HasOptional(e => e.TCustomField).WithMany(e => e.TTicketHistory).HasForeignKey(e => e.TICKETHISTORY_REAL_CUSTOMFIELD_ID);
            modelBuilder.Entity<TTicketHistory>().HasOptional(e => e.TTicketField).WithMany(e => e.TTicketHistory).HasForeignKey(e => e.TICKETHISTORY_REAL_TICKETFIELD_ID);
            // Status history rows require both a ticket and a status; the admin and the level-2
            // admin are optional.
            modelBuilder.Entity<TTicketStatusHistory>().HasRequired(e => e.Ticket).WithMany(e => e.StatusHistories).HasForeignKey(e => e.TicketId);
            modelBuilder.Entity<TTicketStatusHistory>().HasRequired(e => e.Status).WithMany(e => e.TicketStatusHistories).HasForeignKey(e => e.StatusId);
            modelBuilder.Entity<TTicketStatusHistory>().HasOptional(e => e.Admin).WithMany(e => e.TicketStatusHistories).HasForeignKey(e => e.AdminId);
            modelBuilder.Entity<TTicketStatusHistory>().HasOptional(e => e.TUser1).WithMany(e => e.TTicketStatusHistory1).HasForeignKey(e => e.TICKET_STATUS_HISTORY_L2_ADMIN_ID);
            // Field access rules combine optional custom field, status, role, service, ticket
            // field and user, each through its own nullable column.
            modelBuilder.Entity<TTicketFieldAccess>().HasOptional(e => e.CustomField).WithMany(e => e.TicketFieldAccessese).HasForeignKey(e => e.CustomFieldId);
            modelBuilder.Entity<TTicketFieldAccess>().HasOptional(e => e.Status).WithMany(e => e.TicketFieldAccesses).HasForeignKey(e => e.StatusId);
            modelBuilder.Entity<TTicketFieldAccess>().HasOptional(e => e.Role).WithMany(e => e.TicketFieldAccesses).HasForeignKey(e => e.RoleId);
            modelBuilder.Entity<TTicketFieldAccess>().HasOptional(e => e.Service).WithMany(e => e.TicketFieldAccesses).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TTicketFieldAccess>().HasOptional(e => e.TicketField).WithMany(e => e.TTicketFieldAccess).HasForeignKey(e => e.FieldId);
            modelBuilder.Entity<TTicketFieldAccess>().HasOptional(e => e.User).WithMany(e => e.TicketFieldAccesses).HasForeignKey(e => e.UserId);
            // Custom buttons hang off a ticket field, and their actions off a button and an action
            // definition.
            modelBuilder.Entity<TCustomButton>().HasOptional(e => e.TicketField).WithMany(e => e.TCustomButton).HasForeignKey(e => e.TicketFieldId);
            modelBuilder.Entity<TCustomButtonAction>().HasOptional(e => e.CustomButton).WithMany(e => e.Actions).HasForeignKey(e => e.CustombuttonId);
            modelBuilder.Entity<TCustomButtonAction>().HasOptional(e => e.ActionDefinition).WithMany(e => e.CustomButtonActions).HasForeignKey(e => e.DefinitionId);
            // A scheduler action requires its scheduler, while its action definition is optional.
            modelBuilder.Entity<TSchedulerAction>().HasRequired(e => e.Scheduler).WithMany(e => e.Actions).HasForeignKey(e => e.SchedulerId);
            modelBuilder.Entity<TSchedulerAction>().HasOptional(e => e.ActionDefinition).WithMany(e => e.SchedulerActions).HasForeignKey(e => e.DefinitionId);
            // Report filters belong to a report through ReportId.
            modelBuilder.Entity<TCustomReportFilter>().HasOptional(e => e.TCustomReport).WithMany(e => e.Filters).HasForeignKey(e => e.ReportId);

            // Services, SLAs, teams and their restrictions.
            modelBuilder.Entity<TService>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentId);
            // Services form a tree through ParentId, as for domains and groups. Each remaining
            // line ties the service to one lookup or team, with an inverse collection on the other
            // side.
            modelBuilder.Entity<TService>().HasOptional(e => e.Category).WithMany(e => e.Services).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TService>().HasOptional(e => e.Channel).WithMany(e => e.Services).HasForeignKey(e => e.ChannelId);
            modelBuilder.Entity<TService>().HasOptional(e => e.Impact).WithMany(e => e.Services).HasForeignKey(e => e.ImpactId);
            modelBuilder.Entity<TService>().HasOptional(e => e.Priority).WithMany(e => e.Services).HasForeignKey(e => e.PriorityId);
            modelBuilder.Entity<TService>().HasOptional(e => e.Type).WithMany(e => e.Services).HasForeignKey(e => e.TicketTypeId);
            // The service's own SLA comes from PrimarySlaId; further SLAs are joined through
            // TServiceSla below.
            modelBuilder.Entity<TService>().HasOptional(e => e.Sla).WithMany(e => e.Services).HasForeignKey(e => e.PrimarySlaId);
            // AdminTeamId and BackupAdminTeamId both point at teams, listed on the team side in
            // TService and TService1.
            modelBuilder.Entity<TService>().HasOptional(e => e.AdminTeam).WithMany(e => e.TService).HasForeignKey(e => e.AdminTeamId);
            modelBuilder.Entity<TService>().HasOptional(e => e.BackupAdminTeam).WithMany(e => e.TService1).HasForeignKey(e => e.BackupAdminTeamId);
            modelBuilder.Entity<TService>().HasOptional(e => e.ChangeUser).WithMany(e => e.Services).HasForeignKey(e => e.ChangeUserId);
            // TServiceCategory joins a service to a category, both required, and may carry its own
            // SLA and team for that pairing.
            modelBuilder.Entity<TServiceCategory>().HasRequired(e => e.Service).WithMany(e => e.ServiceCategories).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TServiceCategory>().HasRequired(e => e.Category).WithMany(e => e.ServiceCategories).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TServiceCategory>().HasOptional(e => e.Sla).WithMany(e => e.TServiceCategory).HasForeignKey(e => e.SlaId);
            modelBuilder.Entity<TServiceCategory>().HasOptional(e => e.Team).WithMany(e => e.ServiceCategories).HasForeignKey(e => e.TeamId);
            // TServiceSla is a join with both ends required, so each row needs ServiceId and
            // SlaId.
            modelBuilder.Entity<TServiceSla>().HasRequired(e => e.TService).WithMany(e => e.ServiceSlas).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TServiceSla>().HasRequired(e => e.TSla).WithMany(e => e.ServiceSlas).HasForeignKey(e => e.SlaId);
            modelBuilder.Entity<TSla>().HasOptional(e => e.Category).WithMany(e => e.Slas).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TSla>().HasOptional(e => e.Priority).WithMany(e => e.Slas).HasForeignKey(e => e.PriorityId);
            modelBuilder.Entity<TSla>().HasOptional(e => e.Type).WithMany(e => e.Slas).HasForeignKey(e => e.TypeId);
            // A status map leads from a required Status to an optional DestStatus; the status side
            // lists them in StatusMaps and StatusMapsDest.
            modelBuilder.Entity<TStatusMap>().HasRequired(e => e.Status).WithMany(e => e.StatusMaps).HasForeignKey(e => e.StatusId);
            modelBuilder.Entity<TStatusMap>().HasOptional(e => e.DestStatus).WithMany(e => e.StatusMapsDest).HasForeignKey(e => e.DestStatusId);
            modelBuilder.Entity<TStatusMap>().HasOptional(e => e.ServiceType).WithMany(e => e.StatusMaps).HasForeignKey(e => e.ServiceTypeId);
            modelBuilder.Entity<TTeam>().HasOptional(e => e.TItemImpact).WithMany(e => e.TTeam).HasForeignKey(e => e.ImpactId);
            modelBuilder.Entity<TTeamMember>().HasOptional(e => e.TTeam).WithMany(e => e.TTeamMember).HasForeignKey(e => e.TeamId);
            modelBuilder.Entity<TTeamMember>().HasOptional(e => e.TUser).WithMany(e => e.TeamMembers).HasForeignKey(e => e.UserId);
            // Team and role restrictions each require both the team or role and the service.
            modelBuilder.Entity<TTeamRestriction>().HasRequired(e => e.Team).WithMany(e => e.TTeamRestriction).HasForeignKey(e => e.TeamId);
            modelBuilder.Entity<TTeamRestriction>().HasRequired(e => e.Service).WithMany(e => e.TeamRestrictions).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TRoleRestriction>().HasRequired(e => e.Role).WithMany(e => e.RoleRestrictions).HasForeignKey(e => e.RoleId);
            modelBuilder.Entity<TRoleRestriction>().HasRequired(e => e.Service).WithMany(e => e.RoleRestrictions).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TRoleAccess>().HasOptional(e => e.TRole).WithMany(e => e.RoleAccesses).HasForeignKey(e => e.RoleId);
            modelBuilder.Entity<TRoleAccess>().HasOptional(e => e.TSiteMap).WithMany(e => e.TRoleAccess).HasForeignKey(e => e.SitemapId);
            // Site map entries form a tree through ParentId: TSiteMap2 is an entry's parent and
            // TSiteMap1 holds its children.
            modelBuilder.Entity<TSiteMap>().HasOptional(e => e.TSiteMap2).WithMany(e => e.TSiteMap1).HasForeignKey(e => e.ParentId);
            // Decompositions select by category, status, type and service; their jobs below carry
            // what each created job gets.
            modelBuilder.Entity<TTicketDecomposition>().HasOptional(e => e.Category).WithMany(e => e.TicketDecompositions).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TTicketDecomposition>().HasOptional(e => e.Status).WithMany(e => e.TicketDecompositions).HasForeignKey(e => e.StatusId);
            modelBuilder.Entity<TTicketDecomposition>().HasOptional(e => e.Type).WithMany(e => e.TicketDecompositions).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TTicketDecomposition>().HasOptional(e => e.Service).WithMany(e => e.TicketDecompositions).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TTicketDecompositionJob>().HasOptional(e => e.Decomposition).WithMany(e => e.DecompositionJobs).HasForeignKey(e => e.DecompositionId);
            modelBuilder.Entity<TTicketDecompositionJob>().HasOptional(e => e.Category).WithMany(e => e.TicketDecompositionJobs).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TTicketDecompositionJob>().HasOptional(e => e.Priority).WithMany(e => e.TicketDecompositionJobs).HasForeignKey(e => e.PriorityId);
            modelBuilder.Entity<TTicketDecompositionJob>().HasOptional(e => e.TItemType).WithMany(e => e.TTicketDecompositionJob).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TTicketDecompositionJob>().HasOptional(e => e.Team).WithMany(e => e.TTicketDecompositionJob).HasForeignKey(e => e.TeamId);
            modelBuilder.Entity<TTicketDecompositionJob>().HasOptional(e => e.Admin).WithMany(e => e.TicketDecompositionJobs).HasForeignKey(e => e.AdminId);
            // The job's service uses the column TICKET_DECOMPOSITION_JOB_SERVICE_ID, named as it
            // stands.
            modelBuilder.Entity<TTicketDecompositionJob>().HasOptional(e => e.TService).WithMany(e => e.TTicketDecompositionJob).HasForeignKey(e => e.TICKET_DECOMPOSITION_JOB_SERVICE_ID);

            // Confirmations.
            modelBuilder.Entity<TConfirm>().HasOptional(e => e.TConfirmDef).WithMany(e => e.Confirms).HasForeignKey(e => e.ConfirmdefId);
            // Confirmations point at their definition, their ticket (EntityId) and their user,
            // each optionally.
            modelBuilder.Entity<TConfirm>().HasOptional(e => e.TTicket).WithMany(e => e.TConfirm).HasForeignKey(e => e.EntityId);
            modelBuilder.Entity<TConfirm>().HasOptional(e => e.TUser).WithMany(e => e.TConfirm).HasForeignKey(e => e.UserId);
            // TConfirmUser joins confirmations and users with both ends required.
            modelBuilder.Entity<TConfirmUser>().HasRequired(e => e.TConfirm).WithMany(e => e.TConfirmUser).HasForeignKey(e => e.ConfirmId);
            modelBuilder.Entity<TConfirmUser>().HasRequired(e => e.TUser).WithMany(e => e.ConfirmUsers).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Customer).WithMany(e => e.ConfirmDefs).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Department).WithMany(e => e.ConfirmDefs).HasForeignKey(e => e.DepartmentId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Category).WithMany(e => e.ConfirmDefs).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Status).WithMany(e => e.ConfirmDefs).HasForeignKey(e => e.StatusId);
            // A definition names three statuses, StatusId, ConfirmStatusId and RefuseStatusId,
            // each with its own collection on the status side.
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.StatusConfirm).WithMany(e => e.ConfirmDefsConfirm).HasForeignKey(e => e.ConfirmStatusId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.StatusRefuse).WithMany(e => e.ConfirmDefsRefuse).HasForeignKey(e => e.RefuseStatusId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Type).WithMany(e => e.ConfirmDefs).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Service).WithMany(e => e.ConfirmDefs).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Team).WithMany(e => e.TConfirmDef).HasForeignKey(e => e.TeamId);
            // Three template slots, each with its own column and collection on the template side.
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Template1).WithMany(e => e.ConfirmDefs1).HasForeignKey(e => e.Template1Id);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Template2).WithMany(e => e.ConfirmDefs2).HasForeignKey(e => e.Template2Id);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.Template3).WithMany(e => e.ConfirmDefs3).HasForeignKey(e => e.Template3Id);
            modelBuilder.Entity<TConfirmDef>().HasOptional(e => e.User).WithMany(e => e.ConfirmDefs).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TSDConfirm>().HasOptional(e => e.TItemCategory).WithMany(e => e.SDConfirms).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TSDConfirm>().HasOptional(e => e.TItemType).WithMany(e => e.SDConfirms).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TSDConfirm>().HasOptional(e => e.TService).WithMany(e => e.SDConfirms).HasForeignKey(e => e.ServiceId);
            // SD confirmations require a confirming user (ConfirmuserId) and may name an alternate
            // user (AlterUserId).
            modelBuilder.Entity<TSDConfirm>().HasRequired(e => e.TUser).WithMany(e => e.SDConfirms).HasForeignKey(e => e.ConfirmuserId);
            modelBuilder.Entity<TSDConfirm>().HasOptional(e => e.TUser1).WithMany(e => e.SDConfirmsAlt).HasForeignKey(e => e.AlterUserId);

            // Customers, jobs, e-mails, downloads, FAQs, ratings, comments and rules.
            modelBuilder.Entity<TCustomer>().HasOptional(e => e.Category).WithMany(e => e.Customers).HasForeignKey(e => e.CategoryId);
            // Customers, like tickets, point at lookup rows through nullable columns, with inverse
            // collections on each lookup.
            modelBuilder.Entity<TCustomer>().HasOptional(e => e.Priority).WithMany(e => e.Customers).HasForeignKey(e => e.PriorityId);
            modelBuilder.Entity<TCustomer>().HasOptional(e => e.Type).WithMany(e => e.Customers).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TCustomer>().HasOptional(e => e.Sla).WithMany(e => e.Customers).HasForeignKey(e => e.SlaId);
            // Jobs form a tree through ParentId and link to users three ways: UserId, AdminId and
            // PreviousAdminId.
            modelBuilder.Entity<TJob>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.Customer).WithMany(e => e.Jobs).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.Category).WithMany(e => e.Jobs).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.Priority).WithMany(e => e.Jobs).HasForeignKey(e => e.PriorityId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.Status).WithMany(e => e.Jobs).HasForeignKey(e => e.StatusId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.Type).WithMany(e => e.Jobs).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.Team).WithMany(e => e.TJob).HasForeignKey(e => e.TeamId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.User).WithMany(e => e.UserJobs).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.Admin).WithMany(e => e.AdminJobs).HasForeignKey(e => e.AdminId);
            modelBuilder.Entity<TJob>().HasOptional(e => e.PreviousAdmin).WithMany(e => e.PreviousAdminJobs).HasForeignKey(e => e.PreviousAdminId);
            // E-mails form a tree through ParentId. The single customer of an e-mail is reached
            // through the property named Customers.
            modelBuilder.Entity<TEmail>().HasOptional(e => e.Parent).WithMany(e => e.Children).HasForeignKey(e => e.ParentId);
            modelBuilder.Entity<TEmail>().HasOptional(e => e.Customers).WithMany(e => e.Emails).HasForeignKey(e => e.CustomerId);
            modelBuilder.Entity<TEmail>().HasOptional(e => e.Ticket).WithMany(e => e.Emails).HasForeignKey(e => e.TicketId);
            modelBuilder.Entity<TEmail>().HasOptional(e => e.User).WithMany(e => e.UserEmails).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TEmail>().HasOptional(e => e.Admin).WithMany(e => e.AdminEmails).HasForeignKey(e => e.AdminId);
            modelBuilder.Entity<TDownload>().HasOptional(e => e.Category).WithMany(e => e.Downloads).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TDownload>().HasOptional(e => e.Type).WithMany(e => e.Downloads).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TDownload>().HasOptional(e => e.User).WithMany(e => e.Downloads).HasForeignKey(e => e.UserId);
            // Downloads link to a user through UserId and to an admin through AdminId, listed on
            // TUser in Downloads and TDownload1.
            modelBuilder.Entity<TDownload>().HasOptional(e => e.TUser1).WithMany(e => e.TDownload1).HasForeignKey(e => e.AdminId);
            modelBuilder.Entity<TDownloadAccess>().HasOptional(e => e.Download).WithMany(e => e.Accesses).HasForeignKey(e => e.DownloadId);
            modelBuilder.Entity<TDownloadAccess>().HasOptional(e => e.Role).WithMany(e => e.DownloadAccesses).HasForeignKey(e => e.RoleId);
            modelBuilder.Entity<TFaq>().HasOptional(e => e.Category).WithMany(e => e.Faqs).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TFaq>().HasOptional(e => e.Status).WithMany(e => e.Faqs).HasForeignKey(e => e.StatusId);
            modelBuilder.Entity<TFaq>().HasOptional(e => e.Type).WithMany(e => e.Faqs).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TFaq>().HasOptional(e => e.Admin).WithMany(e => e.Faqs).HasForeignKey(e => e.AdminId);
            modelBuilder.Entity<TFaq>().HasOptional(e => e.Service).WithMany(e => e.Faqs).HasForeignKey(e => e.ServiceId);
            modelBuilder.Entity<TRating>().HasOptional(e => e.User).WithMany(e => e.Ratings).HasForeignKey(e => e.UserId);
            // A rating has separate nullable columns for a ticket, an FAQ and a download, each
            // listed in that side's TRating.
            modelBuilder.Entity<TRating>().HasOptional(e => e.TTicket).WithMany(e => e.TRating).HasForeignKey(e => e.RATING_TICKET_ID);
            modelBuilder.Entity<TRating>().HasOptional(e => e.TFaq).WithMany(e => e.TRating).HasForeignKey(e => e.RATING_FAQ_ID);
            modelBuilder.Entity<TRating>().HasOptional(e => e.TDownload).WithMany(e => e.TRating).HasForeignKey(e => e.RATING_DOWNLOAD_ID);
            // Comments form a tree through ParentId: TComment2 is the parent and TComment1 the
            // replies. The COMMENT_ columns below attach a comment to one of several owner kinds.
            modelBuilder.Entity<TComment>().HasOptional(e => e.TComment2).WithMany(e => e.TComment1).HasForeignKey(e => e.ParentId);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TUser).WithMany(e => e.TComment).HasForeignKey(e => e.UserId);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TItemType).WithMany(e => e.TComment).HasForeignKey(e => e.TypeId);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TItemCategory).WithMany(e => e.TComment).HasForeignKey(e => e.CategoryId);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TTicket).WithMany(e => e.TComment).HasForeignKey(e => e.COMMENT_TICKET_ID);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TJob).WithMany(e => e.TComment).HasForeignKey(e => e.COMMENT_JOB_ID);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TCustomer).WithMany(e => e.TComment).HasForeignKey(e => e.COMMENT_CUSTOMER_ID);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TEmail).WithMany(e => e.TComment).HasForeignKey(e => e.COMMENT_EMAIL_ID);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TFaq).WithMany(e => e.TComment).HasForeignKey(e => e.COMMENT_FAQ_ID);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TTeam).WithMany(e => e.TComment).HasForeignKey(e => e.COMMENT_TEAM_ID);
            modelBuilder.Entity<TComment>().HasOptional(e => e.TDepartment).WithMany(e => e.TComment).HasForeignKey(e => e.COMMENT_DEPARTMENT_ID);
            // Holiday history rows require a user.
            modelBuilder.Entity<THolidayHistory>().HasRequired(e => e.User).WithMany(e => e.HolidayHistories).HasForeignKey(e => e.UserId);
            // Rules may name a destination team, a destination user and a template.
            modelBuilder.Entity<TRule>().HasOptional(e => e.DestTeam).WithMany(e => e.TRule).HasForeignKey(e => e.DestTeamId);
            modelBuilder.Entity<TRule>().HasOptional(e => e.DestUser).WithMany(e => e.Rules).HasForeignKey(e => e.DestUserId);
            modelBuilder.Entity<TRule>().HasOptional(e => e.Template).WithMany(e => e.Rules).HasForeignKey(e => e.TemplateId);
        }

        /// <summary>
        /// The login this context connects as: the User Id of its connection string.
        /// </summary>
        private string LoginName
        {
            // Parses the context's own connection string on each read. DbConnectionStringBuilder
            // matches keys regardless of case, so a string containing user id=reader yields
            // reader.
            get { return (string)new DbConnectionStringBuilder { ConnectionString = Database.Connection.ConnectionString }["User Id"]; }
        }

        /// <summary>
        /// The database user (uid and name) of the current login; empty when the login has none.
        /// </summary>
        public virtual IEnumerable<SPGetCurrentDbUser_Result> SPGetCurrentDbUser()
        {
            // The query is deferred: the returned DbRawSqlQuery runs only when it is enumerated,
            // and again on each enumeration. LoginName is read when this method is called and
            // passed as parameter p0, not spliced into the text. Columns uid and name fill
            // SPGetCurrentDbUser_Result by name, and several matching rows give several results.
            return Database.SqlQuery<SPGetCurrentDbUser_Result>("SELECT uid, name FROM DbLogins WHERE name = @p0", LoginName);
        }

        /// <summary>
        /// Whether the database user holds the permission on the table.
        /// </summary>
        public virtual IEnumerable<bool?> fnHasUserRights(Nullable<short> userUid, string tableName, string permissionName)
        {
            // Unlike SPGetCurrentDbUser, this always yields exactly one row, because EXISTS
            // returns a value whether or not a rights row matches. It reports a match only when
            // uid, table_name and permission_name all equal the arguments. Example: userUid 3,
            // "TTicket", "SELECT" matches only a DbLoginRights row with those three values. The
            // query is deferred until enumerated.
            return Database.SqlQuery<bool?>("SELECT EXISTS (SELECT 1 FROM DbLoginRights WHERE uid = @p0 AND table_name = @p1 AND permission_name = @p2)", userUid, tableName, permissionName);
        }
    }

    /// <summary>
    /// Row shape for SPGetCurrentDbUser. The lowercase property names match the query's column
    /// names, which is how SqlQuery fills them, so renaming either side breaks the mapping.
    /// </summary>
    public class SPGetCurrentDbUser_Result
    {
        /// <summary>
        /// Nullable short, the same type as the userUid parameter of fnHasUserRights, so a value
        /// read here can be passed straight in.
        /// </summary>
        public Nullable<short> uid { get; set; }
        public string name { get; set; }
    }
}
