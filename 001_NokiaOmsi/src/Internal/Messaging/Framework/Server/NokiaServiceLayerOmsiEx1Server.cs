/*
 * Exposes a remotable SOAP endpoint for extension calls. These set user groups, USB port count,
 * dead phone recovery, SIM card checks, module response timeout, application info and client web
 * service URL; query user-data preservation, terminal PSN and model images; and cancel
 * asynchronous calls. Deriving from MarshalByRefObject means remote callers work on this one
 * instance through a proxy, and ComVisible exposes it to COM. Every method shares one XML
 * namespace and an empty SoapAction. Most name their return element Result, while
 * GetModuleResponseTimeout uses Seconds and GetTerminalPsn uses Psn.
 */
namespace Nokia.Omsi.Internal.Messaging.Framework.Server {
    using System;

    /// <summary>
    /// SOAP server stub for the OMSI extension 1 service.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.Remoting.Metadata.SoapTypeAttribute(XmlElementName="NokiaServiceLayerOmsiEx1", XmlNamespace="http://servicelayer.example/omsiextension1/", XmlTypeName="NokiaServiceLayerOmsiEx1", XmlTypeNamespace="http://servicelayer.example/omsiextension1/")]
    internal class NokiaServiceLayerOmsiEx1Server: MarshalByRefObject {
        
        /// <summary>
        /// NolUrl and PostiUrl match the field names of NslUserGroup, so a group received from the
        /// download manager events service maps field by field onto these arguments. SessionId
        /// comes last.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetUserGroupResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void SetUserGroup(string NolUrl, string NolUsername, string NolPassword, string PostiUrl, string SessionId) { 
        }
        /// <summary>
        /// NumberOfUsbPorts is a plain signed int, and no range is applied to it here.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetUsbPortCountResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void SetUsbPortCount(int NumberOfUsbPorts, string SessionId) { 
        }
        /// <summary>
        /// RecoveryEnabled is an int flag rather than a bool, and SessionId follows it.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetDeadPhoneRecoveryResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void SetDeadPhoneRecovery(int RecoveryEnabled, string SessionId) { 
        }
        /// <summary>
        /// The argument order is reversed here, SessionId first and then CheckEnabled, so
        /// positional callers must not copy the order used by SetDeadPhoneRecovery.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetSimCardCheckResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void SetSimCardCheck(string SessionId, int CheckEnabled) { 
        }
        /// <summary>
        /// This call takes no session and names its return element Seconds, the same unit as the
        /// argument of SetModuleResponseTimeout.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetModuleResponseTimeoutResponse", ReturnXmlElementName="Seconds", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void GetModuleResponseTimeout() { 
        }
        /// <summary>
        /// Seconds is a signed int, and this stub applies no bound to it.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetModuleResponseTimeoutResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void SetModuleResponseTimeout(int Seconds) { 
        }
        /// <summary>
        /// The phone is identified by the ConnectionId and ModelIdentifier pair, the same pair that
        /// GetModelImageAsync takes.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="DoesPreserveUserDataOverFlashResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void DoesPreserveUserDataOverFlash(string ConnectionId, string ModelIdentifier, string SessionId) { 
        }
        /// <summary>
        /// The result is a string serialized under the Psn element instead of Result.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetTerminalPsnResponse", ReturnXmlElementName="Psn", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public string GetTerminalPsn(string ConnectionId, string SessionId) {
            return "";
        }
        /// <summary>
        /// CancelOmsiAsyncCall and CancelAsyncCall take the identical SessionId and ActionId pair,
        /// so only their SOAP element names tell them apart.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="CancelOmsiAsyncCallResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void CancelOmsiAsyncCall(string SessionId, string ActionId) { 
        }
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="CancelAsyncCallResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void CancelAsyncCall(string SessionId, string ActionId) { 
        }
        /// <summary>
        /// Vendor, name and version are passed as three separate strings ahead of SessionId.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetApplicationInfoResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void SetApplicationInfo(string ApplicationVendor, string ApplicationName, string ApplicationVersion, string SessionId) { 
        }
        /// <summary>
        /// Besides the connection and model, this call takes a SessionId and an ActionId, the same
        /// pair that both cancel methods accept.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetPhoneInfoAsyncResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void GetModelImageAsync(string ConnectionId, string ModelIdentifier, string SessionId, string ActionId) { 
        }
        /// <summary>
        /// Only the URL and SessionId travel with this call.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetClientWebServiceUrlResponse", ReturnXmlElementName="Result", XmlNamespace="http://servicelayer.example/omsiextension1/", ResponseXmlNamespace="http://servicelayer.example/omsiextension1/")]
        public void SetClientWebServiceUrl(string ClientWebServiceUrl, string SessionId) { 
        }
    }
}
