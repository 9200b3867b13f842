/*
 * VmWare column numbers run from 1 to 6; 0 matches no member.
 */
namespace EvteRex
{
    public enum EnumVmWareColumns
    {
        Name = 1,
        Guid = 2,
        Cpu = 3,
        Core = 4,
        Note = 5,
        Type = 6
    }
}
