/*
 * Stores one email message with its headers, raw body bytes and a Crc string. It ties the message
 * to a customer, user, admin, ticket and org unit by nullable ids. Messages form a tree through
 * ParentId, Parent and Children, and the constructor creates empty Children, attachment and
 * comment collections.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
public   class TEmail
{
    public TEmail()
    {
        Children = new ObservableCollection<TEmail>();
        TAttachment = new ObservableCollection<TAttachment>();
        TComment = new ObservableCollection<TComment>();

    }

    public int Id { get; set; }
    public Nullable<int> ParentId { get; set; }
    /// <summary>
    /// Date and Flags are not nullable, so a new message holds DateTime.MinValue and 0 until they
    /// are set.
    /// </summary>
    public System.DateTime Date { get; set; }
    public string Subject { get; set; }
    public string FromName { get; set; }
    public string FromEmail { get; set; }
    public string To { get; set; }
    public string Cc { get; set; }
    /// <summary>
    /// Body is held as bytes, not text, so any decoding is left to callers.
    /// </summary>
    public byte[] Body { get; set; }
    public string Crc { get; set; }
    public Nullable<int> CustomerId { get; set; }
    public Nullable<int> UserId { get; set; }
    public Nullable<int> AdminId { get; set; }
    public Nullable<int> TicketId { get; set; }
    public Nullable<int> OrgunitId { get; set; }
    public int Flags { get; set; }
    public virtual TCustomer Customers { get; set; }
    public virtual ObservableCollection<TEmail> Children { get; set; }
    public virtual TEmail Parent { get; set; }
    public virtual TTicket Ticket { get; set; }
    public virtual TUser User { get; set; }
    public virtual TUser Admin { get; set; }
    public virtual ObservableCollection<TAttachment> TAttachment { get; set; }
    public virtual ObservableCollection<TComment> TComment { get; set; }
}
}
