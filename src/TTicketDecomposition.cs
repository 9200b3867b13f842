/*
 * Maps a dbo.TTicketDecomposition row: a named set of TTicketDecompositionJob rows, optionally
 * scoped by type, category, service, status and org unit. The constructor starts DecompositionJobs
 * empty, so jobs can be added before saving.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketDecomposition",Schema="dbo")]
    public class TTicketDecomposition
    {
        public TTicketDecomposition()
        {
            this.DecompositionJobs = new ObservableCollection<TTicketDecompositionJob>();
        }
    
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Active is a nullable int rather than a bool, so callers see null, 0 or any other number
        /// and must decide which counts as active.
        /// </summary>
        public Nullable<int> Active { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public Nullable<int> ServiceId { get; set; }
        public Nullable<int> StatusId { get; set; }
    
        public virtual TItemCategory Category { get; set; }
        public virtual TItemStatus Status { get; set; }
        public virtual TItemType Type { get; set; }
        public virtual TService Service { get; set; }
        public virtual ObservableCollection<TTicketDecompositionJob> DecompositionJobs { get; set; }
    }
}
