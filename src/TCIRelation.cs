namespace EvteRex
{
    using System;

    public class TCIRelation
    {
        public int Id { get; set; }
        public int RelationTypeId { get; set; }
        public Nullable<int> CI1Id { get; set; }
        public Nullable<int> CI2Id { get; set; }

        public virtual TCI CI1 { get; set; }
        public virtual TCI CI2 { get; set; }
    }
}
