namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Gives a CI type one attribute type, with its default value and where the value is
    /// synchronized from.
    /// </summary>
    public class TCIAttributeTypeShare
    {
        public TCIAttributeTypeShare()
        {
            this.Attributes = new ObservableCollection<TCIAttribute>();
        }

        public int Id { get; set; }
        public Nullable<int> CITypeId { get; set; }
        public Nullable<int> AttributeTypeId { get; set; }
        public string DefaultValue { get; set; }
        public Nullable<EnumCIAttributeSyncType> SyncType { get; set; }
        /// <summary>
        /// The member name of the column enum that matches SyncType, e.g. "Name" of
        /// EnumComputerColumns.
        /// </summary>
        public string SyncColumn { get; set; }
        public Nullable<int> SyncAttributeTypeId { get; set; }

        public virtual TCIAttributeType AttributeType { get; set; }
        public virtual ObservableCollection<TCIAttribute> Attributes { get; set; }
    }
}
