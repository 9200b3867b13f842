/*
 * Allows one CI type for one service, with flags. Both keys are required ints.
 */
namespace EvteRex
{
    using System;
    
    public class TServiceCITypeRestriction
    {
        public int Id { get; set; }
        public int CITypeId { get; set; }
        public int ServiceId { get; set; }
        public int Flags { get; set; }
    
        public virtual TCIType CIType { get; set; }
        public virtual TService Service { get; set; }
    }
}
