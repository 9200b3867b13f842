/*
 * Holds one named setting, whose value can be stored as a date, a number or a string.
 */
namespace EvteRex
{
    using System;
    
    public class TSettings
    {
        public string Name { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> Number { get; set; }
        public string String { get; set; }
        /// <summary>
        /// Id is the only non-nullable value here and defaults to 0.
        /// </summary>
        public int Id { get; set; }
    }
}
