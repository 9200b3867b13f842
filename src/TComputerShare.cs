/*
 * Links a TUser and a TComputer through optional ids, and carries several optional timestamps and
 * flags.
 */
using System;

namespace EvteRex
{
    public class TComputerShare
    {
        public System.Nullable<int> UserId { get; set; }
        public System.Nullable<int> ComputerId { get; set; }
        public System.Nullable<System.DateTime> Date { get; set; }
        public System.Nullable<System.DateTime> ScnDate { get; set; }
        public System.Nullable<System.DateTime> MonDate { get; set; }
        public System.Nullable<System.DateTime> AdDate { get; set; }
        public System.Nullable<System.DateTime> SmsDate { get; set; }
        public System.Nullable<int> Flags { get; set; }
        /// <summary>
        /// Unlike every other value here, Id is non-nullable, so it is 0 until it is set.
        /// </summary>
        public int Id { get; set; }
    
        public virtual TComputer Computer { get; set; }
        public virtual TUser User { get; set; }
    }
}
