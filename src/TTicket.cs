/*
 * Holds one ticket record: ids for its type, priority, status, people, team, service and SLA,
 * lifecycle dates, a byte-array body, and collections of ticket CIs, emails, resolutions,
 * histories, comments, ratings and related tickets. Two computed properties sit on top of the
 * stored fields: TicketUrl joins SDUrl with the ticket Id, and BodyString converts Body between
 * bytes and text. The constructor fills every collection so a new ticket can be populated without
 * null checks.
 */
using EvteRex.Utils;
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
  public class TTicket
  {
      /// <summary>
      /// SDUrl must be set before TicketUrl is read, and it should end with a separator, because
      /// nothing is inserted between it and the page name.
      /// </summary>
      public string SDUrl { get; set; }

      public string TicketUrl{get
      {
          // For example, SDUrl "x/" and Id 42 give "x/TicketPage.aspx?ID=42". A null SDUrl is
          // formatted as empty, which gives the relative "TicketPage.aspx?ID=42". A freshly
          // constructed ticket still has Id 0, which gives ID=0.
          return String.Format("{0}TicketPage.aspx?ID={1}",SDUrl,Id);
      } }

    public string BodyString
    {
        // Reading delegates to Utils.Utils.GetObjectBody. Writing null clears Body, and other text
        // is encoded with Encoding.Default. Because the read and write paths use different code, a
        // round trip is not assured.
        get { return Utils.Utils.GetObjectBody(Body); }
        set { Body = value == null ? null : System.Text.Encoding.Default.GetBytes(value); }
    }

    public TTicket()
    {
      // Fourteen collections start empty here, which covers every collection property of the
      // class.
      TicketCIs = new ObservableCollection<TTicketCI>();
      Emails = new ObservableCollection<TEmail>();
      Resolutions = new ObservableCollection<TResolution>();
      TicketCustomFields = new ObservableCollection<TTicketCustomField>();
      Histories=new ObservableCollection<TTicketHistory>();
      StatusHistories = new ObservableCollection<TTicketStatusHistory>();
      TAttachment = new ObservableCollection<TAttachment>();
      TComment = new ObservableCollection<TComment>();
      TConfirm = new ObservableCollection<TConfirm>();
      TRating = new ObservableCollection<TRating>();
      TResolutionTime = new ObservableCollection<TResolutionTime>();
      TRootCause = new ObservableCollection<TRootCause>();
      TTicket1 = new ObservableCollection<TTicket>();
      TTicket11 = new ObservableCollection<TTicket>();
    }

    public int Id { get; set; }
    public string UId { get; set; }
    public Nullable<int> Number { get; set; }
    /// <summary>
    /// Date is a non-nullable DateTime, so a constructed ticket holds DateTime.MinValue until it is
    /// assigned, unlike the nullable dates below.
    /// </summary>
    public System.DateTime Date { get; set; }
    public Nullable<int> TypeId { get; set; }
    public Nullable<int> PriorityId { get; set; }
    public Nullable<int> ChannelId { get; set; }
    public Nullable<int> CategoryId { get; set; }
    public Nullable<int> StatusId { get; set; }
    public Nullable<int> UserId { get; set; }
    public Nullable<int> AdminId { get; set; }
    public Nullable<int> TeamId { get; set; }
    public Nullable<int> CustomerId { get; set; }
    public Nullable<int> SubjectId { get; set; }
    public string Subject { get; set; }
    /// <summary>
    /// BodyString reads and writes these raw bytes.
    /// </summary>
    public byte[] Body { get; set; }
    public Nullable<System.DateTime> DateDue { get; set; }
    public Nullable<System.DateTime> DateClosed { get; set; }
    public Nullable<int> CreateTime { get; set; }
    public Nullable<int> OrgunitId { get; set; }
    /// <summary>
    /// Flags is a non-nullable int and starts at 0, unlike the nullable Flags on domains, groups
    /// and FAQ entries.
    /// </summary>
    public int Flags { get; set; }
    public Nullable<int> ResolutionTime { get; set; }
    public Nullable<System.DateTime> OpenDate { get; set; }
    public Nullable<System.DateTime> ConfirmResolutionDate { get; set; }
    public Nullable<int> ServiceId { get; set; }
    public Nullable<int> SlaId { get; set; }
    public Nullable<int> SubmitterId { get; set; }
    public Nullable<int> PrevStatusId { get; set; }
    public Nullable<System.DateTime> LastChangeDate { get; set; }
    public Nullable<System.DateTime> PauseResolutionDate { get; set; }
    public Nullable<System.DateTime> AssignDate { get; set; }
    public Nullable<double> EffortEstimate { get; set; }
    public Nullable<double> RealWork { get; set; }
    public byte[] Benefits { get; set; }
    public Nullable<int> SubcategoryId { get; set; }
    public Nullable<int> UrgenceId { get; set; }
    public Nullable<int> PreviousAdminId { get; set; }
    public Nullable<int> LastUpdateUserId { get; set; }
    /// <summary>
    /// These upper-case members are plain values like the rest; nothing in this class links them to
    /// Team, Admin or the related-ticket properties.
    /// </summary>
    public Nullable<int> TICKET_L2_ADMIN_ID { get; set; }
    public Nullable<int> TICKET_L3_ADMIN_ID { get; set; }
    public Nullable<System.DateTime> TICKET_SUBMIT_DATE { get; set; }
    public Nullable<int> TICKET_L3_TEAM_ID { get; set; }
    public Nullable<int> TICKET_L2_RESOLUTION_TIME { get; set; }
    public Nullable<int> TICKET_L2_TEAM_ID { get; set; }
    public Nullable<int> TICKET_PARENT_ID { get; set; }
    public Nullable<int> TICKET_L3_RESOLUTION_TIME { get; set; }
    public Nullable<int> TICKET_MINUTES_FROM_OPEN { get; set; }
    public Nullable<int> TICKET_ROOT_ID { get; set; }

    /// <summary>
    /// BodyText is independent of Body: setting BodyString does not update it, and assigning it
    /// does not change Body.
    /// </summary>
    public string BodyText { get; set; }

    /// <summary>
    /// Navigation properties sit beside the matching ids above, such as Category beside CategoryId.
    /// This class never sets one from the other, so keep both consistent when editing either.
    /// </summary>
    public virtual TItemCategory Category { get; set; }
    public virtual TItemChannel Channel { get; set; }
    public virtual TItemPriority Priority { get; set; }
    public virtual TItemStatus Status { get; set; }
    public virtual TItemType Type { get; set; }
    public virtual TItemUrgence Urgence { get; set; }
    public virtual TService Service { get; set; }
    public virtual TSla Sla { get; set; }
    public virtual TTeam Team { get; set; }
    public virtual TUser User { get; set; }
    public virtual TUser Admin { get; set; }
    public virtual TUser Submitter { get; set; }
    public virtual ObservableCollection<TTicketCI> TicketCIs { get; set; }
    public virtual TCustomer Customer { get; set; }
    public virtual ObservableCollection<TEmail> Emails { get; set; }
    public virtual TItemStatus PrevStatus { get; set; }
    public virtual ObservableCollection<TResolution> Resolutions { get; set; }
    public virtual TUser LastUpdateUser { get; set; }
    public virtual TUser PreviousAdmin { get; set; }
    public virtual ObservableCollection<TTicketCustomField> TicketCustomFields { get; set; }
    public virtual ObservableCollection<TTicketHistory> Histories { get; set; }
    public virtual ObservableCollection<TTicketStatusHistory> StatusHistories { get; set; }
    public virtual ObservableCollection<TAttachment> TAttachment { get; set; }
    public virtual ObservableCollection<TComment> TComment { get; set; }
    public virtual ObservableCollection<TConfirm> TConfirm { get; set; }
    public virtual ObservableCollection<TRating> TRating { get; set; }
    public virtual ObservableCollection<TResolutionTime> TResolutionTime { get; set; }
    public virtual ObservableCollection<TRootCause> TRootCause { get; set; }
    public virtual TTeam TTeam1 { get; set; }
    public virtual TTeam TTeam2 { get; set; }
    /// <summary>
    /// TTicket1 and TTicket11 hold other tickets and start empty like every collection here.
    /// TTicket2 and TTicket3 are single ticket references that start as null.
    /// </summary>
    public virtual ObservableCollection<TTicket> TTicket1 { get; set; }
    public virtual TTicket TTicket2 { get; set; }
    public virtual ObservableCollection<TTicket> TTicket11 { get; set; }
    public virtual TTicket TTicket3 { get; set; }
    public virtual TUser TUser1 { get; set; }
    public virtual TUser TUser2 { get; set; }

  }
}
