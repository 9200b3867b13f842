/*
 * Attaches a category to a service, optionally with its own SLA and team. ServiceId and CategoryId
 * are required, while SlaId, TeamId and Flags may be null.
 */
namespace EvteRex
{
    using System;
    
    public class TServiceCategory
    {
        public int Id { get; set; }
        public int ServiceId { get; set; }
        public int CategoryId { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> SlaId { get; set; }
        public Nullable<int> TeamId { get; set; }
    
        public virtual TItemCategory Category { get; set; }
        public virtual TService Service { get; set; }
        public virtual TSla Sla { get; set; }
        public virtual TTeam Team { get; set; }
    }
}
