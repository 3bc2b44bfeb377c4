/*
 * Checks that TcpServiceClient reaches a server found only through a named client entry in the
 * zalrilia.serviceModel configuration section. The test writes a configuration file naming a free
 * loopback port. It creates an application domain that uses that file and hands it the port as
 * domain data. ConnectAndAsk runs inside that domain: it opens a TcpServer that replies to each
 * datagram with CommunicationTests.Answer of it, sends one datagram from the client, and stores
 * whether a reply came as domain data. The test reads that data before unloading the domain.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using Zalrilia.Communication;
using Zalrilia.Consoles;

namespace Zalrilia.Tests {
    public class ServiceClientsTests {
        /// <summary>
        /// The section is read from the process configuration, so the client runs in an application
        /// domain whose configuration file the test writes.
        /// </summary>
        [Fact]
        public void TcpServiceClientConnectsToTheServerNamedInItsConfigSection() {
            int port = CommunicationTests.FreePort();
            string config = Path.Combine(Path.GetTempPath(), "zalrilia-serviceclients-" + port + ".config");
            File.WriteAllText(config, "<?xml version=\"1.0\"?><configuration><configSections>"
                + "<section name=\"zalrilia.serviceModel\" type=\"Zalrilia.Consoles.ServiceModelConfigSection, Zalrilia\"/>"
                + "</configSections><zalrilia.serviceModel><client>"
                + "<add name=\"quote\" contract=\"IQuote\" address=\"127.0.0.1\" port=\"" + port + "\"/>"
                + "</client></zalrilia.serviceModel></configuration>");
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            AppDomain domain = AppDomain.CreateDomain("ServiceClientsTests", null, setup);
            domain.SetData("port", port);
            try {
                // DoCallBack runs synchronously, so the result is set by the time GetData reads
                // it.
                domain.DoCallBack(ConnectAndAsk);
                Assert.Equal("answered", domain.GetData("result"));
            }
            finally {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        static void ConnectAndAsk() {
            int port = (int)AppDomain.CurrentDomain.GetData("port");
            var server = new TcpServer("127.0.0.1", port);
            server.DatagramReceived += (s, e) => server.GetClient(e.SessionId).Send(CommunicationTests.Answer(e.Datagram));
            server.Open();
            var answered = new ManualResetEvent(false);
            // The client gets only the contract and entry names; the address and port come from
            // the section the test wrote.
            var client = new TcpServiceClient("IQuote", "quote", new DatagramResolver());
            try {
                client.DatagramReceived += (s, e) => answered.Set();
                var request = new Datagram { Tag = 0x22 };
                request.SetData(new byte[] { 1 });
                client.Send(request);
                // The five-second bound makes a lost reply show as "not answered" instead of a
                // hung test.
                AppDomain.CurrentDomain.SetData("result", answered.WaitOne(5000) ? "answered" : "not answered");
            }
            finally {
                server.Close();
                client.Dispose();
            }
        }
    }
}
