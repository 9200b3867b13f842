namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Configuration item. The nullable source ids tie it to the record it is synchronized from
    /// (computer, asset, product, user, address book or contract); null means no such link.
    /// </summary>
    public class TCI
    {
        public TCI()
        {
            this.Attributes = new ObservableCollection<TCIAttribute>();
            this.Relation1 = new ObservableCollection<TCIRelation>();
            this.Relation2 = new ObservableCollection<TCIRelation>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Guid { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<EnumCIFlags> Flags { get; set; }
        public Nullable<int> ComputerId { get; set; }
        public Nullable<int> AssetId { get; set; }
        public Nullable<int> ProductId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> AddressBookId { get; set; }
        public Nullable<int> ContractId { get; set; }
        /// <summary>
        /// The source row's Where text this CI is synchronized from.
        /// </summary>
        public string Where { get; set; }

        public virtual TCIType Type { get; set; }
        public virtual TComputer Computer { get; set; }
        public virtual TUser User { get; set; }
        public virtual TContract Contract { get; set; }
        public virtual ObservableCollection<TCIAttribute> Attributes { get; set; }
        /// <summary>
        /// Relations in which this item is the first (CI1) and the second (CI2) side.
        /// </summary>
        public virtual ObservableCollection<TCIRelation> Relation1 { get; set; }
        public virtual ObservableCollection<TCIRelation> Relation2 { get; set; }
    }
}
