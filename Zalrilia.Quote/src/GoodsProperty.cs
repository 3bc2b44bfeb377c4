/*
 * Data contract of one goods' attributes; GetGoodsProperty and GetGoodsPropertys return arrays of
 * it, with all six properties serialized.
 */
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 商品属性
    /// </summary>
    [DataContract]
    public class GoodsProperty
    {
        [DataMember] public string ExchangeCode { get; set; }
        [DataMember] public int Sort { get; set; }
        [DataMember] public string GoodsCode { get; set; }
        [DataMember] public string Symbol { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public byte DecimalPlace { get; set; }
    }
}
