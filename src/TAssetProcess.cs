namespace EvteRex
{
    using System;

    public class TAssetProcess
    {
        public int Id { get; set; }
        public Nullable<int> ProcessTypeId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> AssetId { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
