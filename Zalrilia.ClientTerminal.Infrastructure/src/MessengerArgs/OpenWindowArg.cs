/*
 * Carries a window title, menu command type and extra text for opening a window; CreateNew
 * defaults to false when the caller leaves it out.
 */
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Infrastructure.MessengerArgs
{
    public class OpenWindowArg
    {
        public OpenWindowArg(string title, MenuCommandType type, string additionalInfo, bool createNew = false)
        {
            Title = title;
            Type = type;
            AdditionalInfo = additionalInfo;
            CreateNew = createNew;
        }

        public string Title { get; set; }

        public MenuCommandType Type { get; set; }

        public string AdditionalInfo { get; set; }

        public bool CreateNew { get; set; }
    }
}
