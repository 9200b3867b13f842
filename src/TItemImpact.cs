/*
 * Holds one impact entry as plain data, shaped like the other item lookup classes, with its linked
 * services and teams kept in observable collections.
 */
namespace EvteRex
{
using System;
    
public partial class TItemImpact
{
    public TItemImpact()
    {

        this.Services = new System.Collections.ObjectModel.ObservableCollection<TService>();

        this.TTeam = new System.Collections.ObjectModel.ObservableCollection<TTeam>();

    }


    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int EntityTypeFlag { get; set; }

    public int Enumorder { get; set; }

    public Nullable<int> OrgunitId { get; set; }



    public virtual System.Collections.ObjectModel.ObservableCollection<TService> Services { get; set; }

    /// <summary>
    /// Named after its element type but holds a collection; the constructor gives it an empty one.
    /// </summary>
    public virtual System.Collections.ObjectModel.ObservableCollection<TTeam> TTeam { get; set; }

}

}
