namespace Zalrilia.ClientTerminal.NewDelivery
{
    /// <summary>
    /// 业务服务返回码
    /// </summary>
    public enum ReturnValue
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0
    }
}
