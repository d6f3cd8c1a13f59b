using System;
using System.ComponentModel;
using System.Net;

namespace Briderix.Emulation {
    /// <summary>
    /// Address and port of a host, settable in the property grid like Proxy.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class IPEndPoint {
        public IPEndPoint() {
            Address = IPAddress.Loopback;
        }

        [Description("The IP address of the host.")]
        public IPAddress Address { get; set; }

        [DefaultValue(0)]
        [Description("The TCP port of the host.")]
        public int Port { get; set; }
    }
}
