/*
 * Performs proxy handshakes on an already open stream before terminal traffic flows through it.
 * ProxyProtocol holds the Proxy settings and a helper that keeps reading until a buffer fills.
 * Socks4Protocol builds a SOCKS4 connect request for the target endpoint and sends it. It turns
 * every reply other than granted into a ProtocolException.
 */
using System;
using System.IO;
using System.Text;
using Briderix.Emulation;

namespace Terminal.Internal {
    abstract class ProxyProtocol {
        protected Proxy proxy;

        internal abstract void Negotiate(Stream stream, IPEndPoint endPoint, Encoding encoding);

        internal ProxyProtocol(Proxy proxy) {
            this.proxy = proxy;
        }

        /// <summary>
        /// Reads until the buffer is full or the stream ends; returns the number of bytes read.
        /// </summary>
        internal int ReadFully(Stream stream, byte[] buffer) {
            int remaining = buffer.Length;
            int offset = 0;
            // Stream.Read may return fewer bytes than asked, so the loop keeps reading until a
            // read returns 0 or the buffer is full.
            int read = stream.Read(buffer, offset, remaining);
            remaining -= read;
            offset += read;
            while (read != 0 && remaining > 0) {
                read = stream.Read(buffer, offset, remaining);
                remaining -= read;
                offset += read;
            }
            return offset;
        }
    }

    class Socks4Protocol : ProxyProtocol {
        /// <summary>
        /// 1080 is the standard SOCKS port.
        /// </summary>
        public const int DefaultPort = 1080;

        public Socks4Protocol(Proxy proxy)
            : base(proxy) {
        }

        internal override void Negotiate(Stream stream, IPEndPoint endPoint, Encoding encoding) {
            byte[] user = encoding.GetBytes(proxy.Username);
            // The request is laid out as version 4, command 1, the port in two bytes high first,
            // four address bytes, the user id, then a zero terminator, which gives 9 fixed bytes.
            // For example, port 1080 is sent as 4 and 56.
            byte[] request = new byte[9 + user.Length];
            int index = 0;
            request[index++] = 4;
            request[index++] = 1;
            request[index++] = (byte)(endPoint.Port / 256);
            request[index++] = (byte)(endPoint.Port % 256);
            byte[] address = endPoint.Address.GetAddressBytes();
            address.CopyTo(request, index);
            index += 4;
            for (int i = 0; i < user.Length; i++)
                request[index++] = user[i];
            request[index] = 0;
            stream.Write(request, 0, request.Length);

            byte[] reply = new byte[8];
            // A reply cut short means the proxy closed the link, whatever its status byte says.
            if (ReadFully(stream, reply) < reply.Length)
                throw new ProtocolException(strings.Socks4RequestFailed);
            // Byte 1 of the 8-byte reply holds the status, and 90 means granted.
            switch (reply[1]) {
                case 90:
                    return;
                case 91:
                    // Statuses 91 to 93 read the stream to its end before throwing, while any
                    // other unknown status throws at once.
                    while (stream.ReadByte() != -1) { }
                    throw new ProtocolException(strings.Socks4RequestFailed);
                case 92:
                    while (stream.ReadByte() != -1) { }
                    throw new ProtocolException(strings.Socks4NoIdentd);
                case 93:
                    while (stream.ReadByte() != -1) { }
                    throw new ProtocolException(strings.Socks4IdInvalid);
                default:
                    throw new ProtocolException(strings.Socks4RequestFailed);
            }
        }
    }
}
