namespace EvteRex
{
    /// <summary>
    /// A file attached to the entity EntityId of the kind EntityTypeFlag names (1 for tickets).
    /// </summary>
    public class TAttachment
    {
        public int Id { get; set; }
        public int EntityTypeFlag { get; set; }
        public int EntityId { get; set; }
        public string Filename { get; set; }
        public int FileSize { get; set; }
        public string ContentType { get; set; }
        public byte[] Data { get; set; }
    }
}
