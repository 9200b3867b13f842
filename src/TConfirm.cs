/*
 * Holds a confirmation record with an optional definition id, entity type flag, entity id, date,
 * user and note, a collection of TConfirmUser objects, and references to a TConfirmDef, TTicket
 * and TUser.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TConfirm
    {
        public TConfirm()
        {
            this.TConfirmUser = new System.Collections.ObjectModel.ObservableCollection<TConfirmUser>();
        }

        public int Id { get; set; }
        public Nullable<int> ConfirmdefId { get; set; }
        public Nullable<int> EntitytypeFlag { get; set; }
        public Nullable<int> EntityId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> UserId { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Flags is a non-nullable int here and defaults to 0.
        /// </summary>
        public int Flags { get; set; }
    
        public virtual TConfirmDef TConfirmDef { get; set; }
        public virtual ObservableCollection<TConfirmUser> TConfirmUser { get; set; }
        public virtual TTicket TTicket { get; set; }
        public virtual TUser TUser { get; set; }
    }
}
