/*
 * Event data carrying a session id string and a CommunicationState, both set only by the
 * constructor.
 */
namespace Zalrilia.Communication
{
    public class CommunicationStateEventArgs : System.EventArgs
    {
        public CommunicationState State { get; private set; }
        public string SessionId { get; private set; }

        public CommunicationStateEventArgs(string sessionId, CommunicationState state)
        {
            SessionId = sessionId;
            State = state;
        }
    }
}
