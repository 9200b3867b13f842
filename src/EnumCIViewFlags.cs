/*
 * View bit flags; ShowInMenu combined with Public gives 3.
 */
namespace EvteRex
{
    [System.Flags]
    public enum EnumCIViewFlags
    {
        None = 0,
        ShowInMenu = 1,
        Public = 2
    }
}
