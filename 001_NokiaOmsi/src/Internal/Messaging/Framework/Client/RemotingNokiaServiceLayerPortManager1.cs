/*
 * Internal remoting proxy for the service layer port manager, used to get, free and register ports
 * and to look up service URLs by interface name. The constructor builds the object URL from the
 * base URL and class name, configures the base RemotingClientProxy and gets a transparent proxy
 * with Activator.GetObject. Every method then forwards through that proxy as a SOAP call.
 */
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
        /// A null url throws at EndsWith; a missing trailing slash is added so the class name
        /// always follows a slash in the object URL.
        /// </summary>
        public RemotingNokiaServiceLayerPortManager1(string url)
        {
            if (!url.EndsWith("/"))
                url += "/";
            Type type = this.GetType();
            ConfigureProxy(type, url + type.Name);
            _tp = Activator.GetObject(type, url + type.Name);
        }

        public object RemotingReference
        {
            get { return _tp; }
        }

        [SoapMethod(SoapAction = "", ResponseXmlElementName = "GetPortResponse", ReturnXmlElementName = "Result", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public long GetPort()
        {
            // Casting _tp rather than calling on this sends the request to the remote object;
            // calling this method on itself would recurse without end.
            return ((RemotingNokiaServiceLayerPortManager1)_tp).GetPort();
        }

        [SoapMethod(SoapAction = "", ResponseXmlElementName = "FreePortResponse", ReturnXmlElementName = "Result", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public long FreePort(long Port)
        {
            return ((RemotingNokiaServiceLayerPortManager1)_tp).FreePort(Port);
        }

        [SoapMethod(SoapAction = "", ResponseXmlElementName = "RegisterPortResponse", ReturnXmlElementName = "Result", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public long RegisterPort(long Port)
        {
            return ((RemotingNokiaServiceLayerPortManager1)_tp).RegisterPort(Port);
        }

        /// <summary>
        /// The return value is read from a ServerURL element instead of the Result element that the
        /// port methods use.
        /// </summary>
        [SoapMethod(SoapAction = "", ResponseXmlElementName = "GetServiceResponse", ReturnXmlElementName = "ServerURL", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public String GetService(String InterfaceName)
        {
            return ((RemotingNokiaServiceLayerPortManager1)_tp).GetService(InterfaceName);
        }

        /// <summary>
        /// GetAllServices
        /// </summary>
        [SoapMethod(SoapAction = "", ResponseXmlElementName = "GetAllServicesResponse", ReturnXmlElementName = "ServerURLs", XmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/", ResponseXmlNamespace = "http://www.vendor.example/servicelayer/portmanager1/")]
        public String[] GetAllServices(String InterfaceName)
        {
            // Same lookup as GetService, but the reply is read from a ServerURLs element and
            // returned as an array of strings for the interface name.
            return ((RemotingNokiaServiceLayerPortManager1)_tp).GetAllServices(InterfaceName);
        }
    }
}
