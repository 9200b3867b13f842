/*
 * Holds a confirmation definition: name, description, level, and optional integer ids for type,
 * category, customer, department, team, user, service, templates and statuses, alongside
 * matching-named references. It also owns a collection of TConfirm objects. The constructor
 * creates only that collection, so every reference starts null.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TConfirmDef
    {
        public TConfirmDef()
        {
            Confirms = new ObservableCollection<TConfirm>();
        }

        public int Id { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<int> EntityTypeFlag { get; set; }
        public Nullable<int> Level { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> TeamId { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> DepartmentId { get; set; }
        public Nullable<int> Template1Id { get; set; }
        public Nullable<int> Template2Id { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        /// <summary>
        /// Flags is non-nullable and defaults to 0, unlike most other integer fields in this class.
        /// </summary>
        public int Flags { get; set; }
        public Nullable<int> ServiceId { get; set; }
        public Nullable<int> StatusId { get; set; }
        public Nullable<int> ConfirmStatusId { get; set; }
        public Nullable<int> RefuseStatusId { get; set; }
        public Nullable<int> RepeatNotification { get; set; }
        public Nullable<int> Template3Id { get; set; }
    
        public virtual ObservableCollection<TConfirm> Confirms { get; set; }
        public virtual TCustomer Customer { get; set; }
        public virtual TDepartment Department { get; set; }
        public virtual TItemCategory Category { get; set; }
        /// <summary>
        /// Three TItemStatus references sit side by side, and nothing in this class keeps them in
        /// step with StatusId, ConfirmStatusId or RefuseStatusId.
        /// </summary>
        public virtual TItemStatus Status { get; set; }
        public virtual TItemStatus StatusConfirm { get; set; }
        public virtual TItemStatus StatusRefuse { get; set; }
        public virtual TItemType Type { get; set; }
        public virtual TService Service { get; set; }
        public virtual TTeam Team { get; set; }
        /// <summary>
        /// Template1, Template2 and Template3 are likewise independent TTemplate references, with
        /// Template3 declared after User.
        /// </summary>
        public virtual TTemplate Template1 { get; set; }
        public virtual TTemplate Template2 { get; set; }
        public virtual TUser User { get; set; }
        public virtual TTemplate Template3 { get; set; }
    }
}
