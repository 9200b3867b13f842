/*
 * Kubernetes column numbers run from 1 to 10; 0 matches no member.
 */
namespace EvteRex
{
    public enum EnumKubernetesColumns
    {
        Name = 1,
        Guid = 2,
        Cpu = 3,
        Memory = 4,
        Os = 5,
        Version = 6,
        KubeletVersion = 7,
        Container = 8,
        Note = 9,
        Date = 10
    }
}
