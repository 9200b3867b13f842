/*
 * Maps a dbo.TTicketStatusHistory row for one ticket status, with a required start date, an
 * optional end date and duration, and up to three admin user ids.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketStatusHistory",Schema="dbo")]
    public class TTicketStatusHistory
    {
        [Key]
        public int Id { get; set; }
        public int TicketId { get; set; }
        public int StatusId { get; set; }
        public Nullable<int> AdminId { get; set; }
        public Nullable<int> Duration { get; set; }
        public System.DateTime TICKET_STATUS_HISTORY_DATE_START { get; set; }
        public Nullable<int> TICKET_STATUS_HISTORY_L2_ADMIN_ID { get; set; }
        public Nullable<int> TICKET_STATUS_HISTORY_L3_ADMIN_ID { get; set; }
        public Nullable<System.DateTime> TICKET_STATUS_HISTORY_DATE_END { get; set; }
    
        public virtual TItemStatus Status { get; set; }
        public virtual TTicket Ticket { get; set; }
        /// <summary>
        /// Admin and TUser1 are two separate TUser navigations beside three admin id columns, and
        /// no attribute here says which id each one follows.
        /// </summary>
        public virtual TUser Admin { get; set; }
        public virtual TUser TUser1 { get; set; }
    }
}
