/*
 * Holds one type entry as plain data and is the most widely linked lookup class shown: sixteen
 * observable collections gather the tickets, jobs, customers, services, Slas, confirm definitions,
 * users and other records tied to a type. The scalar fields mirror the other lookup classes plus
 * an optional native id. The class only stores data; no method reads or changes the collections.
 */
namespace EvteRex
{
using System;
    
public partial class TItemType
{
    /// <summary>
    /// Creates all sixteen collections empty in one place; a new collection property added to the
    /// class needs a matching line here or it starts null.
    /// </summary>
    public TItemType()
    {

        this.Tickets = new System.Collections.ObjectModel.ObservableCollection<TTicket>();

        this.Announcements = new System.Collections.ObjectModel.ObservableCollection<TAnnouncement>();

        this.ConfirmDefs = new System.Collections.ObjectModel.ObservableCollection<TConfirmDef>();

        this.Customers = new System.Collections.ObjectModel.ObservableCollection<TCustomer>();

        this.Downloads = new System.Collections.ObjectModel.ObservableCollection<TDownload>();

        this.Jobs = new System.Collections.ObjectModel.ObservableCollection<TJob>();

        this.ResolutionTimes = new System.Collections.ObjectModel.ObservableCollection<TResolutionTime>();

        this.SDConfirms = new System.Collections.ObjectModel.ObservableCollection<TSDConfirm>();

        this.Services = new System.Collections.ObjectModel.ObservableCollection<TService>();

        this.Slas = new System.Collections.ObjectModel.ObservableCollection<TSla>();

        this.StatusMaps = new System.Collections.ObjectModel.ObservableCollection<TStatusMap>();

        this.TicketDecompositions = new System.Collections.ObjectModel.ObservableCollection<TTicketDecomposition>();

        this.Faqs = new System.Collections.ObjectModel.ObservableCollection<TFaq>();

        this.TTicketDecompositionJob = new System.Collections.ObjectModel.ObservableCollection<TTicketDecompositionJob>();

        this.TComment = new System.Collections.ObjectModel.ObservableCollection<TComment>();

        this.TUser = new System.Collections.ObjectModel.ObservableCollection<TUser>();

    }


    /// <summary>
    /// Key of this entry; it is 0 on a new instance until assigned.
    /// </summary>
    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int EntityTypeFlag { get; set; }

    public int EnumOrder { get; set; }

    public Nullable<int> OrgunitId { get; set; }

    /// <summary>
    /// Nullable like OrgunitId, so an unset native id is null rather than 0.
    /// </summary>
    public Nullable<int> NativeId { get; set; }



    /// <summary>
    /// Each collection is an ObservableCollection, which raises CollectionChanged on add, remove
    /// and clear, so bound views update without extra calls.
    /// </summary>
    public virtual System.Collections.ObjectModel.ObservableCollection<TTicket> Tickets { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TAnnouncement> Announcements { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TConfirmDef> ConfirmDefs { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TCustomer> Customers { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TDownload> Downloads { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TJob> Jobs { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TResolutionTime> ResolutionTimes { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TSDConfirm> SDConfirms { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TService> Services { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TSla> Slas { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TStatusMap> StatusMaps { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TTicketDecomposition> TicketDecompositions { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TFaq> Faqs { get; set; }

    /// <summary>
    /// The last three collection properties carry singular names but hold many records; code
    /// expecting one object must index or enumerate them.
    /// </summary>
    public virtual System.Collections.ObjectModel.ObservableCollection<TTicketDecompositionJob> TTicketDecompositionJob { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TComment> TComment { get; set; }

    /// <summary>
    /// Adding a user here does not set any field on that user object.
    /// </summary>
    public virtual System.Collections.ObjectModel.ObservableCollection<TUser> TUser { get; set; }

}

}
