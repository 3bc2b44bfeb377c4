/*
 * Duplex contract: a one-way catch-all Send out, raw messages back through IPhoneCallback, no
 * replies either way.
 */
namespace Zalrilia.Quote
{
    [System.ServiceModel.ServiceContractAttribute(CallbackContract = typeof(IPhoneCallback))]
    public interface IPhoneContract
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "*")]
        void Send(System.ServiceModel.Channels.Message message);
    }
}
