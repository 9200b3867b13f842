/*
 * Maps one row of dbo.TSiteMap for Entity Framework: an Id-keyed node that can point at other
 * TSiteMap rows and carries role-access entries.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TSiteMap",Schema="dbo")]
    public class TSiteMap
    {
        /// <summary>
        /// Starts both collections empty, so code can add to a new node before it is saved without
        /// a null check.
        /// </summary>
        public TSiteMap()
        {
            this.TRoleAccess = new ObservableCollection<TRoleAccess>();
            this.TSiteMap1 = new ObservableCollection<TSiteMap>();
        }
    
        [Key]
        public int Id { get; set; }
        public Nullable<int> ParentId { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public Nullable<int> Nativeid { get; set; }
    
        public virtual ObservableCollection<TRoleAccess> TRoleAccess { get; set; }
        /// <summary>
        /// TSiteMap1 and TSiteMap2 make the class refer to itself, and no attribute here ties
        /// either one to ParentId.
        /// </summary>
        public virtual ObservableCollection<TSiteMap> TSiteMap1 { get; set; }
        public virtual TSiteMap TSiteMap2 { get; set; }
    }
}
