/*
 * Runs Socks4Protocol.Negotiate against a one-shot SOCKS4 server on loopback that captures the
 * request and replies with a chosen status and reply length. The tests check the exact request
 * bytes, the exceptions for a rejection, an unknown code and a short reply, and a few entries of
 * NationalCharsetMapper.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Briderix.Emulation;
using Terminal.Internal;
using Xunit;

namespace Terminal.Tests
{
    public class ProxyTests
    {
        /// <summary>A SOCKS4 server on loopback that keeps the request and answers with the status.</summary>
        private static byte[] Negotiate(byte status, string user, int replyLength = 8)
        {
            // Port 0 lets the system pick a free port, which the client reads back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task<byte[]> server = Task.Run(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    NetworkStream s = peer.GetStream();
                    // The request is eight fixed bytes, then the user id, then one terminating
                    // zero.
                    byte[] request = new byte[9 + user.Length];
                    int read = 0;
                    // TCP may deliver the request in pieces, so reading continues until every
                    // expected byte is in.
                    while (read < request.Length)
                        read += s.Read(request, read, request.Length - read);
                    // The reply is a zero byte followed by the status. A replyLength under 8 sends
                    // only its first bytes, which makes the reply short.
                    s.Write(new byte[] { 0, status, 0, 0, 0, 0, 0, 0 }, 0, replyLength);
                    return request;
                }
            });
            var proxy = new Proxy { Type = ProxyType.Socks4, Username = user };
            var target = new Briderix.Emulation.IPEndPoint { Address = IPAddress.Parse("10.1.2.3"), Port = 8080 };
            using (var client = new TcpClient())
            {
                // The type is fully qualified because both System.Net and Briderix.Emulation
                // declare an IPEndPoint.
                client.Connect(IPAddress.Loopback, ((System.Net.IPEndPoint)listener.LocalEndpoint).Port);
                try
                {
                    new Socks4Protocol(proxy).Negotiate(client.GetStream(), target, Encoding.ASCII);
                }
                finally
                {
                    // The listener is stopped even when Negotiate throws, and the exception still
                    // reaches Assert.Throws.
                    listener.Stop();
                }
            }
            // Waits for the server task and returns the request it captured.
            return server.Result;
        }

        [Fact]
        public void Socks4SendsConnectRequestAndAcceptsGrant()
        {
            byte[] request = Negotiate(90, "bob");
            Assert.Equal(new byte[] { 4, 1, 31, 144, 10, 1, 2, 3, (byte)'b', (byte)'o', (byte)'b', 0 }, request);
        }

        [Fact]
        public void Socks4RejectionThrows()
        {
            // Code 91 gives the RequestFailed message. The unknown code 95 and a two-byte reply
            // carrying 90 must throw as well.
            var e = Assert.Throws<ProtocolException>(() => Negotiate(91, ""));
            Assert.Equal(strings.Socks4RequestFailed, e.Message);
            Assert.Throws<ProtocolException>(() => Negotiate(95, ""));
            Assert.Throws<ProtocolException>(() => Negotiate(90, "", 2));
        }

        [Fact]
        public void NationalCharactersAreMapped()
        {
            var mapper = new NationalCharsetMapper();
            // Only the replaced positions change: German '[' and Swiss '#' are mapped, while US
            // leaves '[' alone and German leaves 'A' alone.
            Assert.Equal('\u00C4', mapper.Character(NationalCharSet.German, '['));
            Assert.Equal('\u00F9', mapper.Character(NationalCharSet.Swiss, '#'));
            Assert.Equal("\u00F6\u00E5", new string(new[] { mapper.Character(NationalCharSet.Finnish, '|'), mapper.Character(NationalCharSet.Finnish, '}') }));
            Assert.Equal('[', mapper.Character(NationalCharSet.US, '['));
            Assert.Equal('A', mapper.Character(NationalCharSet.German, 'A'));
        }
    }
}
