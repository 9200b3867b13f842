/*
 * Maps a dbo.TTicketHistory row holding a before and after value for a ticket field, together with
 * the user, the modification date and an action id.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketHistory",Schema="dbo")]
    public class TTicketHistory
    {
        [Key]
        public int Id { get; set; }
        public Nullable<int> TickedId { get; set; }
        public Nullable<int> FieldtypeId { get; set; }
        public Nullable<int> FieldId { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// Old and new values come in three parallel pairs (text, DateTime and bytes), so a reader
        /// must check each pair; this class does not mark which pair is filled.
        /// </summary>
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// ActionId is the only required column besides the key, and a new instance starts at 0.
        /// </summary>
        public int ActionId { get; set; }
        public Nullable<System.DateTime> OldDatetime { get; set; }
        public Nullable<System.DateTime> NewDatetime { get; set; }
        public Nullable<int> Source { get; set; }
        public byte[] OldVarbinary { get; set; }
        public byte[] NewVarbinary { get; set; }
        public Nullable<int> TICKETHISTORY_REAL_TICKETFIELD_ID { get; set; }
        public Nullable<int> TICKETHISTORY_REAL_CUSTOMFIELD_ID { get; set; }
    
        public virtual TTicket TTicket { get; set; }
        public virtual TUser TUser { get; set; }
        public virtual TCustomField TCustomField { get; set; }
        public virtual TTicketField TTicketField { get; set; }
    }
}
