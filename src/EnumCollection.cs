/*
 * Numbered collection kinds starting at 1, so 0 matches no member.
 */
namespace EvteRex
{
    public enum EnumCollection
    {
        Computer = 1,
        User = 2,
        Asset = 3,
        MDMDevice = 4,
        CI = 5
    }
}
