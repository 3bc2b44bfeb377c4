namespace Zalrilia.Quote
{
    /// <summary>
    /// Callbacks go through ICallback, which needs a duplex binding; sessions are allowed but not
    /// required.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Allowed, CallbackContract = typeof(ICallback))]
    public interface IQuoteApplicationServiceDuplex
    {
        /// <summary>
        /// One-way, so the client is never told whether the server saw this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void IsOnline();
        
        /// <summary>
        /// Two-way, so the caller blocks until the server returns whether the subscription
        /// succeeded.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = false)]
        [System.ServiceModel.Web.WebInvoke]
        bool Subscribe(string[] symbols);
    }
}
