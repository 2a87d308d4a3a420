using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using SuperBrowserCommonShared.Helpers;
using System.Threading;
using System.Threading.Tasks;

namespace SuperBrowserShared
{
    /// <summary>
    /// Accepts browser connections on a loopback port and pipes each one, in both directions,
    /// through a new SSL stream from SslStreamPool to the configured server.
    /// </summary>
    public class ZxSTunnel
    {
        ZxSTunnelConfig _config;
        TcpListener _localSockServer;
        bool _tunneling;
        SslStreamPool _sslStreamPool;
        Task _acceptLoop;
        public EventHandler<string> OnReviceData;
        
        public ZxSTunnel(ZxSTunnelConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Dispose runs first so that start sees _tunneling cleared and binds the listener again;
        /// the old accept loop is waited for, so it cannot touch the new listener.
        /// </summary>
        public Task reStart()
        {
            Dispose();
            _acceptLoop?.Wait();
            return start();
        }

        //启动 隧道直到 Dispose
        public Task start()
        {
            // A second start while running returns at once, so only one accept loop binds the
            // local port.
            if (_tunneling)
            {
                return Task.CompletedTask;
            }
            _tunneling = true;

            // The loop ends once Dispose clears _tunneling; the returned task also ends if listener
            // setup or a catch block throws.
            return _acceptLoop = Task.Factory.StartNew(() =>
            {
                _localSockServer = new TcpListener(IPAddress.Parse("127.0.0.1"), _config.localPort);
                _localSockServer.Start();

                _sslStreamPool = new SslStreamPool(_config.ip, _config.port);

                while (_tunneling)
                {
                    TcpClient client = null;
                    try
                    {
                        client = _localSockServer.AcceptTcpClient();
                        var sockStream = client.GetStream();
                        var sslStream = _sslStreamPool.creatNewSslStream();
                        // One copy per direction runs concurrently, and each ends when its source
                        // reports end of stream.
                        var toServer = sockStream.CopyToAsync(sslStream);
                        var toBrowser = sslStream.CopyToAsync(sockStream);

                        // Both streams are disposed as soon as either direction finishes, which also
                        // ends the other copy, and this runs even if a copy faulted.
                        Task.WhenAny(toServer, toBrowser).ContinueWith((t) =>
                        {
                            try
                            {
                                if (null != sslStream)
                                {
                                    sslStream.Dispose();
                                    sslStream = null;
                                }

                                if (null != sockStream)
                                {
                                    sockStream.Dispose();
                                    sockStream = null;
                                }
                            }
                            catch (Exception E)
                            {
                                LogHelper.Exception(GetType().Name, "Task.WhenAny(toServer, toBrowser).ContinueWith", E);
                            }
                        });
                    }
                    catch (System.Net.Sockets.SocketException soE)
                    {
                        // Dispose stopping the listener ends the loop. Any other socket error of
                        // the accept replaces the listener by a new one on the same port, then the
                        // loop waits half a second.
                        if (!_tunneling) break;
                        // After the accept the error is the server's: only that browser's
                        // connection is closed, the listener stays.
                        if (client != null)
                        {
                            client.Close();
                            LogHelper.Exception(GetType().Name, "creatNewSslStream", soE);
                            continue;
                        }
                        _localSockServer.Stop();
                        _localSockServer = null;
                        _localSockServer = new TcpListener(IPAddress.Parse("127.0.0.1"), _config.localPort);
                        _localSockServer.Start();
                        Thread.Sleep(500);
                        LogHelper.Exception(GetType().Name, "while (true) AcceptTcpClient", soE);
                    }
                    catch (Exception E)
                    {
                        // Any other error, such as a failed handshake, closes the accepted
                        // connection and is logged, and the loop retries after one second.
                        client?.Close();
                        Thread.Sleep(1000);
                        LogHelper.Exception(GetType().Name, "while (true)", E);
                    }
                }
            });
        }


        /// <summary>
        /// Forwards browser bytes to the server in 4096-byte blocks, flushing each block, until the
        /// browser side returns 0.
        /// </summary>
        Task transferFromChromeToSslServer(NetworkStream sockStream, SslStream _sslStream)
        {
            return Task.Factory.StartNew(() =>
            {
                byte[] blockBuffer = new byte[4096];
                Int32 bytes = -1;

                do
                {
                    if ((sockStream == null) || (_sslStream == null))
                        break;

                    bytes = sockStream.Read(blockBuffer, 0, blockBuffer.Length);

                    if (0 != bytes)
                    {
                        //write -> read
                        _sslStream.Write(blockBuffer, 0, bytes);
                        _sslStream.Flush();

                        if (OnReviceData != null)
                        {
                            // Each block is decoded alone, so a UTF-8 character split across two
                            // reads shows garbled in the log; forwarded bytes are unaffected.
                            string str = Encoding.UTF8.GetString(blockBuffer, 0, bytes);
                            OnReviceData(this, "transferFromChromeToSslServer：" + str);
                        }
                    }

                } while (bytes != 0);
            });
        }

        /// <summary>
        /// Reverse direction of the method above, ending when the SSL side returns 0.
        /// </summary>
        Task transferFromSslServerToChrome(SslStream sslStream, NetworkStream sockStream)
        {
            return Task.Factory.StartNew(() =>
            {
                byte[] messageData = new byte[4096];
                Int32 bytes = -1;

                do
                {
                    if ((sockStream == null) || (sslStream == null))
                        break;

                    //read -> write
                    bytes = sslStream.Read(messageData, 0, messageData.Length);

                    if (0 != bytes)
                    {
                        if (sockStream != null)
                        {
                            sockStream.Write(messageData, 0, bytes);
                            sockStream.Flush();

                            if (OnReviceData != null)
                            {
                                string str = Encoding.UTF8.GetString(messageData, 0, bytes);
                                OnReviceData(this, "transferFromSslServerToChrome：" + str);
                            }
                        }
                    }

                } while (bytes != 0);
            });
        }

        public void Dispose()
        {
            // Cleared first so the accept loop ends and a later start is not skipped as already
            // running.
            _tunneling = false;
            if (_localSockServer != null)
            {
                _localSockServer.Stop();
                _localSockServer = null;
            }

            if (_sslStreamPool != null)
            {
                _sslStreamPool.clear();
                _sslStreamPool = null;
            }
        }
    }
}
