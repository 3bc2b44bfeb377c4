/*
 * Duplex, session-capable extension of IQuoteApplicationService adding IsOnline, Login and a
 * Subscribe that, being request-reply, blocks until its bool returns.
 */
namespace Zalrilia.Quote
{
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Allowed, CallbackContract = typeof(ICallback))]
    public interface IQuoteApplicationServiceDuplex : IQuoteApplicationService
    {
        /// <summary>
        /// One-way: the caller neither waits nor receives service faults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void IsOnline();

        [System.ServiceModel.OperationContractAttribute]
        Zalrilia.Quote.LoginResponse Login(string validString);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay = false)]
        [System.ServiceModel.Web.WebInvoke]
        bool Subscribe(string[] symbols);
    }
}
