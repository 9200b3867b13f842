/*
 * Maps a dbo.TTicketDecompositionJob row describing one job within a TTicketDecomposition, with
 * optional type, category, priority, team, admin user and service lookups.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketDecompositionJob",Schema="dbo")]
    public class TTicketDecompositionJob
    {
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// DecompositionId is nullable, so a job row can exist without a parent decomposition.
        /// </summary>
        public Nullable<int> DecompositionId { get; set; }
        public string Name { get; set; }
        public string Subject { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<int> PriorityId { get; set; }
        /// <summary>
        /// AdminId and Admin refer to a TUser, not to a separate admin type.
        /// </summary>
        public Nullable<int> AdminId { get; set; }
        public Nullable<int> TeamId { get; set; }
        /// <summary>
        /// DateDueHours is a nullable int, not a DateTime, and this class derives no date from it.
        /// </summary>
        public Nullable<int> DateDueHours { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
        public Nullable<int> TICKET_DECOMPOSITION_JOB_SERVICE_ID { get; set; }
    
        public virtual TItemCategory Category { get; set; }
        public virtual TItemPriority Priority { get; set; }
        public virtual TTeam Team { get; set; }
        public virtual TTicketDecomposition Decomposition { get; set; }
        public virtual TUser Admin { get; set; }
        public virtual TItemType TItemType { get; set; }
        public virtual TService TService { get; set; }
    }
}
