namespace EvteRex
{
    /// <summary>
    /// Links two assets; each side is listed in AssetLinks1 or AssetLinks2 of its asset.
    /// </summary>
    public class TAssetLink
    {
        public int Id { get; set; }
    }
}
