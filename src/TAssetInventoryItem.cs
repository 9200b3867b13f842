namespace EvteRex
{
    using System;

    /// <summary>
    /// The result for one asset in an inventory, keyed by the inventory process it belongs to.
    /// </summary>
    public class TAssetInventoryItem
    {
        public int AssetProcessId { get; set; }
        public Nullable<int> InventoryId { get; set; }
        public Nullable<int> AssetId { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string Note { get; set; }
        public Nullable<int> UserId { get; set; }

        public virtual TAsset Asset { get; set; }
    }
}
