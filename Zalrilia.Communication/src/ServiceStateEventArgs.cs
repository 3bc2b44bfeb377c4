/*
 * Event data carrying one ServiceState, set only through the constructor.
 */
namespace Zalrilia.Communication
{
  public class ServiceStateEventArgs : System.EventArgs
  {
    public ServiceState State { get; private set; }

    public ServiceStateEventArgs(ServiceState state)
    {
      State = state;
    }
  }
}
