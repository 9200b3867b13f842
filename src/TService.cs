/*
 * Models a service in a tree. ParentId, Parent and Children link services to each other. The
 * service carries display data (names, description, email, colors, image), default ticket
 * classification keys (type, impact, priority, channel, category), SLA and admin team references,
 * and audit dates. It also owns collections for tickets, announcements, confirmations,
 * restrictions, categories, SLAs, decompositions, field accesses, CI type restrictions and FAQs.
 */
namespace EvteRex
{
    using System;
    
    public class TService
    {
        /// <summary>
        /// Creates all fourteen collections empty, so code can add to or enumerate them on a new
        /// service without null checks. The public setters can still replace any collection or set
        /// it to null.
        /// </summary>
        public TService()
        {
            this.Tickets = new System.Collections.ObjectModel.ObservableCollection<TTicket>();
            this.Announcements = new System.Collections.ObjectModel.ObservableCollection<TAnnouncement>();
            this.ConfirmDefs = new System.Collections.ObjectModel.ObservableCollection<TConfirmDef>();
            this.RoleRestrictions = new System.Collections.ObjectModel.ObservableCollection<TRoleRestriction>();
            this.SDConfirms = new System.Collections.ObjectModel.ObservableCollection<TSDConfirm>();
            // Children and Parent make services self-referencing. A service whose ParentId is null
            // is a top-level node.
            this.Children = new System.Collections.ObjectModel.ObservableCollection<TService>();
            this.ServiceCategories = new System.Collections.ObjectModel.ObservableCollection<TServiceCategory>();
            this.ServiceSlas = new System.Collections.ObjectModel.ObservableCollection<TServiceSla>();
            this.TeamRestrictions = new System.Collections.ObjectModel.ObservableCollection<TTeamRestriction>();
            this.TicketDecompositions = new System.Collections.ObjectModel.ObservableCollection<TTicketDecomposition>();
            this.TicketFieldAccesses = new System.Collections.ObjectModel.ObservableCollection<TTicketFieldAccess>();
            this.CITypeRestrictions = new System.Collections.ObjectModel.ObservableCollection<TServiceCITypeRestriction>();
            this.Faqs = new System.Collections.ObjectModel.ObservableCollection<TFaq>();
            // This collection property has the same name as its element type,
            // TTicketDecompositionJob, and must be referred to by that name.
            this.TTicketDecompositionJob = new System.Collections.ObjectModel.ObservableCollection<TTicketDecompositionJob>();
        }
    
        public int Id { get; set; }
        public Nullable<int> ParentId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// FullName is stored on its own, next to Name, and is not computed from the parent chain
        /// in this class.
        /// </summary>
        public string FullName { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public string Color { get; set; }
        public string Backcolor { get; set; }
        /// <summary>
        /// Image is a raw byte array and stays null until it is assigned.
        /// </summary>
        public byte[] Image { get; set; }
        public Nullable<int> PrimarySlaId { get; set; }
        /// <summary>
        /// CreateDate and ChangeDate are non-nullable, so on a new service they hold
        /// DateTime.MinValue until set. ChangeUserId may still be null.
        /// </summary>
        public System.DateTime CreateDate { get; set; }
        public System.DateTime ChangeDate { get; set; }
        public Nullable<int> ChangeUserId { get; set; }
        public Nullable<int> AdminTeamId { get; set; }
        public Nullable<int> BackupAdminTeamId { get; set; }
        /// <summary>
        /// OrgunitId and Flags are required ints and default to 0 on a new service.
        /// </summary>
        public int OrgunitId { get; set; }
        public int Flags { get; set; }
        public Nullable<int> TicketTypeId { get; set; }
        public Nullable<int> ImpactId { get; set; }
        public Nullable<int> PriorityId { get; set; }
        public Nullable<int> ChannelId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        /// <summary>
        /// Order is nullable, so code that sorts by it must handle services without a value.
        /// </summary>
        public Nullable<int> Order { get; set; }
    
        public virtual System.Collections.ObjectModel.ObservableCollection<TTicket> Tickets { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TAnnouncement> Announcements { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TConfirmDef> ConfirmDefs { get; set; }
        public virtual TItemCategory Category { get; set; }
        public virtual TItemChannel Channel { get; set; }
        public virtual TItemImpact Impact { get; set; }
        public virtual TItemPriority Priority { get; set; }
        public virtual TItemType Type { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TRoleRestriction> RoleRestrictions { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TSDConfirm> SDConfirms { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TService> Children { get; set; }
        public virtual TService Parent { get; set; }
        public virtual TSla Sla { get; set; }
        /// <summary>
        /// AdminTeam and BackupAdminTeam are two separate TTeam references, matching the two
        /// nullable team keys above.
        /// </summary>
        public virtual TTeam AdminTeam { get; set; }
        public virtual TTeam BackupAdminTeam { get; set; }
        public virtual TUser ChangeUser { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TServiceCategory> ServiceCategories { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TServiceSla> ServiceSlas { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TTeamRestriction> TeamRestrictions { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TTicketDecomposition> TicketDecompositions { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TTicketFieldAccess> TicketFieldAccesses { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TServiceCITypeRestriction> CITypeRestrictions { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TFaq> Faqs { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TTicketDecompositionJob> TTicketDecompositionJob { get; set; }
    }
}
