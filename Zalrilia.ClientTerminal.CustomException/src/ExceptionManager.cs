namespace Zalrilia.ClientTerminal.CustomException
{
    /// <summary>
    /// 异常管理
    /// </summary>
    public class ExceptionManager
    {
        /// <summary>
        /// Codes are static readonly fields, not const, so they cannot be used as switch case
        /// labels. Each value must stay unique: ZalriliaException.Message looks up its text by the
        /// code's decimal string, for example "10001", so two fields sharing a value would share
        /// one message.
        /// </summary>
        public static readonly int UnLoginError = 10001;//未登录
        public static readonly int UnLoginError2 = 10002;// 未登录
        /// <summary>
        /// Positive codes sit beside the negative ones. Their resource keys carry no minus sign,
        /// for example "10000".
        /// </summary>
        public static readonly int ReqeustTimeOutError = 10000;// 请求超时

        /// <summary>
        /// Negative codes count down from -999. Some values are not assigned, such as -994 and -970
        /// to -960, and the list is not in numeric order.
        /// </summary>
        public static readonly int UnknownClientErrorCode = -999;//客户端未知错误
        public static readonly int UnknownServiceErrorCode = -998;//服务器未知错误
        public static readonly int ServiceOutTimeErrorCode = -997;//访问主服务器-出错或超时 20130915
        public static readonly int AccountLoginOutErrorCode = -996;//账户登录超时
        public static readonly int CanNotConnectServer = -995; // 不能连接服务器---- 20130516
        public static readonly int AmountOverMaxAgreeAmout = -993;// 超过单笔最大申请量---- 20130516
        public static readonly int GetUserPowerError = -992;// 获取用户权限失败---- 20130516
        public static readonly int GetUserAccountError = -991;// 获取账户信息失败---- 20130516
        public static readonly int GetSubPtError = -990;// 获取子公司信息失败---- 20130516
        public static readonly int GetRiskRateError = -989;// 获取子公司风险控制信息失败---- 20130516
        public static readonly int GetUserBaseInfoError = -988;// 获取用户基础信息失败---- 20130516
        public static readonly int GetUserAmountInfoError = -987;// 获取用户资金信息失败---- 20130516
        public static readonly int SaveUseInfoError = -986;// 保存用户信息失败---- 20130516
        public static readonly int ReadUseInfoError = -985;// 读取用户信息失败---- 20130516
        public static readonly int SpecSecondRequetError = -984;// 专业服务器出错---- 20130516
        public static readonly int SignPWDRequetError = -983;// 密码修改失败---- 20130516
        public static readonly int EncryptError = -982;// 加密出错---- 20130516
        public static readonly int ServerDisConnectError = -981;// 专业版服务不能连接---- 20130516
        public static readonly int SecondServerUnRequest = -980;// 专业服务发起请求失败---- 20130516
        public static readonly int AlterKeyError = -979;// 客户端唯一密钥校验失败---- 20130516
        public static readonly int CreateProxyError = -978;// 创建代理失败 20130523
        public static readonly int QueryMarketsError = -977;// 查询交易所失败 20130523
        public static readonly int QueryGoodsError = -976;// 查询可用品种失败 20130523
        public static readonly int QueryExchangeError = -975;// 查询交易所信息失败 20130523
        public static readonly int UsrerTypeError = -974;// 非Ｃ端用户请勿登录 20130531
        public static readonly int CreateQuoteHistoryLinkError = -973;// 创建历史报价连接失败 20130723
        public static readonly int RealTimeQuoteError = -972;// 行情请求时，未找到实时行情 20130724
        public static readonly int WaitToSendError = -971;// 行情服务器队列已满 20131029
        public static readonly int QuoteDisConnectError = -959;// 行情连接中断 20140412
        public static readonly int UserLoginError = -958;
        public static readonly int DisConnectServerError = -957;// 服务器连接中断---- 20140422
        public static readonly int LoginTimesError = -956;// 登录错误超过3次---- 20140422
        public static readonly int LoginServiceUnConfigError = -955;// 未配置登录服务器---- 20140422
        public static readonly int LoginServiceAddressError = -954;// 登录服务器IP端口配置错误---- 20140422
        public static readonly int OpenIEError = -953;// 行情IE控件未打开---- 20140508
        public static readonly int WebKitNotSupportError = -951;

        public static readonly int OrderReqeustTimeOutError = -930;// 发单请求超时

        /// <summary>
        /// This is -952, placed out of numeric order. It sits between -953 and -951.
        /// </summary>
        public static readonly int TradeAccountNoGoodsPower = -952;// 该交易账号没有交易品种权限
        
        /// <summary>
        /// Resource key "2001" supplies this text.
        /// </summary>
        public static readonly int ClientVersionUpdateError = 2001;//客户端软件升级
    }
}
