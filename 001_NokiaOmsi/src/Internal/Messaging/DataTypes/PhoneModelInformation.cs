/*
 * SOAP record for a phone model rather than a single phone. It holds the model name, an array of
 * connection hardware names, the function-support record and a model image carried as base64
 * binary.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.InteropServices;

namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    [Serializable]
    [ComVisible(true)]
    [SoapType(XmlElementName = "PhoneModelInformation", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "PhoneModelInformation", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    public class PhoneModelInformation
    {
        public string modelName;
        [SoapField(Embedded = true)]
        public string[] connectionHardware;
        [SoapField(Embedded = true)]
        public FunctionSupport supportedFunctions;
        public SoapBase64Binary modelImage;

    }
}
