/*
 * Holds one time entry for a ticket: a date, an integer Time, a note and optional keys for user,
 * type and category, plus navigation properties to those objects. Every key except Id is nullable.
 */
namespace EvteRex
{
    using System;
    
    public class TResolutionTime
    {
        public int Id { get; set; }
        public Nullable<int> EntityTypeFlag { get; set; }
        public Nullable<int> EntityId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> Time { get; set; }
        public string Note { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<int> Flags { get; set; }
    
        public virtual TItemCategory TItemCategory { get; set; }
        public virtual TItemType TItemType { get; set; }
        public virtual TUser TUser { get; set; }
        public virtual TTicket TTicket { get; set; }
    }
}
