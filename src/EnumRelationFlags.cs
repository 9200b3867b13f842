/*
 * A single flag, Critical = 1; with no None member, 0 has no name.
 */
namespace EvteRex
{
    [System.Flags]
    public enum EnumRelationFlags
    {
        Critical = 1
    }
}
