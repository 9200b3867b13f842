/*
 * Holds a custom button with a name, description, a required save action code and flags, an
 * optional TTicketField link and a collection of TCustomButtonAction objects.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TCustomButton
    {
        public TCustomButton()
        {
            Actions = new ObservableCollection<TCustomButtonAction>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int SaveAction { get; set; }
        public Nullable<int> TicketFieldId { get; set; }
        public int Flags { get; set; }

        public virtual TTicketField TicketField { get; set; }
        public virtual ObservableCollection<TCustomButtonAction> Actions { get; set; }
    }
}
