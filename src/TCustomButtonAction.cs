/*
 * Holds one action of a custom button, referencing a TCustomButton and a
 * TSchedulerActionDefinition, and carrying a string value and an optional value id.
 */
using System;

namespace EvteRex
{
    public class TCustomButtonAction
    {
        public int Id { get; set; }
        public Nullable<int> CustombuttonId { get; set; }
        public Nullable<int> DefinitionId { get; set; }
        public string Value { get; set; }
        public Nullable<int> ValueId { get; set; }

        public virtual TCustomButton CustomButton { get; set; }
        public virtual TSchedulerActionDefinition ActionDefinition { get; set; }
    }
}
