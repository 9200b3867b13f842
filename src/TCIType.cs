namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;

    public class TCIType
    {
        public TCIType()
        {
            this.AttributeTypeShares = new ObservableCollection<TCIAttributeTypeShare>();
        }

        public int Id { get; set; }
        public Nullable<CITypeFlags> Flags { get; set; }

        /// <summary>
        /// The attribute types every item of this type should carry.
        /// </summary>
        public virtual ObservableCollection<TCIAttributeTypeShare> AttributeTypeShares { get; set; }
    }
}
