namespace EvteRex
{
    using System;

    /// <summary>
    /// A database login (UserUID and NTUsername as the server names it) and the application user
    /// it belongs to.
    /// </summary>
    public class TCIUser
    {
        public int Id { get; set; }
        public Nullable<short> UserUID { get; set; }
        public string NTUsername { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
