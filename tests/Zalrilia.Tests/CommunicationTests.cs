/*
 * Tests the datagram transports on loopback. TcpServer and SocketServer each answer a TcpPoint,
 * SyncSocketClient gathers a reply longer than one read, and ClientInfo.CheckDoneFrame rebuilds
 * frames from split or overlong reads. The server tests share one path: FreePort picks a port, a
 * DatagramReceived handler sends back Answer of the request, AskWithTcpPoint sends a fixed request
 * and waits, and AssertAnswered checks the reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Zalrilia.Communication;

namespace Zalrilia.Tests {
    public class CommunicationTests {
        /// <summary>
        /// Binding port 0 lets the system choose an unused loopback port; the listener stops before
        /// returning, so the test's server can bind the same port.
        /// </summary>
        internal static int FreePort() {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The answer a server gives: the request's header with its body reversed.</summary>
        internal static Datagram Answer(Datagram request) {
            // AssertAnswered needs the reply to keep the request's Tag2 and SessionId; only the
            // body changes, so { 1, 2, 3 } comes back as { 3, 2, 1 }.
            Datagram reply = request.Clone();
            reply.SetData(request.GetData().Reverse().ToArray());
            return reply;
        }

        /// <summary>
        /// Asks with a TcpPoint. The server closes before the point: TcpServer.Close fails when a client
        /// leaves while it copies its client list.
        /// </summary>
        static Datagram AskWithTcpPoint(int port, Action closeServer) {
            var answered = new ManualResetEvent(false);
            Datagram answer = null;
            TcpPoint point = null;
            try {
                point = new TcpPoint("127.0.0.1", port);
                // The handler is attached before Open so a reply that arrives right after the send
                // is not missed; it stores the datagram before setting the event, so the waiting
                // thread finds answer filled.
                point.DatagramReceived += (s, e) => { answer = e.Datagram; answered.Set(); };
                point.Open();
                var request = new Datagram { Tag = 0x22, Tag2 = 7, SessionId = 42 };
                request.SetData(new byte[] { 1, 2, 3 });
                point.Send(request);
                Assert.True(answered.WaitOne(5000), "no answer within 5 s");
                return answer;
            }
            finally {
                closeServer();
                if (point != null) point.Close();
            }
        }

        static void AssertAnswered(Datagram answer) {
            Assert.Equal(7, answer.Tag2);
            Assert.Equal(42u, answer.SessionId);
            Assert.Equal(new byte[] { 3, 2, 1 }, answer.GetData());
        }

        [Fact]
        public void TcpServerAnswersADatagramFromTcpPoint() {
            int port = FreePort();
            var server = new TcpServer("127.0.0.1", port);
            // The handler finds the sender's connection by the SessionId the server put on the
            // event and answers on it.
            server.DatagramReceived += (s, e) => server.GetClient(e.SessionId).Send(Answer(e.Datagram));
            server.Open();
            AssertAnswered(AskWithTcpPoint(port, server.Close));
        }

        /// <summary>A client the server accepts shows in its client list.</summary>
        [Fact]
        public void TcpServerListsTheClientItAccepts() {
            int port = FreePort();
            var server = new TcpServer("127.0.0.1", port);
            var accepted = new ManualResetEvent(false);
            string sessionId = null;
            server.PointStateChanged += (s, e) => { sessionId = e.SessionId; accepted.Set(); };
            server.Open();
            var client = new TcpClient("127.0.0.1", port);
            try {
                Assert.True(accepted.WaitOne(5000), "not accepted within 5 s");
                // ClientList is read through the type, not this server instance, so the check
                // picks out this client by the session id the event reported.
                Assert.Contains(TcpServer.ClientList, p => p.SessionId == sessionId);
            }
            finally {
                server.Close();
                client.Close();
            }
        }

        /// <summary>SyncSocketClient returns a 6015-byte reply whole, though one read takes at most 5120 bytes.</summary>
        [Fact]
        public void SyncSocketClientReturnsAReplyLargerThanOneRead() {
            int port = FreePort();
            var server = new TcpServer("127.0.0.1", port);
            // Every request is answered with a 6000-byte body; the 6015 expected below is that
            // body plus 15 bytes the resolver adds around it.
            server.DatagramReceived += (s, e) => { Datagram reply = e.Datagram.Clone(); reply.SetData(new byte[6000]); server.GetClient(e.SessionId).Send(reply); };
            server.Open();
            var client = new SyncSocketClient();
            try {
                client.Init("127.0.0.1", port, 1);
                var request = new Datagram { Tag = 0x22 };
                request.SetData(new byte[] { 1 });
                Assert.Equal(6015, client.SyncSend(new DatagramResolver().ToByteArray(request), 5000).Length);
            }
            finally {
                server.Close();
                client.Close();
            }
        }

        [Fact]
        public void SocketServerAnswersADatagramFromTcpPoint() {
            int port = FreePort();
            var server = new SocketServer(new SocketServerConfig(11, 10, 20, 4096, new IPEndPoint(IPAddress.Loopback, port)));
            server.DatagramReceived += (s, e) => server.AsyncSendMessage(e.SessionId, Answer(e.Datagram));
            server.Open();
            AssertAnswered(AskWithTcpPoint(port, server.Close));
        }

        /// <summary>The client that takes the last of the server's 11 connection slots is served too.</summary>
        [Fact]
        public void SocketServerAnswersTheClientInItsLastFreeSlot() {
            int port = FreePort();
            var server = new SocketServer(new SocketServerConfig(11, 10, 20, 4096, new IPEndPoint(IPAddress.Loopback, port)));
            server.DatagramReceived += (s, e) => server.AsyncSendMessage(e.SessionId, Answer(e.Datagram));
            server.Open();
            // Ten plain connections fill ten of the 11 slots, so the TcpPoint in AskWithTcpPoint
            // takes the last one.
            var others = Enumerable.Range(0, 10).Select(i => new TcpClient("127.0.0.1", port)).ToList();
            try {
                // Waits at most 100 × 20 ms = 2 s for the server to count all ten before the last
                // client asks.
                for (int i = 0; i < 100 && server.CurrentConnections < 10; i++) Thread.Sleep(20);
                AssertAnswered(AskWithTcpPoint(port, server.Close));
            }
            finally {
                // The ten clients close only after AskWithTcpPoint has closed the server and its
                // point.
                others.ForEach(c => c.Close());
            }
        }

        /// <summary>A frame that comes in two reads is taken whole, though its body holds bytes that read like a short frame.</summary>
        [Fact]
        public void AFrameSplitOverTwoReadsIsTakenWhole() {
            var resolver = new DatagramResolver();
            var datagram = new Datagram { Tag = 0x22 };
            datagram.SetData(new byte[] { 0xff, 8, 0, 0, 0, 1, 2, 0 });
            byte[] frame = resolver.ToByteArray(datagram);
            var client = new ClientInfo { MaxPacketLength = 4096 };
            var frames = new List<byte[]>();
            // All but the last byte go first, so no whole frame is there yet; the second call
            // supplies that byte, and frames must then hold exactly the one full frame and nothing
            // cut from its body.
            client.CheckDoneFrame(frame.Take(frame.Length - 1).ToArray(), resolver, frames);
            client.CheckDoneFrame(frame.Skip(frame.Length - 1).ToArray(), resolver, frames);
            Assert.Equal(new[] { frame }, frames);
        }

        /// <summary>After more bytes than the longest packet come in, the next whole frame is still taken.</summary>
        [Fact]
        public void AFrameAfterAnOverlongReadIsTaken() {
            var resolver = new DatagramResolver();
            byte[] frame = resolver.ToByteArray(new Datagram { Tag = 0x22 });
            var client = new ClientInfo { MaxPacketLength = 20 };
            var frames = new List<byte[]>();
            // 30 bytes exceed the 20-byte limit: the call reports no frame and adds none, and the
            // next call must still find the whole frame as if those bytes were gone.
            Assert.False(client.CheckDoneFrame(new byte[30], resolver, frames));
            Assert.True(client.CheckDoneFrame(frame, resolver, frames));
            Assert.Equal(new[] { frame }, frames);
        }
    }
}
