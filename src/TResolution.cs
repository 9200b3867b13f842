/*
 * Holds one resolution entry linked to a ticket and a user, with cost, date and a body that is
 * stored as bytes and exposed as a string.
 */
using EvteRex.Utils;

namespace EvteRex
{
    using System;
    
public class TResolution
{
    public int Id { get; set; }

    public string BodyString
    {
      get { return Utils.Utils.GetObjectBody(Body); }
      // Null clears Body; any other text is encoded with Encoding.Default. Reading instead goes
      // through Utils.Utils.GetObjectBody.
      set { Body = value == null ? null : System.Text.Encoding.Default.GetBytes(value); }
    }

    public Nullable<System.DateTime> Date { get; set; }

    public Nullable<int> TickedId { get; set; }

    public Nullable<int> AdminId { get; set; }

    public Nullable<int> ChannelId { get; set; }

    public Nullable<int> FagId { get; set; }

    public Nullable<int> UserRatingId { get; set; }

    public byte[] Body { get; set; }

    public Nullable<double> Cost { get; set; }

    public virtual TTicket TTicket { get; set; }

    public virtual TUser TUser { get; set; }
}

}
