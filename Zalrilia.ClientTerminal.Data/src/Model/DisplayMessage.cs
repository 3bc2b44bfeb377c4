using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
   /// <summary>
   /// The result of a request: its error code and success flag, plus which query or
   /// option-initialisation module it came from.
   /// </summary>
   public class DisplayMessage
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public Int32 ErrorCode { get; set; }
        /// <summary>
        /// 返回结果
        /// </summary>
        public Boolean Result { get; set; }

        /// <summary>
        /// 查询模块
        /// </summary>
        public QueryType QueryType { get; set; }

        /// <summary>
        /// 品种数据初始化模块
        /// </summary>
        public OptionsInitMoudle OptionsInitMoudle { get; set; }
    }
}
