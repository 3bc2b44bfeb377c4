namespace Zalrilia.Quote
{
    /// <summary>
    /// Callback contract of IQuoteApplicationServiceDuplex: the service pushes the ticks of the
    /// subscribed symbols through it.
    /// </summary>
    public interface ICallback
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void QuoteTikReceive(Zalrilia.Quote.QuoteTik[] tiks);
    }
}
