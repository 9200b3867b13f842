namespace EvteRex
{
    using System.ComponentModel;

    /// <summary>
    /// One shared event argument per property that TAsset and TAttribute announce, so a change allocates none.
    /// </summary>
    public static class CachedPropertyChangedEventArgs
    {
        public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
        public static readonly PropertyChangedEventArgs ParentId = new PropertyChangedEventArgs("ParentId");
        public static readonly PropertyChangedEventArgs AssetTypeId = new PropertyChangedEventArgs("AssetTypeId");
        public static readonly PropertyChangedEventArgs Status = new PropertyChangedEventArgs("Status");
        public static readonly PropertyChangedEventArgs Flags = new PropertyChangedEventArgs("Flags");
        public static readonly PropertyChangedEventArgs NativeAssetId = new PropertyChangedEventArgs("NativeAssetId");
        public static readonly PropertyChangedEventArgs ASSET_ROOT_ID = new PropertyChangedEventArgs("ASSET_ROOT_ID");
        public static readonly PropertyChangedEventArgs ASSET_LABEL = new PropertyChangedEventArgs("ASSET_LABEL");
        public static readonly PropertyChangedEventArgs CIs = new PropertyChangedEventArgs("CIs");
        public static readonly PropertyChangedEventArgs Children = new PropertyChangedEventArgs("Children");
        public static readonly PropertyChangedEventArgs Parent = new PropertyChangedEventArgs("Parent");
        public static readonly PropertyChangedEventArgs AssetType = new PropertyChangedEventArgs("AssetType");
        public static readonly PropertyChangedEventArgs InventoryItems = new PropertyChangedEventArgs("InventoryItems");
        public static readonly PropertyChangedEventArgs AssetLinks1 = new PropertyChangedEventArgs("AssetLinks1");
        public static readonly PropertyChangedEventArgs AssetLinks2 = new PropertyChangedEventArgs("AssetLinks2");
        public static readonly PropertyChangedEventArgs AssetProcesses = new PropertyChangedEventArgs("AssetProcesses");
        public static readonly PropertyChangedEventArgs AssetShares = new PropertyChangedEventArgs("AssetShares");
        public static readonly PropertyChangedEventArgs Attributes = new PropertyChangedEventArgs("Attributes");
        public static readonly PropertyChangedEventArgs CiSynchronisations = new PropertyChangedEventArgs("CiSynchronisations");
        public static readonly PropertyChangedEventArgs DisplayName = new PropertyChangedEventArgs("DisplayName");
        public static readonly PropertyChangedEventArgs HierarchicalName = new PropertyChangedEventArgs("HierarchicalName");
        public static readonly PropertyChangedEventArgs AssetId = new PropertyChangedEventArgs("AssetId");
        public static readonly PropertyChangedEventArgs AttributeTypeId = new PropertyChangedEventArgs("AttributeTypeId");
        public static readonly PropertyChangedEventArgs Date = new PropertyChangedEventArgs("Date");
        public static readonly PropertyChangedEventArgs Number = new PropertyChangedEventArgs("Number");
        public static readonly PropertyChangedEventArgs String = new PropertyChangedEventArgs("String");
        public static readonly PropertyChangedEventArgs Float = new PropertyChangedEventArgs("Float");
        public static readonly PropertyChangedEventArgs RealAssetId = new PropertyChangedEventArgs("RealAssetId");
        public static readonly PropertyChangedEventArgs RealProcessId = new PropertyChangedEventArgs("RealProcessId");
        public static readonly PropertyChangedEventArgs AttributeType = new PropertyChangedEventArgs("AttributeType");
        public static readonly PropertyChangedEventArgs Asset = new PropertyChangedEventArgs("Asset");
        public static readonly PropertyChangedEventArgs AssetProcess = new PropertyChangedEventArgs("AssetProcess");
        public static readonly PropertyChangedEventArgs Files = new PropertyChangedEventArgs("Files");
    }
}
