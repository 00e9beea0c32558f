/*
 * Forwards calls of the INslOmsiExEvents1 event interface to a remote object over .NET Remoting,
 * with SOAP element names fixed by attributes. The constructor turns a base URL into an object URL
 * and configures the transparent proxy held in the inherited _tp field. Every interface method
 * then casts _tp back to this class and calls the same method on it, so the proxy carries the call
 * to the remote endpoint and hands back its result unchanged. The proxy must be configured, as the
 * constructor does, before any method is called.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using Nokia.Omsi.Internal.Messaging.DataTypes;
using Nokia.Omsi.Internal.Messaging.Extended.v10.Client;

 				
namespace Nokia.Omsi.Internal.Messaging.Extended.v10.Client
{
        /// <summary>
        /// The SOAP type attribute sets the XML element and type names used when this type is
        /// serialized, so changing them changes the XML the remote side receives.
        /// </summary>
        [ComVisible(true)]
		[System.Runtime.Remoting.Metadata.SoapType(XmlElementName="NokiaServiceLayerOmsiExEvents1",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         XmlTypeName="NokiaServiceLayerOmsiExEvents1",
         XmlTypeNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
		internal class RemotingNokiaServiceLayerOmsiExEvents1Client : System.Runtime.Remoting.Services.RemotingClientProxy, INslOmsiExEvents1
		{
			
			/// <summary>
			/// Url must not be null, since EndsWith is called on it before anything else.
			/// </summary>
			public RemotingNokiaServiceLayerOmsiExEvents1Client(string Url)
			{
				// A slash is added only when missing, so the join below never doubles it: bases x
				// and x/ both yield x/RemotingNokiaServiceLayerOmsiExEvents1Client.
				if(!Url.EndsWith("/"))
					Url += "/";
				// GetType returns the runtime type, so a derived class would be connected under
				// its own type name instead.
				Type type = this.GetType();
				this.ConfigureProxy(type, Url + type.Name);
			}

      /// <summary>
      /// Returns the transparent proxy created by ConfigureProxy in the constructor, not this
      /// wrapper, typed as object.
      /// </summary>
      public object RemotingReference
      {
        get
        {
          return this._tp;
        }
      }

      /// <summary>
      /// Forwards an action failure for ActionId with its result code and description; the int
      /// returned is whatever the remote method returns.
      /// </summary>
      [System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="", 
         ResponseXmlElementName="ActionFailedResponse",
         ReturnXmlElementName="Result",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         ResponseXmlNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
			public  int ActionFailed(string  ActionId, int ResultCode, string  Description) {
				return  ((RemotingNokiaServiceLayerOmsiExEvents1Client)_tp).ActionFailed( ActionId,  ResultCode,  Description);
			}        
			/// <summary>
			/// Forwards one progress step; both progress values pass through as given, with no
			/// range check here.
			/// </summary>
			[System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="", 
         ResponseXmlElementName="ProgressReportResponse",
         ReturnXmlElementName="Result",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         ResponseXmlNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
			public  int ProgressReport(string  ActionId, int ActivityCode, string  ActivityName, int ActivityProgress, int TotalActionProgress) {
				return  ((RemotingNokiaServiceLayerOmsiExEvents1Client)_tp).ProgressReport( ActionId,  ActivityCode,  ActivityName,  ActivityProgress,  TotalActionProgress);
			}        
			[System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="", 
         ResponseXmlElementName="GetPhoneModelInfoAsyncResultResponse",
         ReturnXmlElementName="Result",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         ResponseXmlNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
			public  int GetPhoneModelInfoAsyncResult(string  ActionId, PhoneModelInformation  PhoneModelInformation, string  SalesName) {
				return  ((RemotingNokiaServiceLayerOmsiExEvents1Client)_tp).GetPhoneModelInfoAsyncResult( ActionId,  PhoneModelInformation,  SalesName);
			}        
			[System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="", 
         ResponseXmlElementName="WriteQueuedSettingsFilesToPhoneAsyncResultResponse",
         ReturnXmlElementName="Result",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         ResponseXmlNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
			public  int WriteQueuedSettingsFilesToPhoneAsyncResult(string  ActionId) {
				return  ((RemotingNokiaServiceLayerOmsiExEvents1Client)_tp).WriteQueuedSettingsFilesToPhoneAsyncResult( ActionId);
			}        
			/// <summary>
			/// Unlike the methods above, the return element name is empty, and the choice texts
			/// travel as a string array.
			/// </summary>
			[System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="", 
         ResponseXmlElementName="userInteractionResponse",
         ReturnXmlElementName="",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         ResponseXmlNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
			public  int userInteraction(string  actionID, int dialogCode, int dialogType, string  dialogTitle, string  dialogMessage, string [] texts, int choiceSet) {
				return  ((RemotingNokiaServiceLayerOmsiExEvents1Client)_tp).userInteraction( actionID,  dialogCode,  dialogType,  dialogTitle,  dialogMessage,  texts,  choiceSet);
			}        
			/// <summary>
			/// Returns nothing, so only the action ID and the byte array go to the remote side.
			/// </summary>
			[System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="", 
         ResponseXmlElementName="getPhoneTestDefinitionsResultResponse",
         ReturnXmlElementName="",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         ResponseXmlNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
			public  void getPhoneTestDefinitionsResult(string  actionID, byte[] testDefinitions) {
				 ((RemotingNokiaServiceLayerOmsiExEvents1Client)_tp).getPhoneTestDefinitionsResult( actionID,  testDefinitions);
			}        
			/// <summary>
			/// Like getPhoneTestDefinitionsResult, it passes an action ID and a byte array and
			/// returns nothing.
			/// </summary>
			[System.Runtime.Remoting.Metadata.SoapMethod(SoapAction="", 
         ResponseXmlElementName="phoneManualTestResultResponse",
         ReturnXmlElementName="",
         XmlNamespace="http://www.servicelayer.example/omsiextensionevents1/",
         ResponseXmlNamespace="http://www.servicelayer.example/omsiextensionevents1/")]
			public  void phoneManualTestResult(string  actionID, byte[] fullResult) {
				 ((RemotingNokiaServiceLayerOmsiExEvents1Client)_tp).phoneManualTestResult( actionID,  fullResult);
			}        
	}
}
