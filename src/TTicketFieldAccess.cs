/*
 * Maps a dbo.TTicketFieldAccess row that ties a ticket field or custom field to a role, user,
 * status, service and org unit. It also holds a row and column position and mandatory and editable
 * settings.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketFieldAccess",Schema="dbo")]
    public class TTicketFieldAccess
    {
        [Key]
        public int Id { get; set; }
        public Nullable<System.DateTime> Datetime { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// FieldId and CustomFieldId sit beside IsCustomfield; all three are nullable, and this
        /// class does not enforce which one is set.
        /// </summary>
        public Nullable<int> FieldId { get; set; }
        public Nullable<int> IsCustomfield { get; set; }
        public Nullable<int> RoleId { get; set; }
        public Nullable<int> StatusId { get; set; }
        public Nullable<int> ServiceId { get; set; }
        public Nullable<int> Row { get; set; }
        public Nullable<int> Column { get; set; }
        /// <summary>
        /// Mandatory and Editable are nullable ints, not bools, so null and any number can appear.
        /// </summary>
        public Nullable<int> Mandatory { get; set; }
        public Nullable<int> Editable { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> CustomFieldId { get; set; }
    
        public virtual TCustomField CustomField { get; set; }
        public virtual TItemStatus Status { get; set; }
        public virtual TRole Role { get; set; }
        public virtual TService Service { get; set; }
        public virtual TTicketField TicketField { get; set; }
        public virtual TUser User { get; set; }
    }
}
