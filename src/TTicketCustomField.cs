/*
 * Maps a dbo.TTicketCustomField row storing one custom field's value for one ticket as a string in
 * Data, keyed by its own Id. The ticket and field ids are required ints.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketCustomField",Schema="dbo")]
    public class TTicketCustomField
    {
        [Key]
        public int Id { get; set; }
        public int TickedId { get; set; }
        public int CustomfieldId { get; set; }
        public string Data { get; set; }
    
        public virtual TCustomField CustomField { get; set; }
        public virtual TTicket Ticket { get; set; }
    }
}
