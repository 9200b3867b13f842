/*
 * Zero-based product column numbers 0 to 6; Item1 to Item4 take 3 to 6.
 */
namespace EvteRex
{
    public enum EnumProductColumns
    {
        Name = 0,
        Version = 1,
        Note = 2,
        Item1 = 3,
        Item2 = 4,
        Item3 = 5,
        Item4 = 6
    }
}
