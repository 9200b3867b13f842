/*
 * Holds one status entry as plain data together with the groups of records that refer to it, each
 * in an observable collection. Beyond the common lookup fields it carries an optional native id, a
 * color string and an integer flag field. Several record types link here under more than one role,
 * such as tickets, confirm definitions and status maps, and each role has its own collection.
 */
namespace EvteRex
{
using System;
    
public partial class TItemStatus
{
    /// <summary>
    /// All twelve collections are created empty and separate, so adding a ticket to Tickets leaves
    /// TicketsPrev untouched; nothing here links the paired collections.
    /// </summary>
    public TItemStatus()
    {

        this.Tickets = new System.Collections.ObjectModel.ObservableCollection<TTicket>();

        this.ConfirmDefs = new System.Collections.ObjectModel.ObservableCollection<TConfirmDef>();

        this.ConfirmDefsConfirm = new System.Collections.ObjectModel.ObservableCollection<TConfirmDef>();

        this.ConfirmDefsRefuse = new System.Collections.ObjectModel.ObservableCollection<TConfirmDef>();

        this.Jobs = new System.Collections.ObjectModel.ObservableCollection<TJob>();

        this.StatusMaps = new System.Collections.ObjectModel.ObservableCollection<TStatusMap>();

        this.StatusMapsDest = new System.Collections.ObjectModel.ObservableCollection<TStatusMap>();

        this.TicketsPrev = new System.Collections.ObjectModel.ObservableCollection<TTicket>();

        this.TicketDecompositions = new System.Collections.ObjectModel.ObservableCollection<TTicketDecomposition>();

        this.TicketFieldAccesses = new System.Collections.ObjectModel.ObservableCollection<TTicketFieldAccess>();

        this.TicketStatusHistories = new System.Collections.ObjectModel.ObservableCollection<TTicketStatusHistory>();

        this.Faqs = new System.Collections.ObjectModel.ObservableCollection<TFaq>();

    }


    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int EntityTypeFlag { get; set; }

    public int EnumOrder { get; set; }

    public Nullable<int> OrgunitId { get; set; }

    /// <summary>
    /// Nullable and independent of Id; null means no native id is set.
    /// </summary>
    public Nullable<int> NativeId { get; set; }

    /// <summary>
    /// Stored as free text; nothing in this class checks its format.
    /// </summary>
    public string BackColor { get; set; }

    /// <summary>
    /// Plain int with no defined values in this class; a new instance starts at 0.
    /// </summary>
    public int ITEMSTATUS_FLAGS { get; set; }



    public virtual System.Collections.ObjectModel.ObservableCollection<TTicket> Tickets { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TConfirmDef> ConfirmDefs { get; set; }

    /// <summary>
    /// Three collections share the TConfirmDef type; a definition can be added to any of them
    /// independently.
    /// </summary>
    public virtual System.Collections.ObjectModel.ObservableCollection<TConfirmDef> ConfirmDefsConfirm { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TConfirmDef> ConfirmDefsRefuse { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TJob> Jobs { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TStatusMap> StatusMaps { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TStatusMap> StatusMapsDest { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TTicket> TicketsPrev { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TTicketDecomposition> TicketDecompositions { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TTicketFieldAccess> TicketFieldAccesses { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TTicketStatusHistory> TicketStatusHistories { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TFaq> Faqs { get; set; }

}

}
