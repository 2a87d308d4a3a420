/*
 * Keeps TLS client streams to one fixed ip and port in two concurrent bags, idle and occupied.
 * getStream moves an idle stream to the occupied bag, or opens a new connection when none is idle;
 * releaseStream puts a stream back among the idle ones for reuse.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;

namespace SuperBrowserShared
{
    //请勿使用
    public class SslStreamPool
    {
        private string _ip;
        private int _port;
        private ConcurrentBag<SslStream> sslStreamIdlList;
        private ConcurrentBag<SslStream> sslStreamOccList;
        public SslStreamPool(string ip, int port)
        {
            _ip = ip;
            _port = port;
            sslStreamIdlList = new ConcurrentBag<SslStream>();
            sslStreamOccList = new ConcurrentBag<SslStream>();

        }
        public SslStream getStream()
        {
            SslStream stream;
            // An idle stream another thread took meanwhile leaves TryTake empty, and a new one is
            // opened as when there was none.
            if (sslStreamIdlList.Count > 0 && sslStreamIdlList.TryTake(out stream))
            {
                sslStreamOccList.Add(stream);
            }
            else
            {
                stream = creatNewSslStream();
                sslStreamOccList.Add(stream);
            }
            return stream;
        }

        public SslStream creatNewSslStream()
        {
            // Blocks while connecting, then runs the TLS handshake with _ip, parsed as an IP
            // address, as the server name, so a host name instead of an address makes
            // IPAddress.Parse throw.
            TcpClient client = new TcpClient(_ip, _port);
            SslStream ssl = new SslStream(client.GetStream(), false);
            ssl.AuthenticateAsClient(IPAddress.Parse(_ip).ToString());
            return ssl;
        }

        public void releaseStream(SslStream stream)
        {
            sslStreamOccList.TryTake(out SslStream taken);
            sslStreamIdlList.Add(stream);
        }

        public void clear()
        {

        }

    }
}
