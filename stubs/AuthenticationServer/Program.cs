// Stand-in for the terminal's authentication service: hosts TasAuthenticationService (038's contract
// ITasAuthenticationService) over net.tcp (security None) on 127.0.0.1 at the port named in App.config (Port)
// and serves until the process is stopped.
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using Dranovan.Authentication.Contract;

namespace AuthenticationServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"]);
            var host = new ServiceHost(typeof(TasAuthenticationService));
            host.AddServiceEndpoint(typeof(ITasAuthenticationService), new NetTcpBinding(SecurityMode.None), string.Format("net.tcp://127.0.0.1:{0}/", port));
            host.Open();
            Console.WriteLine("Authentication service on net.tcp://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
