/*
 * SOAP record holding a phone's identifiers as three separate strings: IMEI number, ESN number and
 * MEID.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;

namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    #region Client Type
    [Serializable]
    [ComVisible(true)]
    [SoapType(XmlElementName = "PhoneIdentifier", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "PhoneIdentifier", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    public class PhoneIdentifier
    {
        public String IMEINumber;
        public String ESNNumber;
        public String MEID;
    }
    #endregion    
}
