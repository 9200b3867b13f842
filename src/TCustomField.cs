/*
 * Holds one custom field's settings as settable properties, among them strings for a connection, a
 * SQL text, LDAP path, query and property names, and column lists. The constructor gives all three
 * related collections empty instances, so code can add to them on a new object without a null
 * check.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
public   class TCustomField
{
    public TCustomField()
    {
        TicketCustomFields = new ObservableCollection<TTicketCustomField>();
        TicketFieldAccessese = new ObservableCollection<TTicketFieldAccess>();
        TTicketHistory = new ObservableCollection<TTicketHistory>();
    }

    public int Id { get; set; }
    public int Type { get; set; }
    public string Name { get; set; }
    public string Regexp { get; set; }
    public string Default { get; set; }
    public int Flags { get; set; }
    public string Tooltip { get; set; }
    public string Note { get; set; }
    public string ConnString { get; set; }
    public string Sql { get; set; }
    public string LdapPath { get; set; }
    public string LdapQuery { get; set; }
    public string LdapTextProp { get; set; }
    public string LdapValueProp { get; set; }
    /// <summary>
    /// Nullable, so a field may have no org unit, while Type and Flags are plain ints that start at
    /// 0.
    /// </summary>
    public Nullable<int> OrgunitId { get; set; }
    public string DataColumn { get; set; }
    public string TextColumn { get; set; }
    public string VisibleColumns { get; set; }
    public string ColumnsWidth { get; set; }
    public virtual ObservableCollection<TTicketCustomField> TicketCustomFields { get; set; }
    public virtual ObservableCollection<TTicketFieldAccess> TicketFieldAccessese { get; set; }
    public virtual ObservableCollection<TTicketHistory> TTicketHistory { get; set; }
}
}
