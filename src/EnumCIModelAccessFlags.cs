/*
 * Access bits for CI models: the EnumCIAccessFlags values plus Definition at 32.
 */
using System;

namespace EvteRex
{
    [Flags]
    public enum EnumCIModelAccessFlags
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
