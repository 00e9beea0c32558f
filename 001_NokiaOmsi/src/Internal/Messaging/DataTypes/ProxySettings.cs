/*
 * SOAP record for proxy configuration, holding the address, port, user name, password and
 * auto-configuration script, all as strings.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;
namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    #region Client Types
    [Serializable]
    [ComVisible(true)]
    [SoapType(XmlElementName = "ProxySettings", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "ProxySettings", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    public class ProxySettings
    {
        public string address;
        /// <summary>
        /// The port is a string, not a number, so this record enforces no numeric range on it.
        /// </summary>
        public string port;
        public string userName;
        public string password;
        public string autoConfigScript;
    }
    #endregion    
}
