using System;

namespace EvteRex
{
    /// <summary>
    /// Each value is a separate bit, so a CI type can carry several flags at once; None means none
    /// set.
    /// </summary>
    [Flags]
    public enum CITypeFlags
    {
        None = 0,

        /// <summary>
        /// CIType enabled
        /// </summary>
        Enabled = 1,
        /// <summary>
        /// CIType hidden
        /// </summary>        
        Hidden = 2,
        AutoSynchronization = 4,
        Container = 8
    };
}
