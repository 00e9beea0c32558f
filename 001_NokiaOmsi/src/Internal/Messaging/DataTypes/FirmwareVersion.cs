/*
 * SOAP record for one firmware version, holding an identifier, a version string, a product
 * configuration and a description as public strings that the serializer reads and writes directly.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;
namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    #region Client Types
    [Serializable]
    [ComVisible(true)]
    [SoapType(XmlElementName = "FirmwareVersion", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "FirmwareVersion", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    public class FirmwareVersion
    {
        public String firmwareVersionID;
        public String version;
        public String productConfiguration;
        public String description;
    }
    #endregion
   
}
