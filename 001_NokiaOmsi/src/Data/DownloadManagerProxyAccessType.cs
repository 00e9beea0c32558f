namespace Nokia.Omsi.Data
{
    /// <summary>
    /// This enumeration defines the proxy access types.
    /// </summary>
    public enum DownloadManagerProxyAccessType
    {
        /// <summary>
        /// Pre-configured proxy
        /// </summary>
        Preconfig = 0,
        /// <summary>
        /// Direct connection with no proxy
        /// </summary>
        Direct = 1,
        /// <summary>
        /// Proxy server configured by Download Manager
        /// </summary>
        Proxy = 3
    }
}
