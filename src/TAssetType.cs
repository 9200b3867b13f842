namespace EvteRex
{
    using System.Collections.ObjectModel;

    public class TAssetType
    {
        public TAssetType()
        {
            this.AttributeShares = new ObservableCollection<TAttributeShare>();
        }

        public int Id { get; set; }

        /// <summary>
        /// The attribute types assets of this type carry; a LabelOrder above 0 puts the value in
        /// the asset's display name.
        /// </summary>
        public virtual ObservableCollection<TAttributeShare> AttributeShares { get; set; }
    }
}
