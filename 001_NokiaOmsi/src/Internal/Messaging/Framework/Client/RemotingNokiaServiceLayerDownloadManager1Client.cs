/*
 * Client-side proxy for the download manager service of the service layer, covering login and
 * logout, user groups, version checks, downloading and installing packets, and variant ids. The
 * constructor forms the object URL from the base URL and this class's type name and passes it to
 * ConfigureProxy of the RemotingClientProxy base. Each method casts the _tp reference to this
 * class and calls the same method on it, so the call goes to the remote object. Arguments and the
 * long result pass through unchanged, with no checks or conversions here.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.Remoting.Services;
using System.Runtime.Serialization.Formatters;

namespace Nokia.Omsi.Internal.Messaging.Framework.Client
{
	/// <summary>
	/// These SoapType names and namespace must match the ones the service uses for the download
	/// manager.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    [SoapType(XmlElementName="NokiaServiceLayerDownloadManager1", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", XmlTypeName="NokiaServiceLayerDownloadManager1", XmlTypeNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
    internal class RemotingNokiaServiceLayerDownloadManager1Client : RemotingClientProxy, INslDownloadManager
    {
        /// <summary>
        /// A null Url throws NullReferenceException at EndsWith; the slash is added only when
        /// missing, so base and base/ both yield
        /// base/RemotingNokiaServiceLayerDownloadManager1Client.
        /// </summary>
        public RemotingNokiaServiceLayerDownloadManager1Client(string Url)
        {
            if( !Url.EndsWith("/") )
                Url = Url + "/";
            System.Type type = this.GetType();
            // ConfigureProxy receives the runtime type and the full object URL built above.
            ConfigureProxy(type, Url + type.Name);
        }

        /// <summary>
        /// Returns _tp as held by the RemotingClientProxy base.
        /// </summary>
        public object RemotingReference
        {
            get { return _tp; }
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="LoginResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long Login(long Application, string UserName, string Password, string CallbackUrl, long Flags)
        {
            // Casting _tp back to this class and calling through it sends the call over remoting;
            // calling the method on this would recurse into this same wrapper.
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).Login(Application, UserName, Password, CallbackUrl, Flags);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="Login2Response", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long Login2(long Application, string UserName, string Password, string CallbackUrl, string NolUrl, string PostiUrl, long Flags)
        {
            // Login2 takes two extra URL strings, passed on in the declared position between
            // CallbackUrl and Flags.
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).Login2(Application, UserName, Password, CallbackUrl, NolUrl, PostiUrl, Flags);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="LogoutResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long Logout(string SessionID)
        {
            // The SessionID given to Logout, CheckVersion, Download, Install and GetVariantId is
            // forwarded verbatim; this class neither stores nor checks a session.
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).Logout(SessionID);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="GetUserGroupsResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long GetUserGroups(string CallbackUrl, long Flags)
        {
            // GetUserGroups takes no session id, only the callback URL and flags.
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).GetUserGroups(CallbackUrl, Flags);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="CheckVersionResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long CheckVersion(string SessionID, long InstallPacketType, string InstallPacketVersion, long Flags)
        {
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).CheckVersion(SessionID, InstallPacketType, InstallPacketVersion, Flags);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="DownloadResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long Download(string SessionID, long InstallPacketID, long Flags)
        {
            // Download and Install share one signature and differ only in the remote method they
            // reach.
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).Download(SessionID, InstallPacketID, Flags);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="InstallResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long Install(string SessionID, long InstallPacketID, long Flags)
        {
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).Install(SessionID, InstallPacketID, Flags);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="GetVariantIdResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/downloadmanager1/")]
        public long GetVariantId(string SessionID, string ProductCode, string ProductType, long Flags)
        {
            // Flags is forwarded as a plain long in every method here; this wrapper gives its bits
            // no meaning.
            return ((RemotingNokiaServiceLayerDownloadManager1Client) _tp).GetVariantId(SessionID, ProductCode, ProductType, Flags);
        }

     }
}
