namespace EvteRex
{
    using System;

    /// <summary>
    /// Gives an asset type or a process type one attribute type.
    /// </summary>
    public class TAttributeShare
    {
        public int Id { get; set; }
        public Nullable<int> AttributeTypeId { get; set; }
        public Nullable<int> AssetTypeId { get; set; }
        public Nullable<int> ProcessTypeId { get; set; }
        public Nullable<int> LabelOrder { get; set; }
    }
}
