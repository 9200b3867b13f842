/*
 * Value kinds numbered 1 to 10; the default 0 names no member.
 */
namespace EvteRex
{
    public enum EnumValueType
    {
        Text = 1,
        Number = 2,
        Float = 3,
        Date = 4,
        Enum = 5,
        Boolean = 6,
        File = 7,
        Hyperlink = 8,
        CI = 9,
        RichText = 10
    }
}
