using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.Common.Data;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    /// <summary>
    /// 交割持仓状态枚举
    /// </summary>
    public enum DeliveryHoldStatus
    {
        /// <summary>
        /// 未进行交割
        /// </summary>
        NODELIVERY = 0,
        /// <summary>
        /// 交割进行中
        /// </summary>
        DELIVERING = 1,
        /// <summary>
        /// 交割完成
        /// </summary>
        DELIVERIED = 2,

    }

    /// <summary>
    /// 交割状态
    /// </summary>
    public enum DeliveryOrderStatus
    {
        /// <summary>
        /// 交割申请未审核
        /// </summary>
        [ItemDisc("申请待审核")]
        WaitForCheck = 1,

        /// <summary>
        /// 交割申请拒绝
        /// </summary>
        [ItemDisc("申请拒绝")]
        ApplyDeny = 2,
        /// <summary>
        /// 撤销交割申请
        /// </summary>
        [ItemDisc("撤销申请")]
        ApplyCancel = 3,
        /// <summary>
        /// 交割申请审核通过，委托配对成功就算交割开始
        /// </summary>
        [ItemDisc("申请成功待配对")]
        Pairing = 4,
        /// <summary>
        /// 交割配对中
        /// </summary>
        [ItemDisc("交割配对中")]
        Matching = 5,
        /// <summary>
        /// 交割配对失败
        /// </summary>
        [ItemDisc("配对失败")]
        PairingFailure = 6,
        /// <summary>
        /// 交割配对成功，会员等待提货
        /// </summary>
        [ItemDisc("配对成功待提货")]
        WaitForDelivery = 7,
        /// <summary>
        /// 交割中止
        /// </summary>
        [ItemDisc("交割中止")]
        DeliverySuspension = 8,
        /// <summary>
        /// 交割完全成功
        /// </summary>
        [ItemDisc("交割完成")]
        DeliveryCompletion = 9,
        /// <summary>
        /// 交割申请失败
        /// </summary>
        [ItemDisc("交割申请失败")]
        DeliveryApplyFailure = 10,
        /// <summary>
        /// 交割部分成功
        /// </summary>
        [ItemDisc("交割部分完成")]
        DeliveryPartialCompletion = 11,
        /// <summary>
        /// 交割违约
        /// </summary>
        [ItemDisc("交割违约")]
        DeliveryDefault = 12,
        /// <summary>
        /// 交割处理中
        /// </summary>
        [ItemDisc("交割申请处理中")]
        DeliveryHandling = 13,

        /// <summary>
        /// 交割部分违约
        /// </summary>
        [ItemDisc("交割部分违约")]
        DeliveryPartialDefault = 14,
        /// <summary>
        /// 集中交割申请失败
        /// </summary>
        [ItemDisc("集中交割申请失败")]
        CentralDeliveryApplyFailure = 15,
    }

    /// <summary>
    /// 交割的操作方式
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// 查询
        /// </summary>
        [ItemDisc("查询")]
        Query = 0,
        /// <summary>
        /// 更新
        /// </summary>
        [ItemDisc("更改")]
        Update = 1,
        /// <summary>
        /// 插入
        /// </summary>
        [ItemDisc("插入")]
        Insert = 2,
        /// <summary>
        /// 删除
        /// </summary>
        [ItemDisc("删除")]
        Delete = 3,
        Transferee
    }

    /// <summary>
    /// 交割申请模式
    /// </summary>
    public enum DelveryTradeMode
    {
        /// <summary>
        /// 自营交割
        /// </summary>
        Bid = 0,
        /// <summary>
        /// 代理服务方式
        /// </summary>
        MakeMarket = 1,
        Standard
    }

    /// <summary>
    /// 交割提货方式
    /// </summary>
    public enum ReceiveMode
    {

        /// <summary>
        /// All is int.MinValue so it can never equal a real pickup code, where Take_Self is 0 and
        /// Post is 1. It has the label 不限 like the other All entries in this file, so it stands
        /// apart from Take_Self, which is 0 and also the default value of the enum.
        /// </summary>
        [ItemDisc("不限")]
        All = int.MinValue,
        /// <summary>
        /// 自提
        /// </summary>
        [ItemDisc("自提")]
        Take_Self = 0,
        /// <summary>
        /// 物流
        /// </summary>
        [ItemDisc("物流")]
        Post = 1 //物流
    }

    /// <summary>
    /// 计价模式
    /// </summary>
    public enum DeliveryMode
    {
        /// <summary>
        /// 即期交割模式
        /// </summary>
        [ItemDisc("即期交割模式")]
        DeliveryMode_Spot = 0,
        /// <summary>
        /// 滚动交割模式
        /// </summary>
        [ItemDisc("滚动交割模式")]
        DeliveryMode_Cycle = 1,

        /// <summary>
        /// DeliveryMode_LastDate has no doc comment. Its label reads 到期集中交割模式, alongside the spot
        /// and rolling modes above, and its value of 2 continues their numbering.
        /// </summary>
        [ItemDisc("到期集中交割模式")]
        DeliveryMode_LastDate = 2
    }

    /// <summary>
    /// 提货状态
    /// </summary>
    public enum PickingStatus
    {
        /// <summary>
        /// 提货申请
        /// </summary>
        [ItemDisc("已申请")]
        Apply = 0,
        /// <summary>
        /// 提货中
        /// </summary>
        [ItemDisc("提货中")]
        Taking = 1,
        /// <summary>
        /// 已提货
        /// </summary>
        [ItemDisc("已提货")]
        Took = 2,
        /// <summary>
        /// 发货中
        /// </summary>
        [ItemDisc("发货中")]
        Sending = 3,

        /// <summary>
        /// 已发货
        /// </summary>
        [ItemDisc("已发货")]
        Sended = 4,

        /// <summary>
        /// 已收货
        /// </summary>
        [ItemDisc("已收货")]
        Receive = 5,

    }

    /// <summary>
    /// 指定交割，自营，做市
    /// </summary>
    public enum DeliveryModeType
    {
        /// <summary>
        /// 交割期货合约
        /// </summary>
        Delivery_ABHedge = 0,
        /// <summary>
        /// 自营
        /// </summary>
        Delivery_ABNormal = 1,
        /// <summary>
        /// 代理买入详情
        /// </summary>
        Delivery_ABMiddle = 2,
        /// <summary>
        /// 代理卖出详情
        /// </summary>
        Delivery_MkBuy = 3,
    }

    /// <summary>
    /// 交割委托类型
    /// </summary>
    public enum DeliveryEntrustType
    {
        /// <summary>
        /// 交割委托
        /// </summary>
        DeliveryOrder_Order = 0,
        /// <summary>
        /// 撤销交割委托
        /// </summary>
        DeliveryOrder_Cancel = 1
    }

    /// <summary>
    /// 交割方向(买，卖)
    /// </summary>
    public enum DeliveryDirection
    {
        /// <summary>
        /// 空买
        /// </summary>
        Bid = 0,
        /// <summary>
        /// 多卖
        /// </summary>
        Ask = 1
    }

    /// <summary>
    /// 审核状态
    /// </summary>
    public enum ReviewSate
    {
        /// <summary>
        /// 审核中
        /// </summary>
        [ItemDisc("审核中")]
        Audit = 0,

        /// <summary>
        /// 审核通过
        /// </summary>
        [ItemDisc("审核通过")]
        OK = 1,

        /// <summary>
        /// 审核拒绝
        /// </summary>
        [ItemDisc("审核拒绝")]
        Reject = 2,

        /// <summary>
        /// 结束
        /// </summary>
        [ItemDisc("结束")]
        Finish = 3,

        /// <summary>
        /// 全部
        /// </summary>
        [ItemDisc("全部")]
        All = int.MinValue,

    }

    /// <summary>
    /// 入库类型
    /// </summary>
    public enum InStorageType
    {
        /// <summary>
        /// 普通入库
        /// </summary>
        [ItemDisc("普通入库")]
        普通入库 = 0,
        /// <summary>
        /// 发售入库
        /// </summary>
        [ItemDisc("发售入库")]
        发售入库 = 1
    }

    /// <summary>
    /// 提货类型
    /// </summary>
    public enum ReceiveType
    {
        /// <summary>
        /// 普通提货
        /// </summary>
        [ItemDisc("普通提货")]
        CommonReceive = 0,
        /// <summary>
        /// 发售提货
        /// </summary>
        [ItemDisc("发售提货")]
        SaleReceive = 1,
        AgreeUnit,
        [ItemDisc("已收货")]
        HaveBeenReceived,
        [ItemDisc("未收货")]
        NotReceived
    }

    /// <summary>
    /// 交割方法
    /// </summary>
    public enum DeliveryMethod
    {
        /// <summary>
        /// 实物交割
        /// </summary>
        [ItemDisc("实物交割")]
        DeliveryMethod_Cargo = 0,
        /// <summary>
        /// 现金交割
        /// </summary>
        [ItemDisc("现金交割")]
        DeliveryMethod_Cash = 1
    }

    /// <summary>
    /// 市场类型
    /// </summary>
    public enum DeliveryMarketType
    {
        /// <summary>
        /// Unlike the enums above, the labels here and in the two entries below are resource keys
        /// in the form "Delivery_..." rather than literal text, so they must exist as keys wherever
        /// the label is resolved. The second argument is "1,2" on All and "0,1" on the real market
        /// types, the same split WarehouseType and GoodsBillType use between their All entry and
        /// their real entries.
        /// </summary>
        [ItemDisc("Delivery_All", "1,2")]
        All = int.MinValue,
        [ItemDisc("Delivery_Market", "0,1")]
        MarketMake = 0,
        [ItemDisc("Delivery_Bid", "0,1")]
        Biding = 1,
        [ItemDisc("Delivery_External", "0,1")]
        External,
        [ItemDisc("Delivery_Internal", "0,1")]
        Internal,
        [ItemDisc("Delivery_Quotation", "0,1")]
        Quotation,
        [ItemDisc("Delivery_TwoLine", "0,1")]
        TwoLine
    }

    /// <summary>
    /// 委托成交情况
    /// </summary>
    public enum Delivery2_Result2
    {
        /// <summary>
        /// Delivery2_Results_OK is pinned to 0x00 and the three members after it take no explicit
        /// values, so they count up from it: Error is 1, OnDeal is 2 and Canceled is 3. Adding a
        /// member between them, or changing this initializer, shifts the numeric code of every
        /// later member.
        /// </summary>
        [ItemDisc("成功")]
        Delivery2_Results_OK = 0x00,

        [ItemDisc("失败")]
        Delivery2_Result_Error,

        [ItemDisc("处理中")]
        Delivery2_Result_OnDeal,

        [ItemDisc("已撤")]
        Delivery2_Result_Canceled


    }

    /// <summary>
    /// 交割处理摘要
    /// </summary>
    public enum Delivery2_Remark_TD
    {
        /// <summary>
        /// All sits at int.MinValue and sorts first by value, but the real codes do not follow
        /// declaration order. StorageAttorn is -2 and Delivery_Ask is -5, so they appear among and
        /// below the ascending hex codes. Any new member must avoid int.MinValue, -5, -2 and 0
        /// through 5.
        /// </summary>
        [ItemDisc("All", "1,2")]
        All = int.MinValue,

        /// <summary>
        /// 入库委托
        /// </summary>
        [ItemDisc("Delivery_StorageEntry", "0,2")]
        Delivery2_StorageEntry = 0x00,

        /// <summary>
        /// 入库登记
        /// </summary>
        [ItemDisc("Delivery_StorageRegist", "1,2")]
        Delivery2_StorageRegist = 0x01,

        /// <summary>
        /// 入库转移
        /// </summary>
        [ItemDisc("Delivery_StorageAttorn", "1,2")]
        Delivery2_StorageAttorn = -2,

        /// <summary>
        /// 交割转移
        /// </summary>
        [ItemDisc("Delivery_Transfer", "1,2")]
        Delivery2_Transfer = 0x02,

        /// <summary>
        /// 提取
        /// </summary>
        [ItemDisc("Delivery_Take", "0,2")]
        Delivery2_TakeDelivery = 0x03,

        /// <summary>
        /// 入库撤消
        /// </summary>
        [ItemDisc("Delivery_StorageWithdraw", "1,2")]
        Delivery2_StorageWithdraw = 0x04, // 入库撤消

        /// <summary>
        /// 交割买
        /// </summary>
        [ItemDisc("Delivery_Bids", "1,2")]
        Delivery2_Delivery_Bid = 0x05,

        /// <summary>
        /// 交割卖
        /// </summary>
        [ItemDisc("Delivery_Ask", "1,2")]
        Delivery2_Delivery_Ask = -5,
        [ItemDisc("Delivery_CentralInto", "1,2")]
        CentralInto = 6,
        [ItemDisc("Delivery_CentralOut", "1,2")]
        CentralOut = 7
    }

    /// <summary>
    /// 仓单种类
    /// </summary>
    public enum WarehouseType
    {
        /// <summary>
        /// 全部
        /// </summary>
        [ItemDisc("不限", "1,2")]
        All = int.MinValue,
        /// <summary>
        /// 交易所标准仓单
        /// </summary>
        [ItemDisc("交易所仓单", "0,1")]
        Exchange = 0,
        /// <summary>
        /// 会员仓单
        /// </summary>
        [ItemDisc("会员仓单", "0,1")]
        Members = 1,
    }

    /// <summary>
    /// 仓单交易业务类型
    /// </summary>
    public enum TradeDirection
    {
        /// <summary>
        /// 全部
        /// </summary>
        [ItemDisc("不限", "1,2")]
        All = 0x00,

        /// <summary>
        /// 注册
        /// </summary>
        [ItemDisc("注册", "0,1")]
        Register = 0x01,

        /// <summary>
        /// 转让
        /// </summary>
        [ItemDisc("转让", "0,1")]
        Assignment = 0x02,

        /// <summary>
        /// 受让
        /// </summary>
        [ItemDisc("受让", "0,1")]
        Transferee = 0x03,

        /// <summary>
        /// 注销
        /// </summary>
        [ItemDisc("注销", "0,1")]
        Cancellation = 0x04
    }

    /// <summary>
    /// 交割条款
    /// </summary>
    public enum GoodsBillType
    {
        /// <summary>
        /// 全部品种
        /// </summary>
        [ItemDisc("Delivery_Unlimit", "1,2")]
        All = int.MinValue,

        /// <summary>
        /// 交易所标准合约仓单
        /// </summary>
        [ItemDisc("GoodsBill_ExchStand", "0,1")]
        ExchStand = 1,

        /// <summary>
        /// 正常品种
        /// </summary>
        [ItemDisc("GoodsBill_Normal", "0,1")]
        Normal = 2,
    }


    /// <summary>
    /// 交割业务状态
    /// </summary>
    public enum TradeSate
    {
        /// <summary>
        /// All is int.MinValue and labelled 全部, while the real trade states start at Success =
        /// 0x00. A zero-initialised TradeSate field therefore reads as Success, not All.
        /// </summary>
        [ItemDisc("全部")]
        All = int.MinValue,

        /// <summary>
        /// 交易成功
        /// </summary>
        [ItemDisc("成功")]
        Success = 0x00,

        /// <summary>
        /// 交易失败
        /// </summary>
        [ItemDisc("拒绝")]
        Refuse = 0x01,

        /// <summary>
        /// 交易处理中
        /// </summary>
        [ItemDisc("处理中")]
        Processing = 0x02
    }

    /// <summary>
    /// 交割审核状态
    /// </summary>
    public enum DeliveryCheckStatu
    {
        /// <summary>
        /// 申报
        /// </summary>
        [ItemDisc("申报")]
        DeliveryCheckStatuApp = 0x00,

        /// <summary>
        /// 仓管审核
        /// </summary>
        [ItemDisc("仓管审核")]
        DeliveryCheckStatuWare,

        /// <summary>
        /// 交易所审核
        /// </summary>
        [ItemDisc("交易所审核")]
        DeliveryCheckStatuExch,

        /// <summary>
        /// 会员审核
        /// </summary>
        [ItemDisc("会员审核")]
        DeliveryCheckStatuMember,

        /// <summary>
        /// 撤销
        /// </summary>
        [ItemDisc("撤销")]
        DeliveryCheckStatuCancel,

        /// <summary>
        /// 确认
        /// </summary>
        [ItemDisc("确认")]
        DeliveryCheckStatuOK,

        /// <summary>
        /// 结算
        /// </summary>
        [ItemDisc("结算")]
        DeliveryCheckStatuRecet,

        /// <summary>
        /// 结束
        /// </summary>
        [ItemDisc("结束")]
        DeliveryCheckStatuOver,

        /// <summary>
        /// 现货付款
        /// </summary>
        [ItemDisc("现货付款")]
        DeliveryCheckStatuSpotPay
    }

    /// <summary>
    /// 交割审核状态
    /// </summary>
    public enum DeliveryApplyStatus
    {
        /// <summary>
        /// All is int.MinValue, so it cannot collide with Audit at 0 or with the implicitly
        /// numbered members that follow it. Those count up from Audit, so Audit_OK is 1, Trade_All
        /// 2, Trade_Part 3, Audit_refuse 4, UnTrade 5, Cancel 6 and Enstruct_Error 7, and inserting
        /// a member in the middle renumbers everything after it.
        /// </summary>
        [ItemDisc("不限")]
        All = int.MinValue,

        /// <summary>
        /// 审核中
        /// </summary>
        [ItemDisc("审核中")]
        Audit = 0,
        /// <summary>
        /// 审核通过
        /// </summary>
        [ItemDisc("审核通过")]
        Audit_OK,

        /// <summary>
        /// 全部成交
        /// </summary>
        [ItemDisc("全部成交")]
        Trade_All,

        /// <summary>
        /// 部分成交
        /// </summary>
        [ItemDisc("部分成交")]
        Trade_Part,
        /// <summary>
        /// 已拒绝
        /// </summary>
        [ItemDisc("已拒绝")]
        Audit_refuse,
        /// <summary>
        /// 未成交
        /// </summary>
        [ItemDisc("未成交")]
        UnTrade,
        /// <summary>
        /// 已撤销
        /// </summary>
        [ItemDisc("已撤销")]
        Cancel,

        /// <summary>
        /// 委托失败
        /// </summary>
        [ItemDisc("委托失败")]
        Enstruct_Error,
        待初审,
        待终审,
        成功,
        获批成功,
        银行端审批通过,
        银行端待审批
    }


}
