namespace EvteRex
{
    /// <summary>
    /// Row of the address book view.
    /// </summary>
    public class vAddressBook
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
        public string Person { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string WWW { get; set; }
        public string Note { get; set; }
    }
}
