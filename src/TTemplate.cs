/*
 * Maps a dbo.TTemplate row with a name, subject and binary body, referenced by rules and by three
 * separate TConfirmDef relationships. The constructor starts all four collections empty.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTemplate",Schema="dbo")]
    public class TTemplate
    {
        public TTemplate()
        {
            this.ConfirmDefs1 = new ObservableCollection<TConfirmDef>();
            this.ConfirmDefs2 = new ObservableCollection<TConfirmDef>();
            this.Rules = new ObservableCollection<TRule>();
            this.ConfirmDefs3 = new ObservableCollection<TConfirmDef>();
        }
    
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// Body is raw bytes rather than a string, so any text encoding is chosen by the code that
        /// reads and writes it.
        /// </summary>
        public byte[] Body { get; set; }
        public Nullable<int> NativeId { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public Nullable<int> Flags { get; set; }
    
        /// <summary>
        /// ConfirmDefs1, ConfirmDefs2 and ConfirmDefs3 are distinct relationships to TConfirmDef
        /// and are not interchangeable.
        /// </summary>
        public virtual ObservableCollection<TConfirmDef> ConfirmDefs1 { get; set; }
        public virtual ObservableCollection<TConfirmDef> ConfirmDefs2 { get; set; }
        public virtual ObservableCollection<TRule> Rules { get; set; }
        public virtual ObservableCollection<TConfirmDef> ConfirmDefs3 { get; set; }
    }
}
