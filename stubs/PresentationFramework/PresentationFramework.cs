// Stand-in for WPF's PresentationFramework under Mono, which has no WPF: it holds only the Window type that the
// view models' dialog commands name, so that a view model loads in the tests and its checks run. It is copied into
// the test output only; the program itself runs on Windows with the real WPF.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class Window
    {
    }

}
