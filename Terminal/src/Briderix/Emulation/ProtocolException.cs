using System;

namespace Briderix.Emulation {
    /// <summary>
    /// Raised when a proxy refuses or breaks its negotiation.
    /// </summary>
    [Serializable]
    public class ProtocolException : Exception {
        public ProtocolException(string message)
            : base(message) {
        }
    }
}
