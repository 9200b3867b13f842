/*
 * Links one user to one department by nullable ids and matching object references, with an
 * optional date and flags.
 */
using System;

namespace EvteRex
{
public   class TDepartmentMember
{
    public int Id { get; set; }
    public Nullable<int> DepartmentId { get; set; }
    public Nullable<int> UserId { get; set; }
    public Nullable<DateTime> Date { get; set; }
    public Nullable<int> Flags { get; set; }
    public virtual TDepartment TDepartment { get; set; }
    public virtual TUser TUser { get; set; }
}
}
