/*
 * Two combinable attribute type bit flags; zero, meaning neither is set, has no named member.
 */
using System;

namespace EvteRex
{
    [Flags]
    public enum EnumAttributeTypeFlags
    {        
        GlobalSequence = 1,
        LocalSequence = 2   
    }
}
