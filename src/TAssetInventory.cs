namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;

    public class TAssetInventory
    {
        public TAssetInventory()
        {
            this.Items = new ObservableCollection<TAssetInventoryItem>();
        }

        public int Id { get; set; }
        public int Flags { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }

        public virtual ObservableCollection<TAssetInventoryItem> Items { get; set; }
    }
}
