/*
 * Links one role to one service with flags. Both keys are required ints and default to 0 when
 * unset.
 */
namespace EvteRex
{
    using System;
    
    public class TRoleRestriction
    {
        public int Id { get; set; }
        public int RoleId { get; set; }
        public int ServiceId { get; set; }
        public int Flags { get; set; }
    
        public virtual TRole Role { get; set; }
        public virtual TService Service { get; set; }
    }
}
