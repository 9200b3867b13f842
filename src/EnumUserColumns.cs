/*
 * User column numbers run from 1 to 17 without gaps, so 0 matches no member.
 */
namespace EvteRex
{
    public enum EnumUserColumns
    {
        Username = 1,
        Number = 2,
        FirstName = 3,
        Surname = 4,
        Email = 5,
        Department = 6,
        Phone = 7,
        Profession = 8,
        /// <summary>
        /// Item1 to Item8 occupy 9 to 16, between Profession and Note.
        /// </summary>
        Item1 = 9,
        Item2 = 10,
        Item3 = 11,
        Item4 = 12,
        Item5 = 13,
        Item6 = 14,
        Item7 = 15,
        Item8 = 16,
        Note = 17
    }
}
