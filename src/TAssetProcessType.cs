namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;

    public class TAssetProcessType
    {
        public TAssetProcessType()
        {
            this.AttributeShares = new ObservableCollection<TAttributeShare>();
        }

        public int Id { get; set; }
        public Nullable<int> NativeId { get; set; }

        /// <summary>
        /// The attribute types a new process of this type gets.
        /// </summary>
        public virtual ObservableCollection<TAttributeShare> AttributeShares { get; set; }
    }
}
