using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Dranovan.BusinessManager.DataContract.Enum;

namespace Dranovan.BusinessManager.DataContract.Entity
{
    /// <summary>
    /// 商品信息
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Goods", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity")]
    [DebuggerStepThrough]
    public class Goods : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public int AgreeUnit { get; set; }

        [DataMember]
        public int BidPattern { get; set; }

        [DataMember]
        public decimal BuyDeliver { get; set; }

        [DataMember]
        public ChargeReceiveType BuyDeliverType { get; set; }

        [DataMember]
        public decimal BuyInterest { get; set; }

        [DataMember]
        public ChargeReceiveType BuyInterestType { get; set; }

        [DataMember]
        public decimal BuyPrice { get; set; }

        [DataMember]
        public decimal BuyptSub { get; set; }

        [DataMember]
        public decimal CloseCharge { get; set; }

        [DataMember]
        public ChargeReceiveType CloseChargeType { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public int DealOffsetPoint { get; set; }

        [DataMember]
        public decimal DeliverPreRatio { get; set; }

        [DataMember]
        public DeliverPriceType DeliverPriceType { get; set; }

        [DataMember]
        public DeliverType DeliverType { get; set; }

        [DataMember]
        public decimal DnLimitPrice { get; set; }

        [DataMember]
        public string ExchangeCode { get; set; }

        [DataMember]
        public int ExchangeId { get; set; }

        [DataMember]
        public decimal ExchangeUnit { get; set; }

        [DataMember]
        public decimal FallsLimit { get; set; }

        [DataMember]
        public string GoodsCode { get; set; }

        [DataMember]
        public string GoodsName { get; set; }

        [DataMember]
        public GoodsStatusType GoodsStatus { get; set; }

        [DataMember]
        public decimal HqBasicPrice { get; set; }

        [DataMember]
        public decimal HqBuyPrice { get; set; }

        [DataMember]
        public string HqCode { get; set; }

        [DataMember]
        public int HqExchFigures { get; set; }

        [DataMember]
        public decimal HqExchMinUnit { get; set; }

        [DataMember]
        public decimal HqPrice { get; set; }

        [DataMember]
        public int HqProtectTime { get; set; }

        [DataMember]
        public decimal HqSellPrice { get; set; }

        [DataMember]
        public IsDeliverAudit IsBuyDeliverAudit { get; set; }

        [DataMember]
        public IsDeliverAudit IsSellDeliverAudit { get; set; }

        [DataMember]
        public decimal LimitOpenBuyptSub { get; set; }

        [DataMember]
        public decimal LimitOpenSellptSub { get; set; }

        [DataMember]
        public decimal LimitslBuyptSub { get; set; }

        [DataMember]
        public decimal LimitslSellptSub { get; set; }

        [DataMember]
        public decimal LimittpBuyptSub { get; set; }

        [DataMember]
        public decimal LimittpSellptSub { get; set; }

        [DataMember]
        public string MarketCode { get; set; }

        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public decimal MarketMargin { get; set; }

        [DataMember]
        public ChargeReceiveType MarketMarginType { get; set; }

        [DataMember]
        public decimal MaxBuyHoldNum { get; set; }

        [DataMember]
        public decimal MaxopenNum { get; set; }

        [DataMember]
        public decimal MaxsellHoldNum { get; set; }

        [DataMember]
        public decimal MinDeliverUnit { get; set; }

        [DataMember]
        public decimal MinopenNum { get; set; }

        [DataMember]
        public decimal NakePrice { get; set; }

        [DataMember]
        public decimal OpenCharge { get; set; }

        [DataMember]
        public ChargeReceiveType OpenChargeType { get; set; }

        [DataMember]
        public string OrderTypeRight { get; set; }

        [DataMember]
        public decimal PriceMove { get; set; }

        [DataMember]
        public decimal PriceUnit { get; set; }

        [DataMember]
        public string QuoteCurrency { get; set; }

        [DataMember]
        public decimal RaisesLimit { get; set; }

        [DataMember]
        public decimal ReckonMargin { get; set; }

        [DataMember]
        public ChargeReceiveType ReckonMarginType { get; set; }

        [DataMember]
        public decimal ReckonRate { get; set; }

        [DataMember]
        public int RunStatus { get; set; }

        [DataMember]
        public decimal SellDeliver { get; set; }

        [DataMember]
        public ChargeReceiveType SellDeliverType { get; set; }

        [DataMember]
        public decimal SellInterest { get; set; }

        [DataMember]
        public ChargeReceiveType SellInterestType { get; set; }

        [DataMember]
        public decimal SellPrice { get; set; }

        [DataMember]
        public decimal SellptSub { get; set; }

        [DataMember]
        public int StepValue { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public TrademodeType TradeMode { get; set; }

        [DataMember]
        public decimal UpLimitPrice { get; set; }
    }

    /// <summary>
    /// 出入金记录
    /// </summary>
    [DataContract(Name = "BankInOut", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public class BankInOut : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string AccountName { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public string ApplicationDate { get; set; }

        [DataMember]
        public string AuditRemark { get; set; }

        [DataMember]
        public decimal Charge { get; set; }

        [DataMember]
        public string ConfirmDate { get; set; }

        [DataMember]
        public string CusBankName { get; set; }

        [DataMember]
        public string ExchTicket { get; set; }

        [DataMember]
        public int OutInType { get; set; }

        [DataMember]
        public int ProcStatus { get; set; }

        [DataMember]
        public string Remark { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string TradeCode { get; set; }
    }

    /// <summary>
    /// 客户银行签约信息
    /// </summary>
    [DataContract(Name = "BankCustomerSignBranches", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Entity")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public class BankCustomerSignBranches : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string AccountCode { get; set; }

        [DataMember]
        public string AccountName { get; set; }

        [DataMember]
        public string AgentCertID { get; set; }

        [DataMember]
        public int AgentCertType { get; set; }

        [DataMember]
        public string AgentName { get; set; }

        [DataMember]
        public string AuditIDCard { get; set; }

        [DataMember]
        public string BankAccountName { get; set; }

        [DataMember]
        public string BankAccountNo { get; set; }

        [DataMember]
        public string BankAcoountOpenFlag { get; set; }

        [DataMember]
        public string BankAcoountStatus { get; set; }

        [DataMember]
        public string BankAcoountType { get; set; }

        [DataMember]
        public int BankChildAccount { get; set; }

        [DataMember]
        public string BankCity { get; set; }

        [DataMember]
        public string BankID { get; set; }

        [DataMember]
        public string BankName { get; set; }

        [DataMember]
        public string BankProvince { get; set; }

        [DataMember]
        public string BankRegisterDate { get; set; }

        [DataMember]
        public string BankValidDate { get; set; }

        [DataMember]
        public string BranchBankId { get; set; }

        [DataMember]
        public string BranchBankName { get; set; }

        [DataMember]
        public string CancelSignDate { get; set; }

        [DataMember]
        public int CardType { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public double CurrentBalance { get; set; }

        [DataMember]
        public string CusBankID { get; set; }

        [DataMember]
        public string CusBankName { get; set; }

        [DataMember]
        public int CustomerSignId { get; set; }

        [DataMember]
        public double FreezeMargin { get; set; }

        [DataMember]
        public int IsAllowinMoney { get; set; }

        [DataMember]
        public int IsAllowoutMoney { get; set; }

        [DataMember]
        public string LoginCode { get; set; }

        [DataMember]
        public int MemberId { get; set; }

        [DataMember]
        public string MemberName { get; set; }

        [DataMember]
        public string MobilePhone { get; set; }

        [DataMember]
        public string PaymentNo { get; set; }

        [DataMember]
        public string ProtocolNo { get; set; }

        [DataMember]
        public int ShowCancelSign { get; set; }

        [DataMember]
        public string SignDate { get; set; }

        [DataMember]
        public int SignStatus { get; set; }

        [DataMember]
        public double UsedMargin { get; set; }
    }
}
