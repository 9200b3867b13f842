/*
 * Holds a named item with an optional entity type flag, date and flags, plus a collection of
 * TComputer objects that the constructor starts empty.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
public   class TCustomItem
{
    public TCustomItem()
    {
        TComputer = new ObservableCollection<TComputer>();
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public Nullable<int> EntitytypeFlag { get; set; }
    public Nullable<DateTime> Date { get; set; }
    public Nullable<int> Flags { get; set; }
    public virtual ObservableCollection<TComputer> TComputer { get; set; }
}
}
