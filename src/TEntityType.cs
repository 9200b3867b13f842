/*
 * Pairs an entity type name with an optional flag value.
 */
using System;

namespace EvteRex
{
public   class TEntityType
{
    public int Id { get; set; }
    public string Name { get; set; }
    public Nullable<int> Flag { get; set; }
}
}
