namespace Terminal.Internal {
    /// <summary>
    /// Messages for the SOCKS4 reply codes 91, 92 and 93; the first also stands for a short reply
    /// or an unknown code.
    /// </summary>
    static class strings {
        public const string Socks4RequestFailed = "SOCKS4 proxy: request rejected or failed.";
        public const string Socks4NoIdentd = "SOCKS4 proxy: request rejected, the proxy cannot reach identd on the client.";
        public const string Socks4IdInvalid = "SOCKS4 proxy: request rejected, identd reports a different user id.";
    }
}
