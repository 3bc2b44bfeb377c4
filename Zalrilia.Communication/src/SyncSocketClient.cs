using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Zalrilia.Communication
{
    /// <summary>
    /// Pool of pre-connected TCP sockets to one endpoint; each request borrows one socket for its
    /// whole send and receive.
    /// </summary>
    public class SyncSocketClient
    {
        System.Collections.Generic.Stack<ClientInfo> _stack;
        IPEndPoint _connIP;
        private object _syncLock = new object();

        public SyncSocketClient()
        {
        }

        public void Init(string ip, int port, int stackCount)
        {
            // Any failed connect throws and leaves the pool only partly filled; already-opened
            // sockets stay in it.
            _stack = new Stack<ClientInfo>();
            _connIP = new IPEndPoint(IPAddress.Parse(ip), port);
            for (int i = 0; i < stackCount; i++)
            {
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.SendTimeout = 10000;
                s.Connect(_connIP);

                ClientInfo ci = new ClientInfo();
                ci.Sock = s;
                _stack.Push(ci);
            }
        }

        public void Close()
        {
            // Sockets currently borrowed by SyncSend are not in the stack and are pushed back
            // after this runs.
            while (_stack.Count > 0)
            {
                ClientInfo ci = _stack.Pop();
                try
                {
                    ci.Sock.Shutdown(SocketShutdown.Both);
                    ci.Sock.Close();
                }
                catch { }
            }
        }

        public byte[] SyncSend(byte[] sendData, int recordTimeOut)
        {
            ClientInfo ci;
            lock (_syncLock)
            {
                // Returns null straight away when every socket is busy instead of waiting for one.
                if (_stack.Count == 0)
                    return null;
                ci = _stack.Pop();
            }
            ci.Sock.ReceiveTimeout = recordTimeOut;
            // Send runs outside the try, so a send error propagates and that socket never returns
            // to the pool.
            ci.Sock.Send(sendData);

            try
            {
                byte[] receiveData = new byte[5120];
                // The reply is one datagram whose length field, after the head tag, counts the
                // whole frame, so reads go on, growing the buffer for a larger reply, until that
                // many bytes have come or the peer closes.
                int receiveLenth = 0, read, frameLength = 5;
                do
                {
                    read = ci.Sock.Receive(receiveData, receiveLenth, receiveData.Length - receiveLenth, SocketFlags.None);
                    receiveLenth += read;
                    if (receiveLenth >= 5)
                    {
                        frameLength = BitConverter.ToInt32(receiveData, 1);
                        if (frameLength > receiveData.Length)
                            Array.Resize(ref receiveData, frameLength);
                    }
                } while (read > 0 && receiveLenth < frameLength);
                byte[] returnData = new byte[receiveLenth];
                Array.Copy(receiveData, 0, returnData, 0, receiveLenth);
                return returnData;
            }
            catch (Exception)
            {
                // A receive timeout or socket error yields null; the socket is closed and replaced
                // by a new connection so a late reply cannot reach the next request.
                try { ci.Sock.Close(); } catch { }
                try
                {
                    Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    s.SendTimeout = 10000;
                    s.Connect(_connIP);
                    ci.Sock = s;
                }
                catch
                {
                    ci = null;
                }
                return null;
            }
            finally
            {
                lock (_syncLock)
                {
                    // The socket is returned to the pool unless it failed and could not be replaced.
                    if (ci != null)
                        _stack.Push(ci);
                }
            }
        }

    }
}
