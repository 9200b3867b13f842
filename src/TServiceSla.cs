/*
 * Links one SLA to one service, with optional flags. Both keys are required.
 */
namespace EvteRex
{
    using System;
    
    public class TServiceSla
    {
        public int Id { get; set; }
        public int SlaId { get; set; }
        public int ServiceId { get; set; }
        public Nullable<int> Flags { get; set; }
    
        public virtual TService TService { get; set; }
        public virtual TSla TSla { get; set; }
    }
}
