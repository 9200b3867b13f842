/*
 * Defines a category with a name, a description, a required entity type flag and an EnumOrder int,
 * and it is referenced by many other record kinds. The constructor creates all fifteen related
 * collections as empty ObservableCollection instances. A new category can therefore take tickets,
 * downloads, jobs, SLAs and the rest without null checks, and each add raises CollectionChanged
 * for any listener. Adding an item here does not set that item's own category reference, which is
 * a separate step.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
public   class TItemCategory
{
    public TItemCategory()
    {
        Tickets = new ObservableCollection<TTicket>();
        Announcements = new ObservableCollection<TAnnouncement>();
        ConfirmDefs = new ObservableCollection<TConfirmDef>();
        Customers = new ObservableCollection<TCustomer>();
        Downloads = new ObservableCollection<TDownload>();
        Jobs = new ObservableCollection<TJob>();
        ResolutionTimes = new ObservableCollection<TResolutionTime>();
        SDConfirms = new ObservableCollection<TSDConfirm>();
        Services = new ObservableCollection<TService>();
        ServiceCategories = new ObservableCollection<TServiceCategory>();
        Slas = new ObservableCollection<TSla>();
        TicketDecompositions = new ObservableCollection<TTicketDecomposition>();
        Faqs = new ObservableCollection<TFaq>();
        TicketDecompositionJobs = new ObservableCollection<TTicketDecompositionJob>();
        TComment = new ObservableCollection<TComment>();
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// EntityTypeFlag is a plain int, so a new category carries 0 until it is set, unlike the
    /// nullable OrgunitId.
    /// </summary>
    public int EntityTypeFlag { get; set; }
    public int EnumOrder { get; set; }
    public Nullable<int> OrgunitId { get; set; }
    /// <summary>
    /// The setters are public, so code can swap a whole collection; a listener attached to the old
    /// instance then no longer sees changes.
    /// </summary>
    public virtual ObservableCollection<TTicket> Tickets { get; set; }
    public virtual ObservableCollection<TAnnouncement> Announcements { get; set; }
    public virtual ObservableCollection<TConfirmDef> ConfirmDefs { get; set; }
    public virtual ObservableCollection<TCustomer> Customers { get; set; }
    public virtual ObservableCollection<TDownload> Downloads { get; set; }
    public virtual ObservableCollection<TJob> Jobs { get; set; }
    public virtual ObservableCollection<TResolutionTime> ResolutionTimes { get; set; }
    public virtual ObservableCollection<TSDConfirm> SDConfirms { get; set; }
    public virtual ObservableCollection<TService> Services { get; set; }
    public virtual ObservableCollection<TServiceCategory> ServiceCategories { get; set; }
    public virtual ObservableCollection<TSla> Slas { get; set; }
    public virtual ObservableCollection<TTicketDecomposition> TicketDecompositions { get; set; }
    public virtual ObservableCollection<TFaq> Faqs { get; set; }
    public virtual ObservableCollection<TTicketDecompositionJob> TicketDecompositionJobs { get; set; }
    public virtual ObservableCollection<TComment> TComment { get; set; }
}
}
