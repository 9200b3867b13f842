/*
 * Maps a dbo.TTicketCI row linking a TTicket to a TCI.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketCI",Schema="dbo")]
    public class TTicketCI
    {
        /// <summary>
        /// Column Order sets the composite key order, so a key lookup passes TicketId first and
        /// CIId second.
        /// </summary>
        [Key, Column(Order = 0)]
        public int TicketId { get; set; }
        [Key, Column(Order = 1)]
        public int CIId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string Flags { get; set; }
    
        public virtual TCI CI { get; set; }
        public virtual TTicket Ticket { get; set; }
    }
}
