using System;

namespace EvteRex
{
    /// <summary>
    /// Values are single bits, so combinations like Visible and Mandatory give 6.
    /// </summary>
    [Flags]
    public enum EnumAttributeTypeShareFlags
    {
        /// <summary>
        /// Zero is the empty set, so test a flag with a bitwise AND rather than equality with None.
        /// </summary>
        None = 0,
        /// <summary>
        /// is in name
        /// </summary>
        InName = 1,
        /// <summary>
        /// is visible
        /// </summary>
        Visible = 2,
        /// <summary>
        /// is mandatory
        /// </summary>
        Mandatory = 4,
        /// <summary>
        /// is read only
        /// </summary>
        ReadOnly = 8,
        /// <summary>
        /// is in title
        /// </summary>
        InTitle = 16,
        /// <summary>
        /// sensitive data
        /// </summary>
        Sensitive = 32
    }
}
