/*
 * Maps a dbo.TTicketField row that names a ticket field by a resource name and stores table,
 * column and value-lookup names as plain strings. It also holds collections of the custom buttons,
 * access rules and history rows that refer to it, and the constructor starts those three
 * collections empty.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTicketField",Schema="dbo")]
    public class TTicketField
    {
        public TTicketField()
        {
            this.TCustomButton = new ObservableCollection<TCustomButton>();
            this.TTicketFieldAccess = new ObservableCollection<TTicketFieldAccess>();
            this.TTicketHistory = new ObservableCollection<TTicketHistory>();
        }
    
        [Key]
        public int Id { get; set; }
        public string ResourceName { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// Table, Column, ValueTable, ValueColumn and ValueId are stored text only; nothing in this
        /// class resolves or checks them.
        /// </summary>
        public string Table { get; set; }
        public string Column { get; set; }
        public string ValueTable { get; set; }
        public string ValueColumn { get; set; }
        public string ValueId { get; set; }
    
        public virtual ObservableCollection<TCustomButton> TCustomButton { get; set; }
        public virtual ObservableCollection<TTicketFieldAccess> TTicketFieldAccess { get; set; }
        public virtual ObservableCollection<TTicketHistory> TTicketHistory { get; set; }
    }
}
