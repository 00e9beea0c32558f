/*
 * Receives event callbacks from the service layer over .NET Remoting with SOAP formatting and
 * hands each one to the router of the action it belongs to. Every method takes the same path:
 * parse the action id string into a Guid, ask SessionTracker for the extended router registered
 * for that id, cast it to ExtendedMessageRouter and forward the remaining arguments. The class
 * keeps no state of its own; SessionTracker is the shared link between an action started elsewhere
 * and the callbacks that report on it. Deriving from MarshalByRefObject lets remoting invoke it by
 * reference.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using Nokia.Omsi.Internal.Messaging.DataTypes;


namespace Nokia.Omsi.Internal.Messaging.Extended.v10.Server
{
    /// <summary>
    /// The SoapType names and namespace set the XML element and type names that incoming SOAP
    /// messages use for this class.
    /// </summary>
    [Serializable]
	[System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.Remoting.Metadata.SoapType(XmlElementName="NokiaServiceLayerOmsiExEvents1", XmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/", XmlTypeName="NokiaServiceLayerOmsiExEvents1", XmlTypeNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
    internal class NokiaServiceLayerOmsiExEvents1Server : MarshalByRefObject
    {
        /// <summary>
        /// Each SoapMethod attribute fixes the response element name and namespace for its
        /// callback; SoapAction is empty on all of them.
        /// </summary>
        [SoapMethod(SoapAction="", ResponseXmlElementName="ActionFailedResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
        public void ActionFailed(string ActionId, int ResultCode, string Description)
        {
            // new Guid throws FormatException for a string that is not a Guid and
            // ArgumentNullException for null, so a malformed callback fails before any router
            // lookup.
            Guid actionId = new Guid(ActionId);
            // The cast throws InvalidCastException if the object registered for this action is not
            // an ExtendedMessageRouter.
            ExtendedMessageRouter extendedRouter = (ExtendedMessageRouter)SessionTracker.GetExtendedRouter(actionId);
            extendedRouter.ActionFailed(actionId, ResultCode, Description);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="ProgressReportResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
        public void ProgressReport(string ActionId, int ActivityCode, string ActivityName, int ActivityProgress, int TotalActionProgress)
        {
            // Progress values pass through unchanged; no range checks are made on ActivityProgress
            // or TotalActionProgress here.
            Guid actionId = new Guid(ActionId);
            ExtendedMessageRouter extendedRouter = (ExtendedMessageRouter)SessionTracker.GetExtendedRouter(actionId);
            extendedRouter.ProgressReport(actionId, ActivityCode, ActivityName, ActivityProgress, TotalActionProgress);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="GetPhoneModelInfoAsyncResultResponse", ReturnXmlElementName="Result", XmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
        public void GetPhoneModelInfoAsyncResult(string ActionId, PhoneModelInformation PhoneModelInformation, string SalesName)
        {
            Guid actionId = new Guid(ActionId);
            ExtendedMessageRouter extendedRouter = (ExtendedMessageRouter)SessionTracker.GetExtendedRouter(actionId);
            extendedRouter.GetPhoneModelInfoResult(actionId, PhoneModelInformation);
        }

        [SoapMethod(SoapAction = "", ResponseXmlElementName = "WriteQueuedSettingsFilesToPhoneAsyncResultResponse", ReturnXmlElementName = "Result", XmlNamespace = "http://www.devicemaker.example/servicelayer/omsiextensionevents1/", ResponseXmlNamespace = "http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
        public void WriteQueuedSettingsFilesToPhoneAsyncResult(string ActionId)
        {
            // Only the action id is forwarded, so the router learns of this result from the call
            // alone.
            Guid actionId = new Guid(ActionId);
            ExtendedMessageRouter extendedRouter = (ExtendedMessageRouter)SessionTracker.GetExtendedRouter(actionId);
            extendedRouter.WriteQueuedSettingsFilesToPhoneResult(actionId);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="userInteractionResponse", ReturnXmlElementName="", XmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
        public void userInteraction(string actionID, int dialogCode, int dialogType, string dialogTitle, string dialogMessage, string[] texts, int choiceSet)
        {
            // The dialog code, type, title, message, text array and choice set reach
            // UserInteraction in the order they arrive.
            Guid actionId = new Guid(actionID);
            ExtendedMessageRouter extendedRouter = (ExtendedMessageRouter)SessionTracker.GetExtendedRouter(actionId);
            extendedRouter.UserInteraction(actionId, dialogCode, dialogType, dialogTitle, dialogMessage, texts, choiceSet);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="getPhoneTestDefinitionsResultResponse", ReturnXmlElementName="", XmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
        public void getPhoneTestDefinitionsResult(string actionID, SoapBase64Binary testDefinitions)
        {
            Guid actionId = new Guid(actionID);
            ExtendedMessageRouter extendedRouter = (ExtendedMessageRouter)SessionTracker.GetExtendedRouter(actionId);
            // Value unwraps the base64 payload into a byte array, so the router receives raw bytes
            // instead of the SOAP wrapper type.
            extendedRouter.GetPhoneTestDefinitionsResult(actionId, testDefinitions.Value);
        }

        [SoapMethod(SoapAction="", ResponseXmlElementName="phoneManualTestResultResponse", ReturnXmlElementName="", XmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/", ResponseXmlNamespace="http://www.devicemaker.example/servicelayer/omsiextensionevents1/")]
        public void phoneManualTestResult(string actionID, SoapBase64Binary fullResult)
        {
            Guid actionId = new Guid(actionID);
            ExtendedMessageRouter extendedRouter = (ExtendedMessageRouter)SessionTracker.GetExtendedRouter(actionId);
            // Same unwrapping as for test definitions: the full result arrives base64-encoded and
            // is passed on as bytes.
            extendedRouter.PhoneManualTestResult (actionId, fullResult.Value);
        }
    }
}
