using System.Collections;
using System.Runtime.Remoting.Channels;

namespace Nokia.Omsi.Internal.Utils
{
    /// <summary>
    /// Server formatter sink provider through which the HTTP server channel deserializes the SOAP event calls.
    /// </summary>
    internal class ServerSinkProvider : SoapServerFormatterSinkProvider
    {
        /// <summary>
        /// Creates the provider. The base class is built with its parameterless constructor, because
        /// Mono's (IDictionary, ICollection) constructor does not accept null arguments.
        /// </summary>
        /// <param name="properties">Channel sink properties; not used.</param>
        /// <param name="providerData">Provider data; not used.</param>
        public ServerSinkProvider(IDictionary properties, ICollection providerData)
        {
        }
    }
}
