/*
 * Records a dated root-cause note for a ticket, with optional user and entity keys and navigation
 * properties to the user and ticket.
 */
namespace EvteRex
{
    using System;
    
    public class TRootCause
    {
        public int Id { get; set; }
        public Nullable<int> EntityTypeFlag { get; set; }
        public Nullable<int> EntityId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string Note { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> Flags { get; set; }
    
        public virtual TUser User { get; set; }
        public virtual TTicket TTicket { get; set; }
    }
}
