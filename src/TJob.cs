/*
 * Holds one job record: identifiers, dates, cost figures, optional id fields and the matching
 * related objects. Jobs form a tree through ParentId, Parent and Children, and each job also keeps
 * its own attachments and comments. The class only stores values; nothing here keeps an id such as
 * StatusId and its Status object in step.
 */
namespace EvteRex
{
using System;
    
public partial class TJob
{
    /// <summary>
    /// Only the three collections are created; all reference properties, such as Parent and Status,
    /// start null.
    /// </summary>
    public TJob()
    {

        this.Children = new System.Collections.ObjectModel.ObservableCollection<TJob>();

        this.TAttachment = new System.Collections.ObjectModel.ObservableCollection<TAttachment>();

        this.TComment = new System.Collections.ObjectModel.ObservableCollection<TComment>();

    }


    public int Id { get; set; }

    public string Uid { get; set; }

    public Nullable<int> Number { get; set; }

    /// <summary>
    /// Nullable, so a job may have no parent id; Parent and Children carry the same link as
    /// objects.
    /// </summary>
    public Nullable<int> ParentId { get; set; }

    public Nullable<System.DateTime> Date { get; set; }

    public Nullable<System.DateTime> DateStart { get; set; }

    public Nullable<System.DateTime> DateEnd { get; set; }

    public Nullable<System.DateTime> DateDue { get; set; }

    public Nullable<System.DateTime> DateFinished { get; set; }

    public Nullable<int> TypeId { get; set; }

    public Nullable<int> PriorityId { get; set; }

    public Nullable<int> CategoryId { get; set; }

    public Nullable<int> StatusId { get; set; }

    public Nullable<int> UserId { get; set; }

    public Nullable<int> AdminId { get; set; }

    public Nullable<int> TeamId { get; set; }

    public Nullable<int> CustomerId { get; set; }

    public Nullable<int> SubjectId { get; set; }

    public string Subject { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Raw bytes with no encoding fixed by this class; it is null on a new instance.
    /// </summary>
    public byte[] Body { get; set; }

    /// <summary>
    /// CostEst and Cost are separate nullable ints, so either may be unset while the other holds a
    /// value.
    /// </summary>
    public Nullable<int> CostEst { get; set; }

    public Nullable<int> Cost { get; set; }

    public Nullable<int> OrgunitId { get; set; }

    public Nullable<int> Flags { get; set; }

    public Nullable<int> PreviousAdminId { get; set; }



    public virtual TCustomer Customer { get; set; }

    public virtual TItemCategory Category { get; set; }

    public virtual TItemPriority Priority { get; set; }

    public virtual TItemStatus Status { get; set; }

    public virtual TItemType Type { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TJob> Children { get; set; }

    public virtual TJob Parent { get; set; }

    public virtual TTeam Team { get; set; }

    public virtual TUser User { get; set; }

    public virtual TUser Admin { get; set; }

    public virtual TUser PreviousAdmin { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TAttachment> TAttachment { get; set; }

    public virtual System.Collections.ObjectModel.ObservableCollection<TComment> TComment { get; set; }

}

}
