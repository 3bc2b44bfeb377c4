namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    /// <summary>
    /// 通用结构
    /// </summary>
    public class EncryptKeyRequest
    {
        /// <summary>
        /// 银行账户编码
        /// </summary>
        public string CusBankId { get; set; }

        /// <summary>
        /// 币种
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 密钥加密密匙
        /// </summary>
        public string KMCode { get; set; }
    }
}
