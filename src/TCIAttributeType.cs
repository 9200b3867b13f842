namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;

    public class TCIAttributeType
    {
        public TCIAttributeType()
        {
            this.Attributes = new ObservableCollection<TCIAttribute>();
        }

        public int Id { get; set; }
        /// <summary>
        /// Names the value slot of TCIAttribute that holds values of this type.
        /// </summary>
        public Nullable<EnumValueType> ValueType { get; set; }
        public string DefaultValue { get; set; }

        public virtual ObservableCollection<TCIAttribute> Attributes { get; set; }
    }
}
