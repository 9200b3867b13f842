/*
 * Holds one domain record with its parent, child domains, linked computers and synchronisation
 * entries. It builds a backslash-separated path name by walking up the Parent chain, and keeps
 * that path in a private field after the first read.
 */
using System;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace EvteRex
{
    public class TDomain
    {
        [JsonIgnore]
        private string hierarchicalName;

        [JsonIgnore]
        public string HierarchicalName
        {
            get
            {
                // The path is rebuilt while the cache is null or empty, so a root domain with no
                // Name is recomputed on every read. Once a non-empty path is stored, later changes
                // to Name or Parent do not alter it.
                if (string.IsNullOrEmpty(hierarchicalName))
                {
                    hierarchicalName = LoadHierarchicalName();
                }
                return hierarchicalName;
            }
        }

        private string LoadHierarchicalName()
        {
            // Each level asks its parent for the parent's cached path, so Root > Sales gives
            // "Root\Sales". The chain must end at a domain whose Parent is null.
            if (Parent != null)
            {
                return Parent.HierarchicalName + "\\" + Name;
            }
            return Name;
        }

        public TDomain()
        {
            // Collections start empty rather than null, so callers can add to them or enumerate
            // them without a null check.
            CiSynchronisations = new ObservableCollection<TCISynchronisation>();
            Children = new ObservableCollection<TDomain>();
            TComputer = new ObservableCollection<TComputer>();
        }

        public Int32 Id { get; set; }

        public String Name { get; set; }

        public String Description { get; set; }

        public String Identifier { get; set; }

        public Int32? ParentId { get; set; }

        public String AdsPath { get; set; }

        public Int32? Flags { get; set; }

        public string LikeComputer { get; set; }

        public virtual ObservableCollection<TCISynchronisation> CiSynchronisations { get; set; }

        public virtual ObservableCollection<TDomain> Children { get; set; }

        public virtual TDomain Parent { get; set; }

        public virtual ObservableCollection<TComputer> TComputer { get; set; }
    }
}
