/*
 * Records a date range for one required user id; either end of the range may be null.
 */
using System;

namespace EvteRex
{
public   class THolidayHistory
{
    public int Id { get; set; }
    public int UserId { get; set; }
    public Nullable<DateTime> DateFrom { get; set; }
    public Nullable<DateTime> DateUntil { get; set; }
    public Nullable<int> Flags { get; set; }
    public virtual TUser User { get; set; }
}
}
