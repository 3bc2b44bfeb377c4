namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// 竞价持仓类型（日仓/夜仓），与 ArrayBidHolderDetailInfo.HoldType 比较
    /// </summary>
    public enum BidHoldType
    {
        Day = 0
    }
}
