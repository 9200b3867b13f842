/*
 * Group column numbers start at 1, unlike the zero-based computer columns.
 */
namespace EvteRex
{
    public enum EnumGroupColumns
    {
        Name = 1,
        Description = 2,
        Identifier = 3,
        AdsPath = 4
    }
}
