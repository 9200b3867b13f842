/*
 * Access bits for CI types, with the same names and values as EnumCIModelAccessFlags.
 */
using System;

namespace EvteRex
{
    [Flags]
    public enum EnumCITypeAccessFlags
    {
        None = 0,
        Select = 1,
        Insert = 2,
        Update = 4,
        Delete = 8,
        Sensitive = 16,
        Definition = 32
    }
}
