namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    /// <summary>
    /// 业务处理结果
    /// </summary>
    public enum BusinessResult
    {
        /// <summary>
        /// int.MinValue means "All" and never collides with real results 0 to 3.
        /// </summary>
        All = -2147483648,
        // 成功 
        OK = 0,
        // 失败
        Error = 1,
        // 处理中
        OnDeal = 2,
        // 已撤销
        Canceled = 3,
        Unknown,
        初审通过,
        提交申请,
        未知,
        银行审核通过
    }
}
