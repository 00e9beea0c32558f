/*
 * Receives download-manager event callbacks over .NET Remoting SOAP and hands each one to the
 * DownloadManagerMessageRouter for the session or action it belongs to. The class keeps no state
 * of its own. Every method follows the same path: look up a router through SessionTracker, cast
 * it, and forward the call. The lookup key depends on the method: most use the SessionID string,
 * while ActionFailed3 and Login3Result use the numeric ActionId. Older event variants forward to
 * the router's newer method and fill the fields they lack with empty strings or zeros, so the
 * router needs only one handler per event family.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.Remoting.Services;
using System.Security.Permissions;
using Nokia.Omsi.Internal.Messaging.DataTypes.DownloadManager;

namespace Nokia.Omsi.Internal.Messaging.ExtendedDownloadManager.v10.Server
{
    /// <summary>
    /// Implements the server-side 'NokiaServiceLayerDownloadManagerEvents1'-service that is used by the Message Router.
    /// </summary>
    [SoapTypeAttribute(XmlTypeNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", XmlTypeName = "NokiaServiceLayerDownloadManagerEvents1", XmlElementName = "NokiaServiceLayerDownloadManagerEvents1", XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/")]
    [ComVisible(true)]
    [Serializable]
    internal class NokiaServiceLayerDownloadManagerEvents1Server : MarshalByRefObject
    {
        /// <summary>
        /// The SOAP attribute on each method shares one XML namespace and an empty SoapAction, and
        /// gives the method its own response element name, so a renamed method needs its attribute
        /// updated too.
        /// </summary>
        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "ActionFailedResponse", SoapAction = "")]
        public void ActionFailed(string SessionID, int Code, string Description)
        {
            // Code = target error code

            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(SessionID);
            // This older event carries no localization, type or Windows API details. It is sent
            // down the router's ActionFailed2 path with "" for each missing string and 0 for Type,
            // and downstream handlers see those defaults.
            router.ActionFailed2(SessionID, Code, Description, "", 0, "", "");
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "ActionFailed2Response", SoapAction = "")]
        public void ActionFailed2(string SessionID, int Code, string Description, string Localization, int Type, string WinApiError, string WinApiDescription)
        {
            // Code = target error code

            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(SessionID);
            // All seven values pass through unchanged. The router is found by SessionID, just as
            // in ActionFailed.
            router.ActionFailed2(SessionID, Code, Description, Localization, Type, WinApiError, WinApiDescription);
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "ActionFailed3Response", SoapAction = "")]
        public void ActionFailed3(string SessionID, int ActionId, int Code, string Description, string Localization, int Type, string WinApiError, string WinApiDescription)
        {
            // Code = target error code

            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter((long)ActionId);
            // Unlike the other failure events, the router is looked up by ActionId widened to
            // long, not by SessionID. ActionFailed3 on the router also receives that ActionId, so
            // the failure can be tied to one action.
            router.ActionFailed3(SessionID, ActionId, Code, Description, Localization, Type, WinApiError, WinApiDescription);
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "ProgressReportResponse", SoapAction = "")]
        public void ProgressReport(string SessionID, int ActivityCode, string ActivityName, int ActivityProgress, int DownloadedSize)
        {
            // Legacy method, use ProgressReport2 instead

            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(SessionID);
            // This event has no total size, so it is forwarded as ProgressReport2 with TotalSize
            // 0. For example, a report of 500 downloaded reaches the router as DownloadedSize 500
            // and TotalSize 0.
            router.ProgressReport2(SessionID, ActivityCode, ActivityName, ActivityProgress, DownloadedSize, 0);
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "ProgressReport2Response", SoapAction = "")]
        public void ProgressReport2(string SessionID, int ActivityCode, string ActivityName, int ActivityProgress, int DownloadedSize, int TotalSize)
        {
            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(SessionID);
            // All six progress values pass through unchanged, including the real TotalSize, unlike
            // the older ProgressReport.
            router.ProgressReport2(SessionID, ActivityCode, ActivityName, ActivityProgress, DownloadedSize, TotalSize);
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "Login3ResultResponse", SoapAction = "")]
        public void Login3Result(string SessionID, long ActionId)
        {
            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(ActionId);
            // The ActionId already arrives as long and is used directly as the lookup key. The
            // router's LoginResult receives both the session and the action identifier.
            router.LoginResult(SessionID, ActionId);
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "LogoutResultResponse", SoapAction = "")]
        public void LogoutResult(string SessionID)
        {
            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(SessionID);
            // The router is found by the session being logged out, and only the SessionID is
            // forwarded.
            router.LogoutResult(SessionID);
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "GetVariantPackagesInfoResultResponse", SoapAction = "")]
        public void GetVariantPackagesInfoResult(string SessionID, NslVariantPackageInfo[] VariantPackagesInfo, long ShowNewest)
        {
            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(SessionID);
            // The router's GetVariantPackagesInfo2Result handles this older-named result. The
            // package array and the ShowNewest value are passed on as they arrive.
            router.GetVariantPackagesInfo2Result(SessionID, VariantPackagesInfo, ShowNewest);
        }

        [SoapMethodAttribute(XmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ReturnXmlElementName = "Result", ResponseXmlNamespace = "http://www.nokia.com/servicelayer/downloadmanagerevents1/", ResponseXmlElementName = "GetListOfProductCodesResultResponse", SoapAction = "")]
        public void GetListOfProductCodesResult(string SessionID, string[] ProductCodes)
        {
            // route message
            DownloadManagerMessageRouter router = (DownloadManagerMessageRouter)SessionTracker.GetDownloadManagerRouter(SessionID);
            // The product code array goes to the router's GetListOfProductCodes2Result unchanged,
            // together with the session that requested it.
            router.GetListOfProductCodes2Result(SessionID, ProductCodes);
        }
    }
}
