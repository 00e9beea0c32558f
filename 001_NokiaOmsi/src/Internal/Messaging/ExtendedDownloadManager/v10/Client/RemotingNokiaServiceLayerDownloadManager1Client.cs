/*
 * Client-side remoting proxy for the download manager service. The constructor turns a base URL
 * into an object URL, configures the base RemotingClientProxy and obtains a transparent proxy with
 * Activator.GetObject into _tp. Each request method then casts _tp to this class and calls the
 * same method on it, which the remoting layer sends as a SOAP call shaped by that method's
 * SoapMethod attribute, and returns the long result.
 */
using System;
using System.Runtime.Remoting.Metadata;
using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;

namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Client
{
	[SoapType(XmlElementName = "NokiaServiceLayerDownloadManager1", XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/", XmlTypeName = "NokiaServiceLayerDownloadManager1", XmlTypeNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/")]
	[ComVisible(true)]
	class RemotingNokiaServiceLayerDownloadManager1Client : RemotingClientProxy, INslDownloadManager1
	{
		public RemotingNokiaServiceLayerDownloadManager1Client(string Url)
		{
			// A null Url throws here at EndsWith. A base without a trailing slash gains one, so
			// the class name is never joined to the base without a separator.
			if (!Url.EndsWith("/"))
			{	 
				Url = Url + "/";
			}	    
			Type type = GetType();
			ConfigureProxy(type, Url + type.Name); 
			_tp = Activator.GetObject(type, Url + type.Name);

            // Registers the SOAP mapping declared by the SoapType attribute on
            // NslVariantPackageInfo before any call is made, so that type is recognized when it
            // appears in SOAP messages.
            SoapServices.PreLoad(typeof(NslVariantPackageInfo));
		}
 
		public object RemotingReference
		{
			get { return _tp; }
		}
		 
		[SoapMethod(
			 SoapAction = "",
			 ResponseXmlElementName = "SetProxyResponse",
			 ReturnXmlElementName = "Result",
			 XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/",
			 ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/")]
		public long SetProxy(long AccessType, string ProxyURL, string ProxyBypass)
		{
			// Calling through _tp rather than this sends the request to the remote object; calling
			// the same method on this would recurse without end.
			return ((RemotingNokiaServiceLayerDownloadManager1Client)_tp).SetProxy(AccessType, ProxyURL, ProxyBypass);
		}

		/// <summary>
		/// The expected response element is Login2Response, set independently of the method name
		/// Login3; the reply is matched by that element name.
		/// </summary>
		[SoapMethod(
			 SoapAction = "",
			 ResponseXmlElementName = "Login2Response",
			 ReturnXmlElementName = "Result",
			 XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/",
			 ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/")]
		public long Login3(long Application, string UserName, string Password, string CallbackUrl, long ActionId, string NolUrl, string PostiUrl, long Flags)
		{
			return ((RemotingNokiaServiceLayerDownloadManager1Client)_tp).Login3(Application, UserName, Password, CallbackUrl, ActionId, NolUrl, PostiUrl, Flags);
		}

		[SoapMethod(
			 SoapAction = "",
			 ResponseXmlElementName = "LogoutResponse",
			 ReturnXmlElementName = "Result",
			 XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/",
			 ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/")]
		public long Logout(string SessionID)
		{
			return ((RemotingNokiaServiceLayerDownloadManager1Client)_tp).Logout(SessionID);
		}

		[SoapMethod(
			 SoapAction = "",
			 ResponseXmlElementName = "GetVariantPackagesInfo2Response",
			 ReturnXmlElementName = "Result",
			 XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/",
			 ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/")]
		public long GetVariantPackagesInfo2(string SessionID, string TypeId, string MinimumSoftwareVersion, long Options, long DowngradeEnabled, long ShowNewest)
		{
			return ((RemotingNokiaServiceLayerDownloadManager1Client)_tp).GetVariantPackagesInfo2(SessionID, TypeId, MinimumSoftwareVersion, Options, DowngradeEnabled, ShowNewest);
		}

        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "GetListOfProductCodes2Response",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanager1/")]
		public long GetListOfProductCodes2(string SessionID, string TypeId)
		{
			return ((RemotingNokiaServiceLayerDownloadManager1Client)_tp).GetListOfProductCodes2(SessionID, TypeId);
		}
	}
}
