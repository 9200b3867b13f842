/*
 * Entity Framework mapping for a row of dbo.TSla, holding timing figures, a validity window and
 * lookups for type, category and priority, plus collections of the tickets, customers, services
 * and service categories that refer to it. The constructor fills every collection with an empty
 * list, and loaded rows get their contents through the virtual navigation properties.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TSla",Schema="dbo")]
    public class TSla
    {
        public TSla()
        {
            this.Tickets = new ObservableCollection<TTicket>();
            this.Customers = new ObservableCollection<TCustomer>();
            this.Services = new ObservableCollection<TService>();
            this.ServiceSlas = new ObservableCollection<TServiceSla>();
            this.TServiceCategory = new ObservableCollection<TServiceCategory>();
        }
    
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        /// <summary>
        /// Every time figure is nullable, so a missing value reaches callers as null, not zero, and
        /// this class does no arithmetic with them.
        /// </summary>
        public Nullable<int> ResolutionTime { get; set; }
        public string WeekHours { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> PriorityId { get; set; }
        public Nullable<int> ReactionTime { get; set; }
        public Nullable<int> AssignToTime { get; set; }
        public string ResolutionPauseStatus { get; set; }
        public Nullable<int> SLA_L2_RESOLUTIONTIME { get; set; }
        public Nullable<int> SLA_L3_RESOLUTIONTIME { get; set; }
    
        public virtual ObservableCollection<TTicket> Tickets { get; set; }
        public virtual ObservableCollection<TCustomer> Customers { get; set; }
        /// <summary>
        /// By EF's naming convention, Category, Priority and Type pair with CategoryId, PriorityId
        /// and TypeId when the target's key is named Id.
        /// </summary>
        public virtual TItemCategory Category { get; set; }
        public virtual TItemPriority Priority { get; set; }
        public virtual TItemType Type { get; set; }
        public virtual ObservableCollection<TService> Services { get; set; }
        public virtual ObservableCollection<TServiceSla> ServiceSlas { get; set; }
        public virtual ObservableCollection<TServiceCategory> TServiceCategory { get; set; }
    }
}
