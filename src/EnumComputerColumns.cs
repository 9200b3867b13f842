/*
 * Zero-based computer column numbers, from Name at 0 to WarrantyEndDate at 16, with no gaps.
 */
namespace EvteRex
{
    public enum EnumComputerColumns
    {
        Name = 0,
        Number = 1,
        Ip = 2,
        UID = 3,
        Date = 4,
        Model = 5,
        ProductNumber = 6,
        RevisionDate = 7,
        RevisionExpirationDate = 8,
        Cores = 9,
        Processors = 10,
        /// <summary>
        /// Item1 to Item4 take the consecutive values 11 to 14.
        /// </summary>
        Item1 = 11,
        Item2 = 12,
        Item3 = 13,
        Item4 = 14,
        ShipDate = 15,
        WarrantyEndDate = 16
    }
}
