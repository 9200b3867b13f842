// Stand-in for WPF's PresentationCore (not on Mono): the two image types that entity properties
// name, so that Entity Framework can read them while building its model. They draw nothing.
namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource : ImageSource
    {
    }
}
