/*
 * Declares combinable access-right bits for CIs, plus a plain numbered set of attribute sync
 * types.
 */
namespace EvteRex
{
    [System.Flags]
    public enum EnumCIAccessFlags
    {
        None = 0,
        Select = 1,
        Insert = 2,
        Update = 4,
        Delete = 8,
        Sensitive = 16
    }

    public enum EnumCIAttributeSyncType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        Computer = 1,
        User = 2,
        Asset = 3,
        Product = 4,
        Contract = 5,
        AddressBook = 6,
        VMWare = 7,
        HyperV = 8,
        Kubernetes = 9,
        Group = 10
    }
}
