/*
 * Holds the settings for reaching a server through a proxy: its type, endpoint and credentials.
 * Its attributes let a property grid expand and edit it, and let the designer serialize the
 * endpoint's contents.
 */
using System;
using System.ComponentModel;

namespace Briderix.Emulation {
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Proxy {
        /// <summary>
        /// Starts with no proxy, empty credentials and an empty endpoint, so no property begins as
        /// null.
        /// </summary>
        public Proxy() {
            Type = ProxyType.None;
            Password = Username = string.Empty;
            RemoteEndPoint = new IPEndPoint();
        }

        [Description("IPEndPoint of the server proxy to connect to.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IPEndPoint RemoteEndPoint { get; set; }

        [DefaultValue("")]
        [Description("The password to send to the server proxy. Not used for Socks4.")]
        public string Password { get; set; }

        [Description("The type of server proxy desired.")]
        [DefaultValue(ProxyType.None)]
        public ProxyType Type { get; set; }

        [DefaultValue("")]
        [Description("The username to send to the server proxy.")]
        public string Username { get; set; }
    }
}
