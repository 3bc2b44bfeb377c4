/*
 * Bundles a window item with the IWindow that shows it, so the two can be passed as a single
 * argument.
 */
namespace Zalrilia.ClientTerminal.Infrastructure.MessengerArgs
{
    public class AddContentPageArgs
    {
        public AddContentPageArgs(Interfaces.WindowItem item, Interfaces.IWindow window)
        {
            WindowItem = item;
            ContentWindow = window;
        }

        public Interfaces.WindowItem WindowItem { get; set; }

        public Interfaces.IWindow ContentWindow{ get; set; }
    }
}
