/*
 * Holds an old and a new window item; there is no constructor, so callers set both.
 */
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;

namespace Zalrilia.ClientTerminal.Infrastructure.MessengerArgs
{
    public class UpdateTabTitleArg
    {
        public WindowItem OldWindowItem { get; set; }

        public WindowItem NewWindowItem { get; set; }
    }
}
