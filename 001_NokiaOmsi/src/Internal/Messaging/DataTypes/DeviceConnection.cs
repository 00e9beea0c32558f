/*
 * Plain record for one device connection, serialized by .NET Remoting SOAP in the omsi-forum types
 * namespace, holding an identifier string, a flag for whether a phone is connected, and a
 * description.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;
namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    [Serializable]
    [ComVisible(true)]
    [SoapType(XmlElementName = "DeviceConnection", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "DeviceConnection", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    public class DeviceConnection
    {
        public String deviceConnectionId;
        public Boolean phoneConnected;
        public String description;
    }
}
