/*
 * Maps a dbo.TStatusMap row linking a required StatusId to an optional DestStatusId, with lookup
 * navigations to both TItemStatus rows and to a TItemType.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TStatusMap",Schema="dbo")]
    public class TStatusMap
    {
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// StatusId is a plain int, so EF treats it as required and a new instance starts at 0.
        /// </summary>
        public int StatusId { get; set; }
        public Nullable<int> DestStatusId { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public Nullable<int> ServiceTypeId { get; set; }
        public Nullable<int> Flags { get; set; }
    
        public virtual TItemStatus Status { get; set; }
        public virtual TItemStatus DestStatus { get; set; }
        public virtual TItemType ServiceType { get; set; }
    }
}
