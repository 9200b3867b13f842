/*
 * Models a department in a tree: ParentId and Parent point up, and Children holds the departments
 * below. Members, confirm definitions and comments hang off it as collections. The constructor
 * starts every collection empty, while Parent stays null until set.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
public   class TDepartment
{
    public TDepartment()
    {
        ConfirmDefs = new ObservableCollection<TConfirmDef>();
        Children = new ObservableCollection<TDepartment>();
        DepartmentMembers = new ObservableCollection<TDepartmentMember>();
        TComment = new ObservableCollection<TComment>();
    }

    public int Id { get; set; }
    /// <summary>
    /// A null ParentId leaves the department without a parent.
    /// </summary>
    public Nullable<int> ParentId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Email { get; set; }
    public string Uid { get; set; }
    public string Number { get; set; }
    public Nullable<int> OrgunitId { get; set; }
    public Nullable<int> Flags { get; set; }
    public virtual ObservableCollection<TConfirmDef> ConfirmDefs { get; set; }
    public virtual ObservableCollection<TDepartment> Children { get; set; }
    public virtual TDepartment Parent { get; set; }
    public virtual ObservableCollection<TDepartmentMember> DepartmentMembers { get; set; }
    public virtual ObservableCollection<TComment> TComment { get; set; }
}
}
