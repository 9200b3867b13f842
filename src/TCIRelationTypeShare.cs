namespace EvteRex
{
    using System;

    /// <summary>
    /// Allows relations of one type from items of CI type 1 to items of CI type 2.
    /// </summary>
    public class TCIRelationTypeShare
    {
        public int Id { get; set; }
        public Nullable<int> RelationTypeId { get; set; }
        public Nullable<int> CITypeId1 { get; set; }
        public Nullable<int> CITypeId2 { get; set; }
    }
}
