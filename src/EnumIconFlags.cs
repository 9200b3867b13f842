/*
 * Icon bits; None is listed last but holds 0, the empty set.
 */
using System;

namespace EvteRex
{
    [Flags]
    public enum EnumIconFlags
    {
        Type = 1,
        Attribute = 2,
        Relation = 4,
        None = 0
    }
}
