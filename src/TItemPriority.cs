/*
 * Holds one priority entry as plain data and the six groups of records that link to it: tickets,
 * customers, jobs, services, Slas and decomposition jobs. Each group is an observable collection,
 * so code watching it sees adds and removes through CollectionChanged.
 */
namespace EvteRex
{
using System;
    
public partial class TItemPriority
{
    /// <summary>
    /// Creates every collection empty so callers can add at once; replacing one through its public
    /// setter means watchers of the old instance do not see changes to the new one.
    /// </summary>
    public TItemPriority()
    {

        this.Tickets = new System.Collections.ObjectModel.ObservableCollection<TTicket>();

        this.Customers = new System.Collections.ObjectModel.ObservableCollection<TCustomer>();

        this.Jobs = new System.Collections.ObjectModel.ObservableCollection<TJob>();

        this.Services = new System.Collections.ObjectModel.ObservableCollection<TService>();

        this.Slas = new System.Collections.ObjectModel.ObservableCollection<TSla>();

        this.TicketDecompositionJobs = new System.Collections.ObjectModel.ObservableCollection<TTicketDecompositionJob>();

    }


    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int EntityTypeFlag { get; set; }

    public int EnumOrder { get; set; }

    /// <summary>
    /// Nullable, so an entry may belong to no org unit and null is a valid state.
    /// </summary>
    public Nullable<int> OrgunitId { get; set; }



    public virtual System.Collections.ObjectModel.ObservableCollection<TTicket> Tickets { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TCustomer> Customers { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TJob> Jobs { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TService> Services { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TSla> Slas { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TTicketDecompositionJob> TicketDecompositionJobs { get; set; }

}

}
