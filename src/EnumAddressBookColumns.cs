/*
 * Lists address book columns, numbered upward from one, so Name is 1 and Note is 9.
 */
namespace EvteRex
{
    public enum EnumAddressBookColumns
    {
        Name = 1,
        Address,
        State,
        Person,
        Phone,
        Fax,
        Email ,
        WWW,
        Note
    }
}
