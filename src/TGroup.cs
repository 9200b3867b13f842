/*
 * Holds one group record with its parent, child groups, linked CIs, users and synchronisation
 * entries. It derives a backslash-separated path name from the Parent chain and caches that path
 * after the first read.
 */
using System;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace EvteRex
{
    public class TGroup
    {
        [JsonIgnore]
        private string hierarchicalName;

        [JsonIgnore]
        public string HierarchicalName
        {
            get
            {
                // A null or empty cache triggers a rebuild, so a root group with no Name is
                // recomputed on every read. After a non-empty path is stored, renaming or
                // re-parenting the group does not change it.
                if (string.IsNullOrEmpty(hierarchicalName))
                {
                    hierarchicalName = LoadHierarchicalName();
                }
                return hierarchicalName;
            }
        }

        private string LoadHierarchicalName()
        {
            // The parent's own cached path comes first, so Root > Admins yields "Root\Admins". The
            // Parent chain must end at a group with no Parent.
            if (Parent != null)
            {
                return Parent.HierarchicalName + "\\" + Name;
            }
            return Name;
        }

        public TGroup()
        {
            // The four collections start empty rather than null, so members can be added or
            // enumerated without null checks.
            CiSynchronisations = new ObservableCollection<TCISynchronisation>();
            Children = new ObservableCollection<TGroup>();
            TCI = new ObservableCollection<TCI>();
            TUser = new ObservableCollection<TUser>();
        }

        public Int32 Id { get; set; }

        public String Name { get; set; }

        public String Description { get; set; }

        public String Identifier { get; set; }

        public Int32? ParentId { get; set; }

        public String AdsPath { get; set; }

        public Int32? Flags { get; set; }

        public virtual ObservableCollection<TCISynchronisation> CiSynchronisations { get; set; }

        public virtual ObservableCollection<TGroup> Children { get; set; }

        public virtual TGroup Parent { get; set; }

        public virtual ObservableCollection<TCI> TCI { get; set; }

        public virtual ObservableCollection<TUser> TUser { get; set; }
    }
}
