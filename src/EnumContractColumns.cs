/*
 * Zero-based contract column numbers from 0 to 11 without gaps; Item1 to Item4 sit at 7 to 10.
 */
namespace EvteRex
{
    public enum EnumContractColumns
    {
        Name = 0,
        Date = 1,
        DateStart = 2,
        DateEnd = 3,
        Number = 4,
        Type = 5,
        Category = 6,
        Item1 = 7,
        Item2 = 8,
        Item3 = 9,
        Item4 = 10,
        Note = 11
    }
}
