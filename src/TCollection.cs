/*
 * Plain data holder for a named collection record with an optional native id, description, enum
 * type, query text and flags.
 */
using System;

namespace EvteRex
{
    public class TCollection
    {
        public int Id { get; set; }
        public Nullable<int> NativeId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<EnumCollection> Type { get; set; }
        public string Query { get; set; }
        public Nullable<int> Flags { get; set; }
    }
}
