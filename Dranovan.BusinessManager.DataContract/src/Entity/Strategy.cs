/*
 * A Strategy message pairs the integer StrategyID with three optional parts, each its own data
 * contract: MovingStopOrder, ReverseOpen and StopOrder. Every price and amount is decimal, so
 * values cross the wire without binary floating-point rounding. A part missing from the message
 * deserializes as null, so a reader has to check the part that matches StrategyID before using it.
 */
namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 委托策略. StrategyID is the client StrategyType value; the part that matches it is set.
    /// </summary>
    [DataContract(Name = "Strategy", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class Strategy
    {
        /// <summary>
        /// As an int, any number the server sends deserializes; an enum-typed member would reject
        /// values it does not declare.
        /// </summary>
        [DataMember]
        public int StrategyID { get; set; }

        /// <summary>
        /// 移动止损
        /// </summary>
        [DataMember]
        public MovingStopOrder Mso { get; set; }

        /// <summary>
        /// 反手开仓
        /// </summary>
        [DataMember]
        public ReverseOpen Ro { get; set; }

        /// <summary>
        /// 止损止盈
        /// </summary>
        [DataMember]
        public StopOrder So { get; set; }
    }

    [DataContract(Name = "MovingStopOrder", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class MovingStopOrder
    {
        [DataMember]
        public long HoldId { get; set; }

        [DataMember]
        public decimal SlOrderPrice { get; set; }

        [DataMember]
        public decimal SlTriggerPrice { get; set; }

        [DataMember]
        public decimal Tick { get; set; }
    }

    /// <summary>
    /// ReverseOpen and StopOrder each declare their own AllowTradeSub; the two are separate members
    /// of separate contracts.
    /// </summary>
    [DataContract(Name = "ReverseOpen", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class ReverseOpen
    {
        [DataMember]
        public decimal AllowTradeSub { get; set; }

        [DataMember]
        public decimal OpenPrice { get; set; }
    }

    [DataContract(Name = "StopOrder", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class StopOrder
    {
        [DataMember]
        public decimal AllowTradeSub { get; set; }

        [DataMember]
        public decimal SlOrderPrice { get; set; }

        [DataMember]
        public decimal SlTriggerPrice { get; set; }

        [DataMember]
        public decimal SpOrderPrice { get; set; }

        [DataMember]
        public decimal SpTriggerPrice { get; set; }
    }
}
