/*
 * SOAP record describing a variant package, with software and release version strings, a product
 * code, a description and two 64-bit identifiers. Unlike the omsi-forum records, it is mapped to
 * the service layer common types namespace.
 */
using System;
using System.Runtime.Remoting.Metadata;

namespace Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager
{
    [Serializable]
    [SoapType(XmlElementName = "NslVariantPackageInfo", XmlNamespace = "http://www.nokia.com/servicelayer/common_types1/", XmlTypeName = "NslVariantPackageInfo", XmlTypeNamespace = "http://www.nokia.com/servicelayer/common_types1/")]
    public class NslVariantPackageInfo
    {
        [SoapField(Embedded = true)]
        public String strSwVersion;
        [SoapField(Embedded = true)]
        public String strReleaseVersion;
        [SoapField(Embedded = true)]
        public String strProductCode;
        [SoapField(Embedded = true)]
        public String strVariantPackageDescription;
        /// <summary>
        /// Both identifiers are Int64, so values beyond the 32-bit range are carried without loss.
        /// </summary>
        [SoapField(Embedded = true)]
        public Int64 lPostiReleaseId;
        [SoapField(Embedded = true)]
        public Int64 lPostiVariantPackageId;
    }        
}
