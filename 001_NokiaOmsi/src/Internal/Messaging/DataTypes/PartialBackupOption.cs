/*
 * SOAP record for one partial-backup choice, with an option identifier, a default flag and a
 * description.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.InteropServices;

namespace Nokia.Omsi.Internal.Messaging.DataTypes
{
    [Serializable]
    [ComVisible(true)]
    [SoapType(XmlElementName = "PartialBackupOption", XmlNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types", XmlTypeName = "PartialBackupOption", XmlTypeNamespace = "urn:http://www.omsi-forum.org/wsdl/2.0/types")]
    public class PartialBackupOption
    {
        public String optionID;
        /// <summary>
        /// The @ prefix lets the C# keyword serve as a field name; the field itself is named
        /// default.
        /// </summary>
        public bool @default;
        public String description;
    }
}
