/*
 * Hyper-V column numbers run from 1 to 10 without gaps; 0 matches no member.
 */
namespace EvteRex
{
    public enum EnumHyperVColumns
    {
        Host = 1,
        Virtual = 2,
        Addition = 3,
        Description = 4,
        InstallDate = 5,
        Owner = 6,
        State = 7,
        Ram = 8,
        Cpu = 9,
        Disk = 10
    }
}
