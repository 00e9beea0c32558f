/*
 * SOAP record of session options, holding language and country strings, an offline-mode flag,
 * nested proxy settings and the URL of a client web service.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;
namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    #region Client Types
    
    [Serializable]
    [SoapType(XmlElementName = "SessionParameters", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "SessionParameters", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    [ComVisible(true)]
    public class SessionParameters
    {
        public string language;
        public string country;
        public bool offlineMode;
        [SoapField(Embedded = true)]
        public ProxySettings proxySettings;
        public string clientWebServiceURL;
    }
    
    #endregion
    
}
