/*
 * SOAP record for one connected phone. It nests an identifier record, the current firmware
 * version, an array of partial-backup options and a function-support record beside the hardware
 * id, model name and serial number strings.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.InteropServices;

namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    #region Client Types
    [Serializable]
    [SoapType(XmlElementName = "PhoneInformation", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "PhoneInformation", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    [ComVisible(true)]
    public class PhoneInformation
    {
        [SoapField(Embedded = true)]
        public PhoneIdentifier phoneID;
        [SoapField(Embedded = true)]
        public FirmwareVersion firmwareVersion;
        public string hardwareID;
        public string modelName;
        public string serialNumber;
        [SoapField(Embedded = true)]
        public PartialBackupOption[] partialBackupOptions;
        [SoapField(Embedded = true)]
        public FunctionSupport supportedFunctions;
        /// <summary>
        /// SoapBase64Binary carries the model image as bytes encoded in base64 text within the XML.
        /// </summary>
        public SoapBase64Binary modelImage;
    }
    
    #endregion
    
}
