/*
 * Stores one rule: a source side (action flags, table, updated columns, SQL) and a destination
 * side (action flags, table, SQL, user, team, org unit, folder, emails). It also holds optional
 * template, webservice, LDAP and Teams webhook settings. A validity window is given by DateStart
 * and DateEnd, and ParentId allows nesting.
 */
namespace EvteRex
{
    using System;
    
    public class TRule
    {
        public int Id { get; set; }
        public Nullable<int> ParentId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// SrcActionFlags, DestActionFlags and AdditionalFlags are non-nullable and start at 0,
        /// while the general Flags may be null.
        /// </summary>
        public int SrcActionFlags { get; set; }
        public Nullable<int> SrcTableId { get; set; }
        public Nullable<long> SrcColumnsUpdated { get; set; }
        public string SrcSql { get; set; }
        public int DestActionFlags { get; set; }
        public Nullable<int> DestTableId { get; set; }
        public string DestSql { get; set; }
        public Nullable<int> DestUserId { get; set; }
        public Nullable<int> DestTeamId { get; set; }
        public Nullable<int> DestOrgunitId { get; set; }
        public Nullable<int> DestFolderId { get; set; }
        public Nullable<int> TemplateId { get; set; }
        public Nullable<int> OrgunitId { get; set; }
        public Nullable<int> Flags { get; set; }
        /// <summary>
        /// DestWebserviceId is a string, unlike the nullable int WebserviceId declared below it.
        /// </summary>
        public string DestWebserviceId { get; set; }
        public Nullable<int> WebserviceId { get; set; }
        public string LdapPath { get; set; }
        public string LdapObjectName { get; set; }
        public string LdapObjectScheme { get; set; }
        public string LdapProperties { get; set; }
        public int AdditionalFlags { get; set; }
        public Nullable<int> Priority { get; set; }
        public string DestEmails { get; set; }
        public string TeamsWebhook { get; set; }
        public string TeamsMessage { get; set; }
    
        public virtual TTeam DestTeam { get; set; }
        public virtual TTemplate Template { get; set; }
        public virtual TUser DestUser { get; set; }
        public virtual TWebservice Webservice { get; set; }
    }
}
