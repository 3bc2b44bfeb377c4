namespace Zalrilia.ClientTerminal.Analysis.Utilities
{
    /// <summary>
    /// ApplicationParameter.QuotationProxy 的取值：0 为行情组件（历史服务），1 为实时行情（TCP）
    /// </summary>
    public static class QuotationProxy
    {
        public const int MQSIP = 0;
    }

    /// <summary>
    /// 同上，另一种叫法
    /// </summary>
    public static class AppQuotationProxy
    {
        public const int Goquant = 0;
    }
}
