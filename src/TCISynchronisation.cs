namespace EvteRex
{
    using System;

    /// <summary>
    /// Tells which source (a domain's computers, a group's users or an asset's children) new CIs
    /// of CiType are made from; UserCiType, when set, is the type of the CIs made for their users.
    /// </summary>
    public class TCISynchronisation
    {
        public int Id { get; set; }
        public EnumCiSynchronisationType SourceType { get; set; }
        public Nullable<int> CiTypeId { get; set; }
        public Nullable<int> UserCiTypeId { get; set; }
        public Nullable<int> DomainId { get; set; }
        public Nullable<int> GroupId { get; set; }
        public Nullable<int> AssetId { get; set; }

        public virtual TCIType CiType { get; set; }
        public virtual TCIType UserCiType { get; set; }
        public virtual TGroup Group { get; set; }
        public virtual TAsset Asset { get; set; }
    }
}
