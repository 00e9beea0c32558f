/*
 * Client-side remoting proxy for the download manager events interface, whose methods carry
 * failures, progress and the outcomes of login, logout and package and product code queries, each
 * keyed by session ID. Each method casts _tp to this class and invokes the same method, so the
 * call goes out through the remoting layer as a SOAP message described by its SoapMethod
 * attribute, and each returns an int. Unlike the request client, the constructor only configures
 * the proxy with the object URL and does not itself call Activator.GetObject.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Messaging;
using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;

namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Client
{
	// Events from Service Layer
    [SoapType(XmlElementName = "NokiaServiceLayerDownloadManager1", XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/", XmlTypeName = "NokiaServiceLayerDownloadManager1", XmlTypeNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
	[ComVisible(true)]
	class RemotingNokiaServiceLayerDownloadManagerEvents1Client : RemotingClientProxy, INslDownloadManagerEvents1
    {
        /// <summary>
        /// A null Url throws at EndsWith; otherwise a slash is added if missing and the class name
        /// is appended to form the object URL passed to ConfigureProxy.
        /// </summary>
        public RemotingNokiaServiceLayerDownloadManagerEvents1Client(string Url)
        {
            if (!Url.EndsWith("/"))
            {
                Url = Url + "/";
            }
            Type type = GetType();
            ConfigureProxy(type, Url + type.Name);
        }

        /// <summary>
        /// Exposes the proxy object that the forwarding methods call through, for code that needs
        /// the remoting reference itself.
        /// </summary>
        public object RemotingReference
        {
            get { return _tp; }
        }

        /// <summary>
        /// The simplest failure report, carrying only the session, a numeric code and a
        /// description.
        /// </summary>
        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "ActionFailedResponse",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int ActionFailed(string SessionID, int Code, string Description)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).ActionFailed(SessionID, Code, Description);
        }

        /// <summary>
        /// Adds localization text, a type number and a Windows API error code and description to
        /// the fields carried by ActionFailed.
        /// </summary>
        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "ActionFailed2Response",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int ActionFailed2(string SessionID, int Code, string Description, string Localization, int Type, string WinApiError, string WinApiDescription)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).ActionFailed2(SessionID, Code, Description, Localization, Type, WinApiError, WinApiDescription);
        }

        /// <summary>
        /// Same fields as ActionFailed2 with an ActionId in second place, so every argument after
        /// SessionID shifts one position; callers must keep this order.
        /// </summary>
        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "ActionFailed3Response",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int ActionFailed3(string SessionID, int ActionId, int Code, string Description, string Localization, int Type, string WinApiError, string WinApiDescription)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).ActionFailed3(SessionID, ActionId, Code, Description, Localization, Type, WinApiError, WinApiDescription);
        }

        /// <summary>
        /// Reports an activity code, an activity name, a progress value and the downloaded size;
        /// ProgressReport2 adds the total size as a sixth argument.
        /// </summary>
        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "ProgressReportResponse",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int ProgressReport(string SessionID, int ActivityCode, string ActivityName, int ActivityProgress, int DownloadedSize)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).ProgressReport(SessionID, ActivityCode, ActivityName, ActivityProgress, DownloadedSize);
        }

        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "ProgressReport2Response",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int ProgressReport2(string SessionID, int ActivityCode, string ActivityName, int ActivityProgress, int DownloadedSize, int TotalSize)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).ProgressReport2(SessionID, ActivityCode, ActivityName, ActivityProgress, DownloadedSize, TotalSize);
        }

        /// <summary>
        /// ActionId is a long here but an int in ActionFailed3, so an id above Int32.MaxValue, for
        /// example 2147483648, fits only in this result.
        /// </summary>
        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "Login3ResultResponse",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int Login3Result(string SessionID, long ActionId)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).Login3Result(SessionID, ActionId);
        }

        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "LogoutResultResponse",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int LogoutResult(string SessionID)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).LogoutResult(SessionID);
        }

        /// <summary>
        /// Carries an array of NslVariantPackageInfo, the type the request client preloads for
        /// SOAP, together with the ShowNewest value as a long.
        /// </summary>
        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "GetVariantPackagesInfoResultResponse",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int GetVariantPackagesInfoResult(string SessionID, NslVariantPackageInfo[] VariantPackagesInfo, long ShowNewest)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).GetVariantPackagesInfoResult(SessionID, VariantPackagesInfo, ShowNewest);
        }

        /// <summary>
        /// Delivers the product codes for a session as a string array, which may be null or empty;
        /// no check is made here.
        /// </summary>
        [SoapMethod(
			SoapAction = "",
			ResponseXmlElementName = "GetListOfProductCodesResultResponse",
			ReturnXmlElementName = "Result",
			XmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/",
			ResponseXmlNamespace = "http://www.vendor.example/servicelayer/downloadmanagerevents1/")]
        public int GetListOfProductCodesResult(string SessionID, string[] ProductCodes)
        {
            return ((RemotingNokiaServiceLayerDownloadManagerEvents1Client)_tp).GetListOfProductCodesResult(SessionID, ProductCodes);
        }
    }
}
