// Stand-in for the WebKit browser control WebKit.WebKitBrowser (a WinForms control, not served on
// NuGet). The terminal hosts it in a WindowsFormsHost, calls Navigate(url) and turns off the context
// menu with IsWebBrowserContextMenuEnabled; the WinForms WebBrowser does both.
namespace WebKit
{
    public class WebKitBrowser : System.Windows.Forms.WebBrowser
    {
    }
}
