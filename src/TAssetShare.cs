namespace EvteRex
{
    using System;

    /// <summary>
    /// A user of an asset.
    /// </summary>
    public class TAssetShare
    {
        public int Id { get; set; }
        public Nullable<int> AssetId { get; set; }
        public Nullable<int> UserId { get; set; }

        public virtual TUser User { get; set; }
    }
}
