using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace SuperBrowser.Model
{
    class SocketDataTransfer
    {
        private int _orignPort;
        private int _newPort;
        private List<NetworkStream> _streamPool = new List<NetworkStream>();
        public SocketDataTransfer()
        {
        }
        /// <summary>
        /// Zero until SwitchPort has run.
        /// </summary>
        public int GetNewPort() => _newPort;

        public void SwitchPort(int orignPort, int newPort, Func<bool> condition)
        {
            _orignPort = orignPort;
            _newPort = newPort;

            // Bound to loopback only, so only local processes can connect.
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.1"), _orignPort);
            listener.Start();
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    // Blocks until a client connects; handing each client to its own task keeps a
                    // pending condition from stalling later accepts.
                    TcpClient client = listener.AcceptTcpClient();
                    NetworkStream sockStream = client.GetStream();
                    Task.Factory.StartNew(() =>
                    {
                        while (!condition())
                        {
                            System.Threading.Thread.Sleep(200);
                        }

                        TcpClient tunnel = new TcpClient();
                        try
                        {
                            tunnel.Connect("127.0.0.1", _newPort);
                        }
                        catch (SocketException)
                        {
                            // If nothing listens on the new port, both sockets are disposed and
                            // the incoming connection is simply closed.
                            tunnel.Dispose();
                            client.Dispose();
                            return;
                        }
                        NetworkStream tunnelStream = tunnel.GetStream();


                        Task t2 = sockStream.CopyToAsync(tunnelStream);
                        Task t1 = tunnelStream.CopyToAsync(sockStream);
                        // Both streams are closed as soon as either direction finishes, which also
                        // ends the other copy.
                        Task.WhenAny(t1, t2).ContinueWith(t =>
                        {
                            if (sockStream != null)
                            {
                                sockStream.Dispose();
                                sockStream = null;
                            }
                            if (tunnelStream != null)
                            {
                                tunnelStream.Dispose();
                                tunnelStream = null;
                            }
                        });
                    });
                }
            });
        }
    }
}
