/*
 * Holds a customer: name, description, two emails, two generic item strings, optional type,
 * category, priority, SLA, rating, org unit, board and flags, and three optional expiry dates.
 * Single references point to TItemType, TItemCategory, TItemPriority and TSla. Six collections
 * hold related confirm definitions, emails, jobs, tickets, comments and users.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TCustomer
    {
        public TCustomer()
        {
            // All six collections start empty so callers can add to them at once, while the four
            // single references stay null.
            ConfirmDefs = new ObservableCollection<TConfirmDef>();
            Emails = new ObservableCollection<TEmail>();
            Jobs = new ObservableCollection<TJob>();
            Tickets = new ObservableCollection<TTicket>();
            TComment = new ObservableCollection<TComment>();
            TUser = new ObservableCollection<TUser>();
        }
    
        #region Member definitions
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<int> PriorityId { get; set; }
        public Nullable<int> SlaId { get; set; }
        public Nullable<int> Rating { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> BoardId { get; set; }
        /// <summary>
        /// The three expiry dates are nullable and read as null until set.
        /// </summary>
        public Nullable<System.DateTime> APExpire { get; set; }
        public Nullable<System.DateTime> SDExpire { get; set; }
        public Nullable<System.DateTime> CMDBExpire { get; set; }
    
        public virtual ObservableCollection<TConfirmDef> ConfirmDefs { get; set; }
        public virtual TItemCategory Category { get; set; }
        public virtual TItemPriority Priority { get; set; }
        public virtual TItemType Type { get; set; }
        public virtual TSla Sla { get; set; }
        public virtual ObservableCollection<TEmail> Emails { get; set; }
        public virtual ObservableCollection<TJob> Jobs { get; set; }
        public virtual ObservableCollection<TTicket> Tickets { get; set; }
        /// <summary>
        /// The TComment and TUser collections are named after their element types, unlike the other
        /// collections in this class.
        /// </summary>
        public virtual ObservableCollection<TComment> TComment { get; set; }
        public virtual ObservableCollection<TUser> TUser { get; set; }
        #endregion
    }
}
