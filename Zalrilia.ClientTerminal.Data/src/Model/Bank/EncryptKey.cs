using System;

namespace Zalrilia.ClientTerminal.Data.Model.Bank
{
    /// <summary>
    /// Key material for bank signing. SecretKey is held already encrypted under KMCode, and KPCode
    /// identifies that KMCode.
    /// </summary>
    public class EncryptKey
    {
        /// <summary>
        /// 外部操作ID(用来区分不用的签约客户端)
        /// </summary>
        public Int64 ExtOperatorID { get; set; }

        /// <summary>
        /// 密钥加密密匙
        /// </summary>
        public string KMCode { get; set; }

        /// <summary>
        /// 密钥加密密匙编号
        /// </summary>
        public string KPCode { get; set; }

        /// <summary>
        /// 经过KMCode加密的证书私钥
        /// </summary>
        public string SecretKey { get; set; }
    }
}
