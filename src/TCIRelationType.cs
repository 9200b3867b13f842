/*
 * Holds a relation type: an integer Id, two name strings, an optional icon id and flags, a TIcon
 * reference, and collections of TCIRelation and TCIRelationTypeShare objects.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TCIRelationType
    {
        public TCIRelationType()
        {
            // Both collections start empty, so items can be added to a new instance without a null
            // check, though the setters can still replace them.
            Relations = new ObservableCollection<TCIRelation>();
            RelationTypeShares = new ObservableCollection<TCIRelationTypeShare>();
        }

        public int Id { get; set; }
        public Nullable<int> IconId { get; set; }
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public Nullable<int> Flags { get; set; }
    
        public virtual ObservableCollection<TCIRelation> Relations { get; set; }
        public virtual TIcon Icon { get; set; }
        public virtual ObservableCollection<TCIRelationTypeShare> RelationTypeShares { get; set; }
    }
}
