namespace EvteRex
{
    using System;

    /// <summary>
    /// A file stored in an attribute. Its Id is given by the writer, not by the database.
    /// </summary>
    public class TAttributeFile
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public byte[] Data { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> AttributeId { get; set; }
    }
}
