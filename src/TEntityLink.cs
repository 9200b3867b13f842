/*
 * Joins two entities, each named by a type flag and an id, with an optional date and flags; every
 * field but Id may be null.
 */
using System;

namespace EvteRex
{
public   class TEntityLink
{
    public int Id { get; set; }
    public Nullable<int> EntityType1Flag { get; set; }
    public Nullable<int> Entity1Id { get; set; }
    public Nullable<int> EntityType2Flag { get; set; }
    public Nullable<int> Entity2Id { get; set; }
    public Nullable<System.DateTime> Date { get; set; }
    public Nullable<int> Flags { get; set; }
}
}
