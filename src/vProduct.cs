namespace EvteRex
{
    /// <summary>
    /// Row of the product view.
    /// </summary>
    public class vProduct
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Note { get; set; }
        public string Item1 { get; set; }
        public string Item2 { get; set; }
        public string Item3 { get; set; }
        public string Item4 { get; set; }
    }
}
