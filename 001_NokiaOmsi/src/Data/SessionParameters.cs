namespace Nokia.Omsi.Data
{
    /// <summary>
    /// This class represents the parameters for the ServiceProvider's session.
    /// 
    /// </summary>
    public class SessionParameters
    {
        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>The language.</value>
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>The country.</value>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [offline mode].
        /// </summary>
        /// <value><c>true</c> if [offline mode]; otherwise, <c>false</c>.</value>
        public bool OfflineMode { get; set; }

        /// <summary>
        /// Gets or sets the proxy settings.
        /// </summary>
        /// <value>The proxy settings.</value>
        public ProxySettings ProxySettings { get; set; }

        /// <summary>
        /// Gets or sets the client web service URL.
        /// </summary>
        /// <value>The client web service URL.</value>
        public string ClientWebServiceURL { get; set; }
    }
}
