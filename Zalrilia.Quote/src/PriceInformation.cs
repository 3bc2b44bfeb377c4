namespace Zalrilia.Quote
{
    /// <summary>
    /// Marks of a price packet (QuoteConverter). The packet is a Zalrilia.Communication datagram:
    /// Tag is its head tag (0xFF), BodyTag its foot tag (0x00), the two Unknow51 bytes stand in
    /// the mode and version bytes, Body opens each record.
    /// </summary>
    public enum PriceInformation : byte
    {
        BodyTag = 0x00,
        Body = 0x10,
        Unknow51 = 51,
        Tag = 0xFF
    }

    /// <summary>
    /// Source of a price packet, written in the datagram's tag byte.
    /// </summary>
    public enum DataSource : byte
    {
        /// <summary>
        /// 实时行情：PrimaryFunction.Quote, which QuoteDatagramResolver reads as a quote frame.
        /// </summary>
        QuoteRealtime = 0x41
    }
}
