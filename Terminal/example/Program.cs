/*
 * Opens a TCP connection either to HOST PORT or to a SOCKS4 proxy. With a proxy it first
 * negotiates a connect to HOST PORT through it. Every byte read after that is written into an
 * AnsiParser until the peer closes the stream. Text is printed as it comes, other parser events
 * are printed one per line, and parser replies are written back on the same stream.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Briderix.Emulation;
using Terminal.Internal;

namespace TerminalExample
{
    /// <summary>
    /// Connects to HOST PORT, through a SOCKS4 proxy when PROXY_HOST PROXY_PORT [USER] follow, and
    /// prints what an AnsiParser makes of the bytes read: the text, and one line per other event.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // The only accepted forms are target alone (2), target plus proxy (4), and target,
            // proxy and user (5). Anything else prints usage and exits with 2.
            if (args.Length != 2 && args.Length != 4 && args.Length != 5)
            {
                Console.Error.WriteLine("usage: TerminalExample HOST PORT [PROXY_HOST PROXY_PORT [USER]]");
                return 2;
            }
            // int.Parse throws on a port that is not a number.
            var target = new Briderix.Emulation.IPEndPoint { Address = Resolve(args[0]), Port = int.Parse(args[1]) };
            var proxy = new Proxy();
            if (args.Length > 2)
            {
                proxy.Type = ProxyType.Socks4;
                proxy.RemoteEndPoint = new Briderix.Emulation.IPEndPoint { Address = Resolve(args[2]), Port = int.Parse(args[3]) };
                // With four arguments the SOCKS4 user id is empty.
                proxy.Username = args.Length > 4 ? args[4] : string.Empty;
            }
            // The TCP connection goes to the proxy when one is given and straight to the target
            // otherwise.
            Briderix.Emulation.IPEndPoint first = proxy.Type == ProxyType.Socks4 ? proxy.RemoteEndPoint : target;

            using (var client = new TcpClient())
            {
                client.Connect(first.Address, first.Port);
                NetworkStream stream = client.GetStream();
                if (proxy.Type == ProxyType.Socks4)
                    new Socks4Protocol(proxy).Negotiate(stream, target, Encoding.ASCII);

                // The fourth argument is the reply to ENQ (0x05), which AnsiParserTests checks
                // with "ok". Here it is empty.
                var parser = new AnsiParser(Encoding.UTF8, CursorKeys.Normal, KeyPad.Numeric, string.Empty, NationalCharSet.US);
                parser.DisplayEvent = (s, e) => Console.Write(new string(e.Characters, 0, e.Length));
                parser.CursorEvent = (s, e) => Console.WriteLine("[cursor " + e + "]");
                parser.EraseEvent = (s, e) => Console.WriteLine("[erase " + e.Event + "]");
                parser.AttributeEvent = (s, e) => Console.WriteLine("[attributes " + string.Join(";", e.Attributes.Take(e.Length)) + "]");
                // Replies such as device attributes go back to the peer on the same stream that
                // feeds the parser.
                parser.WriteResponse = (s, e) => stream.Write(e.Response, e.Offset, e.Count);
                parser.SystemEvent = (s, e) => Console.WriteLine("[" + e.SystemEvent + "]");
                parser.ScreenEvent = (s, e) => Console.WriteLine("[screen " + e.EventType + "]");
                parser.CharsetEvent = (s, e) => Console.WriteLine("[charset G" + e.Register + "]");
                parser.ParserEvent = (s, e) => Console.WriteLine("[controls " + e.ControlBits + "]");
                parser.ReportEvent = (s, e) => Console.WriteLine("[report " + e.ReportEvent + "]");
                parser.PrinterControllerEvent = (s, e) => Console.WriteLine("[print " + e.Bytes.Length + " bytes]");

                byte[] buffer = new byte[4096];
                int read;
                // Read returns 0 when the peer closes, which ends the loop. A sequence cut between
                // two reads is completed by the next Write.
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    parser.Write(buffer, 0, read);
            }
            return 0;
        }

        static IPAddress Resolve(string host)
        {
            // Only IPv4 is taken because a SOCKS4 request carries a four-byte address. First
            // throws InvalidOperationException when the host has no IPv4 address.
            return Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
        }
    }
}
