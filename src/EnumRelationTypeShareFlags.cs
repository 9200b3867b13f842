/*
 * Share flags: Critical = 1, plus None = 0 for no flags set.
 */
using System;

namespace EvteRex
{
    [Flags]
    public enum EnumRelationTypeShareFlags
    {
        Critical = 1,
        None = 0
    }
}
