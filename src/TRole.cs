/*
 * Describes a role by name and flags and links it to its download accesses, role accesses, role
 * restrictions, ticket field accesses and user roles. Each link is a one-to-many collection that
 * starts empty.
 */
namespace EvteRex
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;

    public class TRole
    {
        /// <summary>
        /// Creates every collection as an empty ObservableCollection, not null, so code can add to
        /// or enumerate a new role without a null check. The public setters can still replace any
        /// collection later, or set it to null.
        /// </summary>
        public TRole()
        {
            this.DownloadAccesses = new ObservableCollection<TDownloadAccess>();
            this.RoleAccesses = new ObservableCollection<TRoleAccess>();
            this.RoleRestrictions = new ObservableCollection<TRoleRestriction>();
            this.TicketFieldAccesses = new ObservableCollection<TTicketFieldAccess>();
            this.UserRoles = new ObservableCollection<TUserRole>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Flags is a non-nullable int, so a new role starts with 0 until it is set.
        /// </summary>
        public int Flags { get; set; }
    
        public virtual ObservableCollection<TDownloadAccess> DownloadAccesses { get; set; }
        public virtual ObservableCollection<TRoleAccess> RoleAccesses { get; set; }
        public virtual ObservableCollection<TRoleRestriction> RoleRestrictions { get; set; }
        public virtual ObservableCollection<TTicketFieldAccess> TicketFieldAccesses { get; set; }
        public virtual ObservableCollection<TUserRole> UserRoles { get; set; }
    }
}
