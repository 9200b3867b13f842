namespace EvteRex
{
    using System;

    /// <summary>
    /// Lists, in Number, an attribute type whose values are barcodes.
    /// </summary>
    public class TBarcodeSettings
    {
        public int Id { get; set; }
        public Nullable<int> Number { get; set; }
    }
}
