/*
 * Callback contract: one one-way catch-all operation receiving any incoming message raw, sending
 * no reply.
 */
namespace Zalrilia.Quote
{
    public interface IPhoneCallback
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "*")]
        [System.ServiceModel.Web.WebGetAttribute]
        void Receive(System.ServiceModel.Channels.Message message);
    }
}
