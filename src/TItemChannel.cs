/*
 * Holds one channel entry as plain data: id, name, description, two integer fields, an optional
 * org unit id, and the related tickets and services.
 */
namespace EvteRex
{
using System;
    
public partial class TItemChannel
{
    /// <summary>
    /// Starts both collections empty, so a new instance never has null lists until a setter
    /// replaces them.
    /// </summary>
    public TItemChannel()
    {

        this.Tickets = new System.Collections.ObjectModel.ObservableCollection<TTicket>();

        this.Services = new System.Collections.ObjectModel.ObservableCollection<TService>();

    }


    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int EntityTypeFlag { get; set; }

    public int EnumOrder { get; set; }

    public Nullable<int> OrgunitId { get; set; }



    public virtual System.Collections.ObjectModel.ObservableCollection<TTicket> Tickets { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TService> Services { get; set; }

}

}
