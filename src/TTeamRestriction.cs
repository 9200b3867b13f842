/*
 * Maps a dbo.TTeamRestriction row pairing a team with a service under a flags value. TeamId,
 * ServiceId and Flags are plain ints, so all three are required and start at 0 on a new instance.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TTeamRestriction",Schema="dbo")]
    public class TTeamRestriction
    {
        [Key]
        public int Id { get; set; }
        public int TeamId { get; set; }
        public int ServiceId { get; set; }
        public int Flags { get; set; }
    
        public virtual TService Service { get; set; }
        public virtual TTeam Team { get; set; }
    }
}
