namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;

    public class TAttributeType
    {
        public TAttributeType()
        {
            this.AttributeShares = new ObservableCollection<TAttributeShare>();
        }

        public int Id { get; set; }
        public Nullable<int> NativeId { get; set; }
        public Nullable<EnumAttributeValueType> ValueType { get; set; }

        public virtual ObservableCollection<TAttributeShare> AttributeShares { get; set; }
    }
}
