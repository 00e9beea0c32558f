using System;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Messaging;
namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
    /// <summary>
    /// Port Manager
    /// </summary>
    [SoapType(XmlElementName = "NokiaServiceLayerPortManager1", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", XmlTypeName = "NokiaServiceLayerPortManager1", XmlTypeNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
    [ComVisible(true)]
	internal class RemotingNokiaServiceLayerPortManager1 : RemotingClientProxy, INslPortManager
    {
        /// <summary>
        /// Builds the port-manager proxy. A trailing slash is added so the type name forms the last
        /// path segment of the endpoint URL.
        /// </summary>
        public RemotingNokiaServiceLayerPortManager1(string url)
        {
            if (!url.EndsWith("/"))
                url += "/";
            Type _jtype = this.GetType();
            ConfigureProxy(_jtype, url + _jtype.Name);
            _tp = Activator.GetObject(_jtype, url + _jtype.Name);
        }

        public object RemotingReference
        {
            get { return _tp; }
        }

        [SoapMethod(SoapAction = "", ResponseXmlElementName = "GetPortResponse", ReturnXmlElementName = "Result", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public long GetPort()
        {
            // The call goes through the remoting transparent proxy and is carried out by the
            // service layer, not locally.
            long _jret = ((RemotingNokiaServiceLayerPortManager1)_tp).GetPort();
            return _jret;
        }

        [SoapMethod(SoapAction = "", ResponseXmlElementName = "FreePortResponse", ReturnXmlElementName = "Result", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public long FreePort(long Port)
        {
            // Returns the service layer's long result code. Its meaning is defined by the remote
            // side.
            long _jret = ((RemotingNokiaServiceLayerPortManager1)_tp).FreePort(Port);
            return _jret;
        }

        [SoapMethod(SoapAction = "", ResponseXmlElementName = "RegisterPortResponse", ReturnXmlElementName = "Result", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public long RegisterPort(long Port)
        {
            long _jret = ((RemotingNokiaServiceLayerPortManager1)_tp).RegisterPort(Port);
            return _jret;
        }

        /// <summary>
        /// The response element for the return value is "ServerURL", not "Result" as in the other
        /// methods. It must stay matched to the server contract.
        /// </summary>
        [SoapMethod(SoapAction = "", ResponseXmlElementName = "GetServiceResponse", ReturnXmlElementName = "ServerURL", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public String GetService(String InterfaceName)
        {
            String _jret = ((RemotingNokiaServiceLayerPortManager1)_tp).GetService(InterfaceName);
            return _jret;
        }

        /// <summary>
        /// GetAllServices
        /// </summary>
        [SoapMethod(SoapAction = "", ResponseXmlElementName = "GetAllServicesResponse", ReturnXmlElementName = "ServerURLs", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public String[] GetAllServices(String InterfaceName)
        {
            // Returns every server URL registered for the interface name, under the "ServerURLs"
            // element.
            String[] _jret = ((RemotingNokiaServiceLayerPortManager1)_tp).GetAllServices(InterfaceName);
            return _jret;
        }
    }
}
