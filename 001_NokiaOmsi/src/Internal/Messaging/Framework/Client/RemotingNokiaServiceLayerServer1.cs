/*
 * Client-side .NET Remoting proxy for a service layer server that offers Stop, Ping, GetNamespaces
 * and GetServerInfoString. The constructor builds the endpoint address and passes it to
 * RemotingClientProxy.ConfigureProxy, which sets up the transparent proxy kept in _tp. Each method
 * then forwards to the same method on _tp, so the call leaves the process as a SOAP message shaped
 * by its SoapMethod attribute.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Services;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;

namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
    [SoapType(XmlElementName = "NokiaServiceLayerServer1", XmlNamespace = "http://www.nokia.com/servicelayer/server1/", XmlTypeName = "NokiaServiceLayerServer1", XmlTypeNamespace = "http://www.nokia.com/servicelayer/server1/")]
    [ComVisible(true)]
    internal class RemotingNokiaServiceLayerServer1 : RemotingClientProxy, INslServer
    {    
        public RemotingNokiaServiceLayerServer1(string Url)
        {
            // Ensures exactly one separator before the type name, so a base address of "svc" or
            // "svc/" gives "svc/RemotingNokiaServiceLayerServer1" either way. A null Url throws
            // NullReferenceException here.
            if (!Url.EndsWith("/"))
            {
                Url += "/";
            }
            // GetType returns the runtime type, so a subclass would put its own name in the
            // endpoint.
            System.Type thisType = this.GetType();
            ConfigureProxy(thisType, Url + thisType.Name);
       }

        public object RemotingReference
        {
            get
            {
                return _tp;
            }
        }

		/// <summary>
		/// The attribute names the reply element and the element that holds the return value, here
		/// Result inside StopResponse. Ping reads Port and GetNamespaces reads Namespaces in the
		/// same way.
		/// </summary>
		[SoapMethod(
             SoapAction = "",
             ResponseXmlElementName = "StopResponse",
             ReturnXmlElementName = "Result",
             XmlNamespace = "http://www.nokia.com/servicelayer/server1/",
             ResponseXmlNamespace = "http://www.nokia.com/servicelayer/server1/")]
        public Int64 Stop()
        {
            // Calling through the transparent proxy sends a remote message instead of recursing
            // into this method.
            return ((RemotingNokiaServiceLayerServer1)_tp).Stop();
        }

 		[SoapMethod(
             SoapAction = "",
             ResponseXmlElementName = "PingResponse",
             ReturnXmlElementName = "Port",
             XmlNamespace = "http://www.nokia.com/servicelayer/server1/",
             ResponseXmlNamespace = "http://www.nokia.com/servicelayer/server1/")]
        public Int64 Ping()
        {
            return ((RemotingNokiaServiceLayerServer1)_tp).Ping();
        }

 		[SoapMethod(
             SoapAction = "",
             ResponseXmlElementName = "GetNamespacesResponse",
             ReturnXmlElementName = "Namespaces",
             XmlNamespace = "http://www.nokia.com/servicelayer/server1/",
             ResponseXmlNamespace = "http://www.nokia.com/servicelayer/server1/")]
        public String[] GetNamespaces()
        {
            return ((RemotingNokiaServiceLayerServer1)_tp).GetNamespaces();
        }

 		[SoapMethod(
             SoapAction = "",
             ResponseXmlElementName = "GetServerInfoStringResponse",
             ReturnXmlElementName = "InformationString",
             XmlNamespace = "http://www.nokia.com/servicelayer/server1/",
             ResponseXmlNamespace = "http://www.nokia.com/servicelayer/server1/")]
        public String GetServerInfoString(String InformationName)
        {
            return ((RemotingNokiaServiceLayerServer1)_tp).GetServerInfoString(InformationName);
        }
    }
}
