/*
 * Client-side proxy for the data package manager service of the service layer, reached over .NET
 * Remoting. The constructor builds the object URL from the base URL and the class's type name,
 * configures the RemotingClientProxy base with it and obtains a transparent proxy through
 * Activator.GetObject into _tp. Each interface method then casts that proxy back to this class and
 * calls the same method on it, so the call is sent to the remote object and its long result and
 * out values come back from there.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.Remoting.Services;
using System.Runtime.Serialization.Formatters;

namespace Nokia.Omsi.Internal.Messaging.ExtendedDataPackageManagement.v10.Client
{
	/// <summary>
	/// These SoapType names and namespace must match the ones the service uses for the data package
	/// manager.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    [SoapType(XmlElementName="NokiaServiceLayerDataPackageManager1", XmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/", XmlTypeName="NokiaServiceLayerDataPackageManager1", XmlTypeNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/")]
    internal class RemotingNokiaServiceLayerDataPackageManager1Client : RemotingClientProxy, INslDataPackageManager1
    {
        /// <summary>
        /// Url must not be null, since EndsWith is called on it first; a base such as svc becomes
        /// svc/ and then svc/RemotingNokiaServiceLayerDataPackageManager1Client, using the runtime
        /// type's name.
        /// </summary>
        public RemotingNokiaServiceLayerDataPackageManager1Client(string Url)
        {
            if( !Url.EndsWith("/") )
                Url = Url + "/";
            System.Type type = this.GetType();
            // ConfigureProxy and Activator.GetObject receive the same type and URL, so the
            // configuration and _tp refer to one endpoint.
            ConfigureProxy(type, Url + type.Name);
            _tp = Activator.GetObject(type, Url + type.Name);
        }

        /// <summary>
        /// Exposes the remoting proxy held in _tp for callers that need the raw reference.
        /// </summary>
        public object RemotingReference
        {
            get { return _tp; }
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="SetModeResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/")]
        public long SetMode(long Mode)
        {
            // Calling through _tp rather than this sends the call across remoting; calling the
            // method on this would re-enter this same wrapper without end.
            return ((RemotingNokiaServiceLayerDataPackageManager1Client) _tp).SetMode(Mode);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="GetModeResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/")]
        public long GetMode(out long Mode)
        {
            // The out value is filled by the remote call and carried back to the caller by
            // remoting.
            return ((RemotingNokiaServiceLayerDataPackageManager1Client) _tp).GetMode(out Mode);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="GetStorageDirectoryResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/")]
        public long GetStorageDirectory(out string storageDirectory)
        {
            return ((RemotingNokiaServiceLayerDataPackageManager1Client) _tp).GetStorageDirectory(out storageDirectory);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="SetStorageDirectoryResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/")]
        public long SetStorageDirectory(string DirectoryPath)
        {
            return ((RemotingNokiaServiceLayerDataPackageManager1Client) _tp).SetStorageDirectory(DirectoryPath);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="GetSearchDirectoryListResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/")]
        public long GetSearchDirectoryList(out string[] DirectoryPaths)
        {
            // DirectoryPaths is whatever array the service returns; this wrapper adds no checks or
            // copying.
            return ((RemotingNokiaServiceLayerDataPackageManager1Client) _tp).GetSearchDirectoryList(out DirectoryPaths);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="SetSearchDirectoryListResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/datapackagemanager1/")]
        public long SetSearchDirectoryList(string[] DirectoryPaths)
        {
            return ((RemotingNokiaServiceLayerDataPackageManager1Client) _tp).SetSearchDirectoryList(DirectoryPaths);
        }
    }
}
