/*
 * Joins a TConfirm and a TUser through required int ids, and adds an optional notification time,
 * flags and an email string.
 */
using System;

namespace EvteRex
{
    public class TConfirmUser
    {
        public int Id { get; set; }
        public int ConfirmId { get; set; }
        public int UserId { get; set; }
        public Nullable<System.DateTime> NotificationDatetime { get; set; }
        public Nullable<int> Flags { get; set; }
        public string Email { get; set; }
    
        public virtual TConfirm TConfirm { get; set; }
        public virtual TUser TUser { get; set; }
    }
}
