namespace EvteRex
{
    /// <summary>
    /// Plain sequential values, not flags, so only one type applies to an attribute.
    /// </summary>
    public enum EnumAttributeValueType
    {
        /// <summary>
        /// DATE value type
        /// </summary>
        Date = 0,

        /// <summary>
        /// NUMBER value type
        /// </summary>
        Number = 1,

        /// <summary>
        /// TEXT value type
        /// </summary>
        Text = 2,

        /// <summary>
        /// BOOLEAN value type
        /// </summary>
        Boolean = 3,

        /// <summary>
        /// ENUM value type
        /// </summary>
        Enum = 4,

        /// <summary>
        /// FILE value type
        /// </summary>
        File = 5,

        /// <summary>
        /// Barcode value type
        /// </summary>
        Barcode = 6,

        /// <summary>
        /// FLOAT value type
        /// </summary>        
        Float = 7,

        /// <summary>
        /// SET value type
        /// </summary>
        Set = 8,

        /// <summary>
        /// HyperLink value type
        /// </summary>        
        Hyperlink = 9,

        /// <summary>
        /// AssetLink value type
        /// </summary>
        AssetLink = 10,

        /// <summary>
        /// UsersGroup value type
        /// </summary>
        UsersGroup = 11,

        /// <summary>
        /// OwnersGroup value type
        /// </summary>        
        OwnersGroup = 12,

        /// <summary>
        /// LastInventory value type
        /// </summary>
        LastInventory = 13,

        /// <summary>
        /// UsersDepartment value type
        /// </summary>
        UsersDepartment = 14,

        /// <summary>
        /// Image value type
        /// </summary>        
        Image = 15,

        /// <summary>
        /// EnumDesc value type
        /// </summary>
        EnumDesc = 16,

        /// <summary>
        /// Supplier value type
        /// </summary>        
        Supplier = 17,

        /// <summary>
        /// Producer value type
        /// </summary>        
        Producer = 18,

        /// <summary>
        /// Invoice/order value type
       /// </summary>
        Invoice = 19,

        /// <summary>
        /// Software value type
        /// </summary>
        Software = 20,

        /// <summary>
        /// License value type
        /// </summary>
        License = 21,

        /// <summary>
        /// Secret is the highest value, so a new type would follow it as 23.
        /// </summary>
        Secret = 22
    };
}
