/*
 * Bit flags for a CI; powers of two, so values combine, e.g. Inactive|Baseline = 6.
 */
namespace EvteRex
{
    [System.Flags]
    public enum EnumCIFlags
    {
        None = 0,
        AutoSynchronization = 1,
        Inactive = 2,
        Baseline = 4
    }
}
