/*
 * Defines a confirmation entry matched by company, division, service, type and category. It names
 * a required confirming user, an optional alternate user, a level and a nullable short Vacation
 * value.
 */
namespace EvteRex
{
    using System;
    
    public class TSDConfirm
    {
        public int Id { get; set; }
        public string Company { get; set; }
        public string Division { get; set; }
        public Nullable<int> ServiceId { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<short> Vacation { get; set; }
        public int ConfirmuserId { get; set; }
        public Nullable<int> AlterUserId { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> Level { get; set; }
        public Nullable<int> OrgunitId { get; set; }
    
        public virtual TItemCategory TItemCategory { get; set; }
        public virtual TItemType TItemType { get; set; }
        public virtual TService TService { get; set; }
        public virtual TUser TUser { get; set; }
        /// <summary>
        /// Two TUser references sit beside two user keys: ConfirmuserId is required and AlterUserId
        /// is optional.
        /// </summary>
        public virtual TUser TUser1 { get; set; }
    }
}
