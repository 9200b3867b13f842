/*
 * Grants one role access to a sitemap entry, scoped by entity type and org unit. All keys except
 * Id and Flags are nullable.
 */
namespace EvteRex
{
    using System;
    
    public class TRoleAccess
    {
        public int Id { get; set; }
        public Nullable<int> RoleId { get; set; }
        public Nullable<int> EntityTypeFlag { get; set; }
        public Nullable<int> SitemapId { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public int Flags { get; set; }
    
        public virtual TRole TRole { get; set; }
        public virtual TSiteMap TSiteMap { get; set; }
    }
}
