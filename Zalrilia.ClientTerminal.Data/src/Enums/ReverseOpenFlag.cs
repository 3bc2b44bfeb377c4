/*
 * Two flags: ReverseOpenFlag_False is 0 and ReverseOpenFlag_True is 1.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum ReverseOpenFlag
    {
        ReverseOpenFlag_False,
        ReverseOpenFlag_True
    }
}
