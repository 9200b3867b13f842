/*
 * Maps a dbo.TTeam row: a named team with an email, an optional org unit and impact, and
 * collections of the members, services, tickets, jobs, rules, comments and other rows that point
 * at it. The constructor starts all thirteen collections empty, and the virtual navigations let EF
 * load them on demand.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTeam",Schema="dbo")]
    public class TTeam
    {
        public TTeam()
        {
            this.Tickets = new ObservableCollection<TTicket>();
            this.TConfirmDef = new ObservableCollection<TConfirmDef>();
            this.TJob = new ObservableCollection<TJob>();
            this.TRule = new ObservableCollection<TRule>();
            this.TService = new ObservableCollection<TService>();
            this.TService1 = new ObservableCollection<TService>();
            this.TTeamMember = new ObservableCollection<TTeamMember>();
            this.TTeamRestriction = new ObservableCollection<TTeamRestriction>();
            this.TTicketDecompositionJob = new ObservableCollection<TTicketDecompositionJob>();
            this.ServiceCategories = new ObservableCollection<TServiceCategory>();
            this.TComment = new ObservableCollection<TComment>();
            this.TTicket1 = new ObservableCollection<TTicket>();
            this.TTicket2 = new ObservableCollection<TTicket>();
        }
    
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        /// <summary>
        /// Flags is a plain int, so it cannot be null and a new team starts with 0.
        /// </summary>
        public int Flags { get; set; }
        /// <summary>
        /// ImpactId is nullable, so a team may exist with no impact set.
        /// </summary>
        public Nullable<int> ImpactId { get; set; }
    
        public virtual ObservableCollection<TTicket> Tickets { get; set; }
        public virtual ObservableCollection<TConfirmDef> TConfirmDef { get; set; }
        public virtual ObservableCollection<TJob> TJob { get; set; }
        public virtual ObservableCollection<TRule> TRule { get; set; }
        /// <summary>
        /// TService and TService1 are two distinct relationships to TService, as are Tickets,
        /// TTicket1 and TTicket2 to TTicket. They are not interchangeable, and no InverseProperty
        /// attribute in this class says which foreign key each follows.
        /// </summary>
        public virtual ObservableCollection<TService> TService { get; set; }
        public virtual ObservableCollection<TService> TService1 { get; set; }
        public virtual ObservableCollection<TTeamMember> TTeamMember { get; set; }
        public virtual ObservableCollection<TTeamRestriction> TTeamRestriction { get; set; }
        public virtual ObservableCollection<TTicketDecompositionJob> TTicketDecompositionJob { get; set; }
        public virtual ObservableCollection<TServiceCategory> ServiceCategories { get; set; }
        public virtual ObservableCollection<TComment> TComment { get; set; }
        public virtual TItemImpact TItemImpact { get; set; }
        public virtual ObservableCollection<TTicket> TTicket1 { get; set; }
        public virtual ObservableCollection<TTicket> TTicket2 { get; set; }
    }
}
