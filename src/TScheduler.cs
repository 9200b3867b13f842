/*
 * Describes a scheduled job: a start/end window, last run time, an integer Interval, a time of
 * day, a day number and priority, and the actions it owns.
 */
namespace EvteRex
{
    using System;
    
    public class TScheduler
    {
        /// <summary>
        /// Starts Actions as an empty collection, so a new scheduler can take actions without a
        /// null check.
        /// </summary>
        public TScheduler()
        {
            this.Actions = new System.Collections.ObjectModel.ObservableCollection<TSchedulerAction>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<System.DateTime> Lastrun { get; set; }
        public int Interval { get; set; }
        /// <summary>
        /// Time is a nullable TimeSpan, separate from the required int Interval.
        /// </summary>
        public Nullable<System.TimeSpan> Time { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> Priority { get; set; }
        public string Description { get; set; }
        public Nullable<int> Day { get; set; }
        public Nullable<int> OrgunitId { get; set; }
    
        public virtual System.Collections.ObjectModel.ObservableCollection<TSchedulerAction> Actions { get; set; }
    }
}
