/*
 * Zero-based change kinds; the default value 0 is Insertion.
 */
namespace EvteRex
{
    public enum EnumHistoryType
    {
        Insertion = 0,
        Updation = 1,
        Deletion = 2
    }
}
