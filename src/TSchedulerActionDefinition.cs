/*
 * Defines an action by resource, column, integer type and datasource. Both scheduler actions and
 * custom button actions point back to one definition.
 */
namespace EvteRex
{
    using System;
    
    public class TSchedulerActionDefinition
    {
        /// <summary>
        /// Creates both back-reference collections empty, so callers can enumerate them on a new
        /// definition without a null check.
        /// </summary>
        public TSchedulerActionDefinition()
        {
            this.CustomButtonActions = new System.Collections.ObjectModel.ObservableCollection<TCustomButtonAction>();
            this.SchedulerActions = new System.Collections.ObjectModel.ObservableCollection<TSchedulerAction>();
        }
    
        public int Id { get; set; }
        public string Resource { get; set; }
        public string Column { get; set; }
        public int Type { get; set; }
        public string Datasource { get; set; }
        public Nullable<int> Flags { get; set; }
    
        public virtual System.Collections.ObjectModel.ObservableCollection<TCustomButtonAction> CustomButtonActions { get; set; }
        public virtual System.Collections.ObjectModel.ObservableCollection<TSchedulerAction> SchedulerActions { get; set; }
    }
}
