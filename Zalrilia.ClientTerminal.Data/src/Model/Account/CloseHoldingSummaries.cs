using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 专用于平仓的持仓单。
    /// </summary>
    public class CloseHoldingSummaries : OrderBase
    {
    }
}
