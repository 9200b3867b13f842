/*
 * Maps a dbo.TTeamMember row that joins a TTeam to a TUser, with its own Id key, an optional date
 * and flags. Both TeamId and UserId are nullable, so a row may exist with either side unset.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTeamMember",Schema="dbo")]
    public class TTeamMember
    {
        [Key]
        public int Id { get; set; }
        public Nullable<int> TeamId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> Flags { get; set; }
    
        public virtual TTeam TTeam { get; set; }
        public virtual TUser TUser { get; set; }
    }
}
