/*
 * Application states: Init 0, Accept 2, Reject 3, InitBTE 4; no member has 1.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    public enum OutInMoneyAppStatus
    {
        Init,
        Accept = 2,
        Reject,
        InitBTE
    }
}
