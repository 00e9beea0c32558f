/*
 * Wire form of update information. It holds an array of firmware versions, the default given only
 * by its identifier string, the update recommendation as a raw Int32, and a flag for high level
 * update support.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;

namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    #region Client Type
    [Serializable]
    [SoapType(XmlElementName = "UpdateInformation", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "UpdateInformation", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    [ComVisible(true)]
    public class UpdateInformation
    {
        [SoapField(Embedded = true)]
        public FirmwareVersion[] firmwareVersions;
        public String defaultFirmwareVersionID;
        public Int32 firmwareUpdateRecommended;
        public bool highLevelUpdateSupported;
    }
    
    #endregion
}
