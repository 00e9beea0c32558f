/*
 * Exposes a remotable SOAP endpoint whose methods receive download-manager notifications: progress
 * reports, action failures, login, login2 and logout results, user groups, version checks,
 * download and install results, and variant IDs. The class derives from MarshalByRefObject, so
 * remote callers reach one server-side instance through a proxy instead of a copy, and ComVisible
 * makes it reachable from COM as well. Each SoapMethodAttribute names the response element as the
 * method name plus Response and the return element as Result, in one shared XML namespace, with an
 * empty SoapAction.
 */
namespace Nokia.Omsi.Internal.Messaging.Framework.Server {
    using System;

    /// <summary>
    /// SOAP server stub for the download manager events service.
    /// </summary>
    [Serializable()]
    [System.Runtime.Remoting.Metadata.SoapTypeAttribute(XmlElementName="NokiaServiceLayerDownloadManagerEvents1", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", XmlTypeName="NokiaServiceLayerDownloadManagerEvents1", XmlTypeNamespace="http://servicelayer.example/downloadmanagerevents1/")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    internal class NokiaServiceLayerDownloadManagerEvents1 : MarshalByRefObject {
        
        /// <summary>
        /// ActivityCode, ActivityProgress and DownloadedSize arrive as 64-bit long values, which
        /// are wider than int.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="ProgressReportResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void ProgressReport(string SessionID, long ActivityCode, string ActivityName, long ActivityProgress, long DownloadedSize) { 
        }
        /// <summary>
        /// Code and Description carry the failure reported for the session named by SessionID.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="ActionFailedResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void ActionFailed(string SessionID, long Code, string Description) { 
        }
        /// <summary>
        /// LoginResult and Login2Result have the same signature, so only their SOAP element names
        /// tell the two notifications apart.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="LoginResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void LoginResult(string SessionID) { 
        }
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="Login2ResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void Login2Result(string SessionID) { 
        }
        /// <summary>
        /// Like the login results, this call carries only the session identifier.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="LogoutResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void LogoutResult(string SessionID) { 
        }
        /// <summary>
        /// Unlike the calls around it, this one has no SessionID. It receives an array of
        /// NslUserGroup, whose fields are serialized embedded in the message as their SoapField
        /// attributes specify.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetUserGroupsResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void GetUserGroupsResult(NslUserGroup[] UserGroups) { 
        }
        /// <summary>
        /// NewerVersionAvailable is a long rather than a bool. The install packet's ID, version,
        /// description and size follow in that parameter order.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="CheckVersionResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void CheckVersionResult(string SessionID, long NewerVersionAvailable, long InstallPacketID, string InstallPacketVersion, string InstallPacketDescription, long InstallPacketSize) { 
        }
        /// <summary>
        /// DownloadResult and InstallResult each pair a session with an InstallPacketID, the same
        /// ID type that CheckVersionResult reports.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="DownloadResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void DownloadResult(string SessionID, long InstallPacketID) { 
        }
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="InstallResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void InstallResult(string SessionID, long InstallPacketID) { 
        }
        /// <summary>
        /// VariantID is delivered as a long together with the session it belongs to.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetVariantIdResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/downloadmanagerevents1/", ResponseXmlNamespace="http://servicelayer.example/downloadmanagerevents1/")]
        public void GetVariantIdResult(string SessionID, long VariantID) { 
        }
    }
}
