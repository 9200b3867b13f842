/*
 * Links one scheduler to an optional action definition and holds a string Value and an optional
 * ValueId for it.
 */
namespace EvteRex
{
    using System;
    
    public class TSchedulerAction
    {
        public int Id { get; set; }
        public int SchedulerId { get; set; }
        public Nullable<int> DefinitionId { get; set; }
        public string Value { get; set; }
        public Nullable<int> ValueId { get; set; }
    
        public virtual TScheduler Scheduler { get; set; }
        public virtual TSchedulerActionDefinition ActionDefinition { get; set; }
    }
}
