/*
 * One Warning contract carries a warning condition together with its trigger record (TouchTime,
 * TouchValue, TouchNumber). WarningType, WarningSign and WarningMode travel as plain int.
 * BuyOrSell keeps its enum type, so it must hold a declared BuyOrSellType value to deserialize.
 */
namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System;
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Enum;

    /// <summary>
    /// 预警条件. WarningType, WarningSign and WarningMode carry the client enums' values.
    /// </summary>
    [DataContract(Name = "Warning", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class Warning
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string TradeCode { get; set; }

        [DataMember]
        public int WarningType { get; set; }

        /// <summary>
        /// Start and end times are kept as strings, and nothing here parses or checks their format.
        /// </summary>
        [DataMember]
        public string StartTime { get; set; }

        [DataMember]
        public string EndTime { get; set; }

        [DataMember]
        public string WarningItem { get; set; }

        [DataMember]
        public string GoodsCode { get; set; }

        [DataMember]
        public bool IsHoldingGoods { get; set; }

        [DataMember]
        public int WarningSign { get; set; }

        [DataMember]
        public BuyOrSellType BuyOrSell { get; set; }

        [DataMember]
        public decimal WarningValue { get; set; }

        [DataMember]
        public int WarningMode { get; set; }

        [DataMember]
        public int SpaceTimes { get; set; }

        [DataMember]
        public int TouchNumber { get; set; }

        [DataMember]
        public bool IsValid { get; set; }

        /// <summary>
        /// When the message omits this element it stays default(DateTime), that is
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime TouchTime { get; set; }

        [DataMember]
        public string TouchValue { get; set; }

        [DataMember]
        public int RepeatNumber { get; set; }

        [DataMember]
        public string VoicePath { get; set; }
    }
}
