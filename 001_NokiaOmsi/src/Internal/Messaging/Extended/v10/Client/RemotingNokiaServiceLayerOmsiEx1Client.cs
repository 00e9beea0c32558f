/*
 * Client-side SOAP remoting proxy for the INslOmsiEx1 extension service. The constructor builds an
 * endpoint URL from a base URL and the runtime type name, configures the inherited
 * RemotingClientProxy, stores a transparent proxy in _tp and preloads the SOAP mappings of the two
 * data types the messages carry. Each interface method then casts _tp back to this class and calls
 * the same-named method on it, so the call becomes a SOAP request whose result is read as its
 * SoapMethod attribute describes. The constructor must run before any call, because every method
 * depends on _tp.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Messaging;
using Nokia.Omsi.Internal.Messaging.DataTypes.Extended;

namespace Nokia.Omsi.Internal.Messaging.Extended.v10.Client
{
	/// <summary>
	/// ComVisible exposes the class to COM. SoapType fixes the XML namespace and the element and
	/// type names used when this type appears in SOAP messages, and these must match what the
	/// service expects.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[System.Runtime.Remoting.Metadata.SoapTypeAttribute(XmlTypeNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlElementName="NokiaServiceLayerOmsiEx1", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlTypeName="NokiaServiceLayerOmsiEx1")]
	internal class RemotingNokiaServiceLayerOmsiEx1Client : System.Runtime.Remoting.Services.RemotingClientProxy, INslOmsiEx1
	{
		/// <summary>
		/// Url is the service base address. It must not be null, because EndsWith is called on it
		/// before anything else.
		/// </summary>
		public RemotingNokiaServiceLayerOmsiEx1Client(string Url)
		{
			// Normalises the trailing slash so the type name is appended as its own path segment.
			// For example, a base ending in "svc" becomes "svc/" and then
			// "svc/RemotingNokiaServiceLayerOmsiEx1Client".
			if (!Url.EndsWith("/"))
				Url += "/";
			// GetType returns the runtime type, so a derived class would put its own name into the
			// endpoint URL.
			Type _type = this.GetType();
			// ConfigureProxy is inherited from RemotingClientProxy and is given the same type and
			// full URL that are used for the proxy below.
			ConfigureProxy(_type,Url+_type.Name);
			// Activator.GetObject returns a transparent proxy for the well-known object at this
			// URL without contacting it yet. The network is only reached when a method is first
			// invoked through _tp.
			_tp = Activator.GetObject(_type, Url + _type.Name);
			// Preloads the SOAP mapping for NslSettingsFile. LoadSettingsFromFile,
			// SaveSettingsToFile and QueueSettingsFile pass it as a parameter.
			System.Runtime.Remoting.SoapServices.PreLoad(typeof(NslSettingsFile));
			// Preloads the mapping for NslExtendedPhoneInfo, which GetExtendedPhoneInfo returns,
			// so the response can be deserialized into that type.
			System.Runtime.Remoting.SoapServices.PreLoad(typeof(NslExtendedPhoneInfo));
		}
		
		// ---- REF ----
		public object RemotingReference {
			// Returns the transparent proxy created in the constructor, typed only as object.
			get { return (object) _tp; }
		}
		
		/// <summary>
		/// The attribute names the response element and the element ("Result") that holds the
		/// returned int. Every method below follows this same pattern with its own names.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetUserGroupResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetUserGroup( 
				string NolUrl,
 				string NolUsername,
 				string NolPassword,
 				string PostiUrl,
 				string SessionId)
		{
            // _tp is the transparent proxy, so this call is intercepted and sent through remoting
            // to the endpoint rather than running this method body again locally. The int comes
            // back from the Result element.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetUserGroup(NolUrl, NolUsername, NolPassword, PostiUrl, SessionId);;
		}

		/// <summary>
		/// Forwards a port count together with the session ID, and returns the int from Result.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetUsbPortCountResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetUsbPortCount( 
				int NumberOfUsbPorts,
 				string SessionId)
		{
            // Same forwarding through _tp as in SetUserGroup.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetUsbPortCount(NumberOfUsbPorts, SessionId);;
		}

		/// <summary>
		/// The flag is sent as an int, not a bool, exactly as passed in by the caller.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetDeadPhoneRecoveryResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetDeadPhoneRecovery( 
				int RecoveryEnabled,
 				string SessionId)
		{
            // Forwarded unchanged; the service's reply code is returned.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetDeadPhoneRecovery(RecoveryEnabled, SessionId);;
		}

		/// <summary>
		/// Like the other Set calls taking a flag, this one takes an int switch and the session ID.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetSimCardCheckResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetSimCardCheck( 
				int CheckEnabled,
 				string SessionId)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetSimCardCheck(CheckEnabled, SessionId);;
		}

		/// <summary>
		/// Takes an int switch and the session ID, like the other Set calls.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetProductBlockingResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetProductBlocking( 
				int BlockingEnabled,
 				string SessionId)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetProductBlocking(BlockingEnabled, SessionId);;
		}

		/// <summary>
		/// Sends two ints, a filter value and a downgrade switch, in one request.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetFirmwareVersionFilterResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetFirmwareVersionFilter( 
				int FirmwareVersionFilter,
 				int DowngradeEnabled,
 				string SessionId)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetFirmwareVersionFilter(FirmwareVersionFilter, DowngradeEnabled, SessionId);;
		}

		/// <summary>
		/// Takes an int option and the session ID.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetDownloadOptionalFilesResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetDownloadOptionalFiles( 
				int DownloadOptionalFiles,
 				string SessionId)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetDownloadOptionalFiles(DownloadOptionalFiles, SessionId);;
		}

		/// <summary>
		/// Takes no session ID or parameters. The returned int is read from the "Seconds" element,
		/// not from "Result".
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetModuleResponseTimeoutResponse", ReturnXmlElementName="Seconds", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int GetModuleResponseTimeout( 
				)
		{
            // Forwarded with no arguments.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).GetModuleResponseTimeout();;
		}

		/// <summary>
		/// Counterpart of GetModuleResponseTimeout. The value goes out as Seconds and the reply
		/// code comes back in Result.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetModuleResponseTimeoutResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetModuleResponseTimeout( 
				int Seconds)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetModuleResponseTimeout(Seconds);;
		}

		/// <summary>
		/// The int answer is read from the "PreservesUserData" element. It is scoped to a
		/// connection and a model identifier.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="DoesPreserveUserDataOverFlashResponse", ReturnXmlElementName="PreservesUserData", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int DoesPreserveUserDataOverFlash( 
				string ConnectionId,
 				string ModelIdentifier,
 				string SessionId)
		{
            // All three strings are forwarded in declaration order, which must match the service's
            // parameter order.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).DoesPreserveUserDataOverFlash(ConnectionId, ModelIdentifier, SessionId);;
		}

		/// <summary>
		/// Returns a string read from the "Psn" element rather than an int code.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetTerminalPsnResponse", ReturnXmlElementName="Psn", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public string GetTerminalPsn( 
				string ConnectionId,
 				string SessionId)
		{
            // A connection ID and a session ID are enough to address the device.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).GetTerminalPsn(ConnectionId, SessionId);;
		}

		/// <summary>
		/// Takes the same SessionId and ActionId pair as CancelAsyncCall. The two differ only in
		/// method and response element names.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="CancelOmsiAsyncCallResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int CancelOmsiAsyncCall( 
				string SessionId,
 				string ActionId)
		{
            // The ActionId identifies the earlier asynchronous call to cancel.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).CancelOmsiAsyncCall(SessionId, ActionId);;
		}

		/// <summary>
		/// Same signature as CancelOmsiAsyncCall, but mapped to a different SOAP method.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="CancelAsyncCallResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int CancelAsyncCall( 
				string SessionId,
 				string ActionId)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).CancelAsyncCall(SessionId, ActionId);;
		}

		/// <summary>
		/// Sends three descriptive strings plus the session ID in one request.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetApplicationInfoResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetApplicationInfo( 
				string ApplicationVendor,
 				string ApplicationName,
 				string ApplicationVersion,
 				string SessionId)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetApplicationInfo(ApplicationVendor, ApplicationName, ApplicationVersion, SessionId);;
		}

		/// <summary>
		/// Async-style call: the caller supplies an ActionId that identifies the operation. The
		/// immediate int from Result is only the reply to the request itself.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetPhoneModelInfoAsyncResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int GetPhoneModelInfoAsync( 
				string ConnectionId,
 				string ProductType,
 				string SessionId,
 				string ActionId)
		{
            // Forwarded in order: connection, product type, session, action.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).GetPhoneModelInfoAsync(ConnectionId, ProductType, SessionId, ActionId);;
		}

		/// <summary>
		/// Sends a URL string for the service to store against the session.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SetClientWebServiceUrlResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SetClientWebServiceUrl( 
				string ClientWebServiceUrl,
 				string SessionId)
		{
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SetClientWebServiceUrl(ClientWebServiceUrl, SessionId);;
		}

		/// <summary>
		/// The result is deserialized from the "OmsiExtendedPhoneInfo" element into
		/// NslExtendedPhoneInfo, which relies on the preload in the constructor.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="GetExtendedPhoneInfoResponse", ReturnXmlElementName="OmsiExtendedPhoneInfo", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public NslExtendedPhoneInfo GetExtendedPhoneInfo( 
				string ConnectionId,
 				string SessionId)
		{
            // Returns the deserialized object, not a status code.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).GetExtendedPhoneInfo(ConnectionId, SessionId);;
		}
		
		/// <summary>
		/// Sends an NslSettingsFile and returns the settings as a string from the "Settings"
		/// element.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="LoadSettingsFromFileResponse", ReturnXmlElementName="Settings", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public string LoadSettingsFromFile( 
				string ConnectionId,
 				NslSettingsFile SettingsFile,
 				string SessionId)
		{
            // NslSettingsFile is serialized using the mapping preloaded in the constructor.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).LoadSettingsFromFile(ConnectionId, SettingsFile, SessionId);;
		}

		/// <summary>
		/// Takes a settings string of the kind LoadSettingsFromFile returns, along with the target
		/// NslSettingsFile.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="SaveSettingsToFileResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int SaveSettingsToFile( 
				string ConnectionId,
 				NslSettingsFile SettingsFile,
 				string Settings,
 				string SessionId)
		{
            // Four arguments are forwarded in declaration order.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).SaveSettingsToFile(ConnectionId, SettingsFile, Settings, SessionId);;
		}

		/// <summary>
		/// Sends a settings file with the connection and session IDs, and returns an int from
		/// Result.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="QueueSettingsFileResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int QueueSettingsFile( 
				string ConnectionId,
 				NslSettingsFile SettingsFile,
 				string SessionId)
		{
            // Forwarded like the other settings-file calls.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).QueueSettingsFile(ConnectionId, SettingsFile, SessionId);;
		}

		/// <summary>
		/// Async-style call keyed by the caller's ActionId. It takes no settings file itself.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="WriteQueuedSettingsFilesToPhoneAsyncResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int WriteQueuedSettingsFilesToPhoneAsync( 
				string ConnectionId,
 				string SessionId,
 				string ActionId)
		{
            // Only connection, session and action IDs are sent.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).WriteQueuedSettingsFilesToPhoneAsync(ConnectionId, SessionId, ActionId);;
		}

		/// <summary>
		/// The only method here whose result is a long, read from Result.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="CompareVersionsResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public long CompareVersions( 
				string ConnectionId,
 				string Version1,
 				string Version2,
 				string SessionId)
		{
            // Both version strings are sent as given; the comparison happens remotely.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).CompareVersions(ConnectionId, Version1, Version2, SessionId);;
		}

		/// <summary>
		/// The session ID comes second in this signature, unlike most methods, so argument order
		/// matters when calling it.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="ManualRecoveryValidationResponse", ReturnXmlElementName="Result", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public int ManualRecoveryValidation( 
				string ConnectionId,
 				string SessionId,
 				string ProductType,
 				string ProductCode)
		{
            // Forwarded in the declared order: connection, session, product type, product code.
            return ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).ManualRecoveryValidation(ConnectionId, SessionId, ProductType, ProductCode);;
		}

		/// <summary>
		/// Void call with an empty ReturnXmlElementName, so no value is read from the response. The
		/// lower-case method name matches the SOAP element name.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="getPhoneTestDefinitionsResponse", ReturnXmlElementName="", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public void getPhoneTestDefinitions( 
				string deviceConnectionID,
 				string phoneModelName,
 				string sessionID,
 				string actionID)
		{
            ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).getPhoneTestDefinitions(deviceConnectionID, phoneModelName, sessionID, actionID);
		}

		/// <summary>
		/// Sends the test set as a byte array, serialized by the SOAP formatter, along with the
		/// session and action IDs.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="phoneManualTestResponse", ReturnXmlElementName="", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public void phoneManualTest( 
				string deviceConnectionID,
 				byte[] testSet,
 				string sessionID,
 				string actionID)
		{
            ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).phoneManualTest(deviceConnectionID, testSet, sessionID, actionID);
		}

		/// <summary>
		/// Void call that passes a numeric choice and a text result back under the given session
		/// and action IDs.
		/// </summary>
		[System.Runtime.Remoting.Metadata.SoapMethodAttribute(SoapAction="", ResponseXmlElementName="userInteractionResultResponse", ReturnXmlElementName="", ResponseXmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/", XmlNamespace="http://www.nokia.com/servicelayer/omsiextension1/")]
		public void userInteractionResult( 
				string sessionID,
 				int choiceID,
 				string textResult,
 				string actionID)
		{
            ((RemotingNokiaServiceLayerOmsiEx1Client)_tp).userInteractionResult(sessionID, choiceID, textResult, actionID);
		}

	}
}
