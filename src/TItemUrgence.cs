/*
 * Holds one urgency entry and its tickets as plain data.
 */
namespace EvteRex
{
public partial class TItemUrgence
{
    public TItemUrgence()
    {

        this.Tickets = new System.Collections.ObjectModel.ObservableCollection<TTicket>();

    }


    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int EntityTypeFlag { get; set; }

    public int EnumOrder { get; set; }

    /// <summary>
    /// Unlike the other item classes this is a non-nullable int, so an unassigned entry reads 0,
    /// not null.
    /// </summary>
    public int OrgunitId { get; set; }



    public virtual System.Collections.ObjectModel.ObservableCollection<TTicket> Tickets { get; set; }

}

}
