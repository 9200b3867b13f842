/*
 * Holds one user row of the SELRIRO schema together with every relationship the context's model
 * attaches to it. The constructor fills each collection property with an empty
 * ObservableCollection, so code can add to the collections of a new user without null checks. The
 * virtual navigation properties let EF create proxies that load them on first access when lazy
 * loading is on. Fullname is computed from Name and Surname and is not stored.
 */
namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    
    public class TUser
    {
        /// <summary>
        /// Read-only, so EF does not map it: there is no column, and it cannot appear in a query
        /// that EF translates to SQL. Null parts concatenate as empty text, so Name "X" with
        /// Surname null gives "X " with a trailing space.
        /// </summary>
        public string Fullname
        {
            get {
                return Name + " " + Surname;
            }
        }
        /// <summary>
        /// Runs both for users created in code and for users that EF materializes, so the
        /// collections are not null on either path unless code later assigns null. Announcements,
        /// UserFilters, UserRoles, UserSettings and TVisit hold types the context ignores, so EF
        /// never fills these five; they stay empty unless code adds to them.
        /// </summary>
        public TUser()
        {
            this.UserTickets = new ObservableCollection<TTicket>();
            this.AdminTickets = new ObservableCollection<TTicket>();
            this.SubmitterTickets = new ObservableCollection<TTicket>();
            this.CIs = new ObservableCollection<TCI>();
            this.AssetInventories = new ObservableCollection<TAssetInventory>();
            this.AssetInventoryItems = new ObservableCollection<TAssetInventoryItem>();
            this.AssetProcesses = new ObservableCollection<TAssetProcess>();
            this.AssetShares = new ObservableCollection<TAssetShare>();
            this.Announcements = new ObservableCollection<TAnnouncement>();
            this.ConfirmDefs = new ObservableCollection<TConfirmDef>();
            this.ConfirmUsers = new ObservableCollection<TConfirmUser>();
            this.DepartmentMembers = new ObservableCollection<TDepartmentMember>();
            this.Downloads = new ObservableCollection<TDownload>();
            this.UserEmails = new ObservableCollection<TEmail>();
            this.AdminEmails = new ObservableCollection<TEmail>();
            this.HolidayHistories = new ObservableCollection<THolidayHistory>();
            this.UserJobs = new ObservableCollection<TJob>();
            this.AdminJobs = new ObservableCollection<TJob>();
            this.PreviousAdminJobs = new ObservableCollection<TJob>();
            this.Resolutions = new ObservableCollection<TResolution>();
            this.ResolutionTimes = new ObservableCollection<TResolutionTime>();
            this.RootCauses = new ObservableCollection<TRootCause>();
            this.Rules = new ObservableCollection<TRule>();
            this.SDConfirmsAlt = new ObservableCollection<TSDConfirm>();
            this.SDConfirms = new ObservableCollection<TSDConfirm>();
            this.Services = new ObservableCollection<TService>();
            this.TeamMembers = new ObservableCollection<TTeamMember>();
            this.TicketsLastUpdate = new ObservableCollection<TTicket>();
            this.TicketsPrevAdmin = new ObservableCollection<TTicket>();
            this.TicketFieldAccesses = new ObservableCollection<TTicketFieldAccess>();
            this.TicketHistories = new ObservableCollection<TTicketHistory>();
            this.TicketStatusHistories = new ObservableCollection<TTicketStatusHistory>();
            this.UserFilters = new ObservableCollection<TUserFilter>();
            this.UserRoles = new ObservableCollection<TUserRole>();
            this.UserSettings = new ObservableCollection<TUserSettings>();
            this.Faqs = new ObservableCollection<TFaq>();
            this.Ratings = new ObservableCollection<TRating>();
            this.TicketDecompositionJobs = new ObservableCollection<TTicketDecompositionJob>();
            this.CIUsers = new ObservableCollection<TCIUser>();
            this.ComputerShares = new ObservableCollection<TComputerShare>();
            this.TAttachment = new ObservableCollection<TAttachment>();
            this.TAttachment1 = new ObservableCollection<TAttachment>();
            this.TComment = new ObservableCollection<TComment>();
            this.TConfirm = new ObservableCollection<TConfirm>();
            this.TDownload1 = new ObservableCollection<TDownload>();
            this.TTicket1 = new ObservableCollection<TTicket>();
            this.TTicket2 = new ObservableCollection<TTicket>();
            this.TTicketStatusHistory1 = new ObservableCollection<TTicketStatusHistory>();
            this.TVisit = new ObservableCollection<TVisit>();
        }

        /// <summary>
        /// Key by EF's Id naming convention; as an int key with no other configuration, it is
        /// database-generated, so a new user gets its value on insert.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// GroupId, TypeId and CustomerId are the foreign keys behind TGroup, TItemType and
        /// TCustomer. Null means no related row, and setting either the id or the reference changes
        /// the same relationship.
        /// </summary>
        public Nullable<int> GroupId { get; set; }
        public string Username { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Department { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Neither Role nor RoleId takes part in a relationship of the context; both are plain
        /// columns.
        /// </summary>
        public Nullable<int> Role { get; set; }
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public string Note { get; set; }
        public string Phone { get; set; }
        public Nullable<int> DoNotMove { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<System.DateTime> AwayUntilDate { get; set; }
        public Nullable<System.DateTime> LastOnDate { get; set; }
        public string LastOnIp { get; set; }
        public string Password { get; set; }
        public Nullable<int> RoleId { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public string Item3 { get; set; }
        public string Item4 { get; set; }
        public string Proffesion { get; set; }
        public string AdUId { get; set; }
        public string Item5 { get; set; }
        public string Item6 { get; set; }
        public string Item7 { get; set; }
        public string Item8 { get; set; }
        public Nullable<System.DateTime> LastActivityDate { get; set; }
        public Nullable<System.DateTime> AwayFromDate { get; set; }
        public Nullable<System.DateTime> RecoveryRequestDatetime { get; set; }
        public string USER_OTP { get; set; }
        /// <summary>
        /// Stored separately; Fullname does not read it.
        /// </summary>
        public string USER_DISPLAY_NAME { get; set; }

        /// <summary>
        /// UserTickets, AdminTickets, SubmitterTickets, TicketsLastUpdate and TicketsPrevAdmin
        /// collect tickets by their UserId, AdminId, SubmitterId, LastUpdateUserId and
        /// PreviousAdminId. One ticket can therefore appear in several of these collections, for
        /// one user or for several.
        /// </summary>
        public virtual ObservableCollection<TTicket> UserTickets { get; set; }
        public virtual ObservableCollection<TTicket> AdminTickets { get; set; }
        public virtual ObservableCollection<TTicket> SubmitterTickets { get; set; }
        public virtual ObservableCollection<TCI> CIs { get; set; }
        /// <summary>
        /// Keyed by a UserId column that TAssetInventory has no property for, so giving an
        /// inventory to another user means moving it between these collections.
        /// </summary>
        public virtual ObservableCollection<TAssetInventory> AssetInventories { get; set; }
        public virtual ObservableCollection<TAssetInventoryItem> AssetInventoryItems { get; set; }
        public virtual ObservableCollection<TAssetProcess> AssetProcesses { get; set; }
        public virtual ObservableCollection<TAssetShare> AssetShares { get; set; }
        public virtual ObservableCollection<TAnnouncement> Announcements { get; set; }
        public virtual ObservableCollection<TConfirmDef> ConfirmDefs { get; set; }
        public virtual ObservableCollection<TConfirmUser> ConfirmUsers { get; set; }
        public virtual ObservableCollection<TDepartmentMember> DepartmentMembers { get; set; }
        public virtual ObservableCollection<TDownload> Downloads { get; set; }
        public virtual ObservableCollection<TEmail> UserEmails { get; set; }
        public virtual ObservableCollection<TEmail> AdminEmails { get; set; }
        public virtual ObservableCollection<THolidayHistory> HolidayHistories { get; set; }
        public virtual ObservableCollection<TJob> UserJobs { get; set; }
        public virtual ObservableCollection<TJob> AdminJobs { get; set; }
        public virtual ObservableCollection<TJob> PreviousAdminJobs { get; set; }
        public virtual ObservableCollection<TResolution> Resolutions { get; set; }
        public virtual ObservableCollection<TResolutionTime> ResolutionTimes { get; set; }
        public virtual ObservableCollection<TRootCause> RootCauses { get; set; }
        public virtual ObservableCollection<TRule> Rules { get; set; }
        /// <summary>
        /// Confirmations where this user is the alternate (AlterUserId); SDConfirms lists those
        /// where the user is the required confirming user (ConfirmuserId).
        /// </summary>
        public virtual ObservableCollection<TSDConfirm> SDConfirmsAlt { get; set; }
        public virtual ObservableCollection<TSDConfirm> SDConfirms { get; set; }
        public virtual ObservableCollection<TService> Services { get; set; }
        public virtual ObservableCollection<TTeamMember> TeamMembers { get; set; }
        public virtual ObservableCollection<TTicket> TicketsLastUpdate { get; set; }
        public virtual ObservableCollection<TTicket> TicketsPrevAdmin { get; set; }
        public virtual ObservableCollection<TTicketFieldAccess> TicketFieldAccesses { get; set; }
        public virtual ObservableCollection<TTicketHistory> TicketHistories { get; set; }
        public virtual ObservableCollection<TTicketStatusHistory> TicketStatusHistories { get; set; }
        public virtual ObservableCollection<TUserFilter> UserFilters { get; set; }
        public virtual ObservableCollection<TUserRole> UserRoles { get; set; }
        public virtual ObservableCollection<TUserSettings> UserSettings { get; set; }
        public virtual ObservableCollection<TFaq> Faqs { get; set; }
        public virtual ObservableCollection<TRating> Ratings { get; set; }
        public virtual ObservableCollection<TTicketDecompositionJob> TicketDecompositionJobs { get; set; }
        public virtual ObservableCollection<TCIUser> CIUsers { get; set; }
        public virtual ObservableCollection<TComputerShare> ComputerShares { get; set; }
        public virtual ObservableCollection<TAttachment> TAttachment { get; set; }
        public virtual ObservableCollection<TAttachment> TAttachment1 { get; set; }
        public virtual ObservableCollection<TComment> TComment { get; set; }
        public virtual ObservableCollection<TConfirm> TConfirm { get; set; }
        public virtual TCustomer TCustomer { get; set; }
        /// <summary>
        /// Downloads whose AdminId is this user; Downloads holds those joined by UserId.
        /// </summary>
        public virtual ObservableCollection<TDownload> TDownload1 { get; set; }
        public virtual TGroup TGroup { get; set; }
        public virtual TItemType TItemType { get; set; }
        /// <summary>
        /// Tickets where this user is the level-2 admin (TTicket1) or the level-3 admin (TTicket2).
        /// </summary>
        public virtual ObservableCollection<TTicket> TTicket1 { get; set; }
        public virtual ObservableCollection<TTicket> TTicket2 { get; set; }
        /// <summary>
        /// Status history rows whose TICKET_STATUS_HISTORY_L2_ADMIN_ID is this user;
        /// TicketStatusHistories holds those joined by AdminId.
        /// </summary>
        public virtual ObservableCollection<TTicketStatusHistory> TTicketStatusHistory1 { get; set; }
        public virtual ObservableCollection<TVisit> TVisit { get; set; }
    }
}
