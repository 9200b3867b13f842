/*
 * Holds one rating as plain data: who gave it, when, a value and note, and the rated entity, named
 * both by a generic entity type and id and by separate ticket, faq and download ids.
 */
namespace EvteRex
{
using System;
    
public partial class TRating
{
    public int Id { get; set; }

    public Nullable<int> EntitytypeFlag { get; set; }

    public Nullable<int> EntityId { get; set; }

    public Nullable<System.DateTime> Date { get; set; }

    public string Uid { get; set; }

    public Nullable<int> UserId { get; set; }

    public Nullable<int> Value { get; set; }

    public string Note { get; set; }

    public Nullable<int> Flags { get; set; }

    public Nullable<int> RATING_TICKET_ID { get; set; }

    public Nullable<int> RATING_FAQ_ID { get; set; }

    public Nullable<int> RATING_DOWNLOAD_ID { get; set; }



    /// <summary>
    /// No constructor here, so these references start null.
    /// </summary>
    public virtual TUser User { get; set; }

    public virtual TDownload TDownload { get; set; }

    public virtual TFaq TFaq { get; set; }

    public virtual TTicket TTicket { get; set; }

}

}
