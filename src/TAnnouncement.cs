namespace EvteRex
{
    /// <summary>
    /// Named by navigations only; no job reads it, so it stays out of the model.
    /// </summary>
    public class TAnnouncement
    {
    }
}
