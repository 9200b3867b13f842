/*
 * Zero-based sync types; same names as EnumCIAttributeSyncType but each number is lower.
 */
namespace EvteRex
{
    public enum EnumCiSynchronisationType
    {
        Computer = 0,
        User = 1,
        Asset = 2,
        VMWare = 3,
        HyperV = 4,
        Kubernetes = 5,
        Group = 6
    }
}
