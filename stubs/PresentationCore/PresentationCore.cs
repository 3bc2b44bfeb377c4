// Stand-in for WPF's PresentationCore under Mono, which has no WPF: it holds only the types that the client
// models name in their fields (QuoteGoods' name colour, SigningBank's visibility) and the open window's goods image, so that
// the business layers and that view model load in the tests.
// It is copied into the test output only; the program itself runs on Windows with the real WPF.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media
{
    public abstract class Brush
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
    }
}

namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}
