/*
 * Sends requests from the client to the extended service layer and turns its replies and events
 * back into results for waiting callers. The constructor opens a remote client to the given
 * endpoint and starts a local remoting host for incoming events. Long-running actions go through
 * three steps keyed by an action id: a start method records the session id, registers the
 * operation and makes the remote call; a Wait method blocks on the registered operation; and a
 * matching Result method, or ActionFailed, completes it. The settings and query methods instead
 * make one synchronous remote call and return its value directly. Every remote failure is rethrown
 * as CommunicationException, while argument and session checks run before the try blocks and reach
 * the caller unwrapped.
 */
using System;
using System.Collections.Concurrent;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal;
using Nokia.Omsi.Extended.v10;
using Nokia.Omsi.Internal.Messaging.Extended.v10.Server;
using Nokia.Omsi.Internal.Messaging.Extended.v10.Client;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Internal.Messaging.DataTypes.Extended;

namespace Nokia.Omsi.Internal.Messaging.Extended.v10
{
    /// <summary>
    /// This class should be a singleton. Contains communication logic between the client and NSL Extended.
    /// </summary>
    internal sealed class ExtendedMessageRouter : RouterBase, IExtendedMessageRouter
    {
        #region Methods

        #region Methods: Public and internal
        /// <summary>
        /// Creates the remote client and a local event host, then registers the router with the
        /// session tracker; disposing undoes the registration and stops the host. A null or empty
        /// endpoint throws ArgumentException before anything is created.
        /// </summary>
        internal ExtendedMessageRouter(ThreadSafeTracer tracer, string omsiExEndpoint, ushort clientPortNumberEx) : base(tracer)
        {
            // A fresh id per instance gives each router its own channel name, so two routers in
            // one process do not register the same remoting channel.
            channelId = Guid.NewGuid();
            if (string.IsNullOrEmpty(omsiExEndpoint)) { throw new ArgumentException("omsiExEndpoint"); }
            nokiaServiceLayerOmsiEx1Client = new RemotingNokiaServiceLayerOmsiEx1Client(omsiExEndpoint);
            this.omsiExEndpoint = omsiExEndpoint;
            // The channel name is the events namespace plus "-" plus the channel id; the object
            // URI is the class name, which SetClientWebServiceUrl later puts into the URL it sends
            // to the service.
            RemotingHostInitParameters parameters = new RemotingHostInitParameters(typeof(NokiaServiceLayerOmsiExEvents1Server), NslConsts.NSL_NAMESPACE_OMSI_EX_1_EVENTS + "-" + channelId, GetType().Name, tracer);
            parameters.PortNumber = clientPortNumberEx;
            // Singleton mode makes the remoting host serve every incoming event call with one
            // server object rather than a new object per call.
            parameters.Mode = System.Runtime.Remoting.WellKnownObjectMode.Singleton;
            host = new RemotingHost(parameters);
            // Registration comes last, so a router whose client or host creation throws is never
            // added to the session tracker.
            SessionTracker.RegisterExtendedRouter(this);
        }

        /// <summary>
        /// Starts the model info lookup; the caller then blocks on WaitGetPhoneModelInfoResult with
        /// the same action id, and GetPhoneModelInfoResult or ActionFailed ends the wait.
        /// </summary>
        internal void GetPhoneModelInfo(MessageRoutingParameters<PhoneModelInformation> args, string productType, Connection connection, String sessionId)
        {
            // The session id is kept for this action because UserInteractionResult sends it back
            // to the service without receiving it as a parameter.
            sessionIDs[args.ActionId] = sessionId;
            VerifySessionAndConnectionId(sessionId, connection);
            if (productType == null) { throw new ArgumentNullException("productType"); }
            // The operation is registered before the remote call so that it already exists when
            // the service reports a result or failure for this action id.
            Operations.RegisterOperation<PhoneModelInformation>(args);

            Tracer.TraceVerbose("GetPhoneModelInfo:{0}{1}{0}{2}", Environment.NewLine, args, productType);

            try
            {
                // The action id travels as a string and comes back with the result, which is how
                // the reply is matched to this operation.
                nokiaServiceLayerOmsiEx1Client.GetPhoneModelInfoAsync(connection.Id, productType, sessionId,
                    args.ActionId.ToString());
            }
            catch (Exception ex)
            {
                // Only a failing remote call is wrapped here; null arguments and failed session
                // checks have already thrown their own exceptions above.
                throw new CommunicationException("GetPhoneModelInfoAsync failed.", ex);
            }
        }

        /// <summary>
        /// Blocks until the operation registered by GetPhoneModelInfo is completed or failed, and
        /// returns the value stored on completion.
        /// </summary>
        internal PhoneModelInformation WaitGetPhoneModelInfoResult(Guid actionId)
        {
            Tracer.TraceVerbose("Waiting GetPhoneModelInfo result for actionId:{0}", actionId);
            return Operations.WaitOperationCompletion<PhoneModelInformation>(actionId);
        }

        internal void GetPhoneModelInfoResult(Guid actionId, Internal.Messaging.DataTypes.PhoneModelInformation phoneModelInformation)
        {
            // Converts the transport type into the public type, taking the image from the model
            // image's Value and the six support flags from GetFunctionSupport.
            PhoneModelInformation omsiPhoneModelInformation =
                new PhoneModelInformation(phoneModelInformation.modelName, phoneModelInformation.connectionHardware,
                                          GetFunctionSupport(phoneModelInformation.supportedFunctions),
                                          phoneModelInformation.modelImage.Value);

            Tracer.TraceVerbose("GetPhoneModelInfo completed:{0}ActionId:{1} {0}Phone model info: {2}", Environment.NewLine, actionId, phoneModelInformation);
            // The stored session id is dropped once the action finishes, since it is only needed
            // for user interaction replies while the action runs.
            sessionIDs.TryRemove(actionId, out _);
            Operations.SetOperationAsComplete(actionId, omsiPhoneModelInformation, true);
        }

        /// <summary>
        /// Copies the transport flags in a fixed order: usage, backup, partial backup, recovery,
        /// settings and self test.
        /// </summary>
        private FunctionSupport GetFunctionSupport(Internal.Messaging.DataTypes.FunctionSupport functionSupport)
        {
            return new FunctionSupport(functionSupport.usageSupported,
                                                functionSupport.backupSupported,
                                                functionSupport.partialbackupSupported,
                                                functionSupport.recoverySupported,
                                                functionSupport.settingsSupported,
                                                functionSupport.selftestSupported);
        }

        /// <summary>
        /// Starts writing the settings files previously queued with QueueSettingsFile; it follows
        /// the same record, register and call steps as GetPhoneModelInfo.
        /// </summary>
        internal void WriteQueuedSettingsFilesToPhone(MessageRoutingParameters<string> args, Connection connection,
            String sessionId)
        {
            sessionIDs[args.ActionId] = sessionId;
            VerifySessionAndConnectionId(sessionId, connection);
            Operations.RegisterOperation<string>(args);

            Tracer.TraceVerbose("GetPhoneModelInfo:{0}{1}", Environment.NewLine, args);

            try
            {
                nokiaServiceLayerOmsiEx1Client.WriteQueuedSettingsFilesToPhoneAsync(connection.Id, sessionId,
                    args.ActionId.ToString());
            }
            catch (Exception ex)
            {
                throw new CommunicationException("WriteQueuedSettingsFilesToPhone failed.", ex);
            }
        }

        /// <summary>
        /// Waits only for completion; the value the operation completes with is discarded.
        /// </summary>
        internal void WaitWriteQueuedSettingsFilesToPhoneResult(Guid actionId)
        {
            Tracer.TraceVerbose("Waiting WriteQueuedSettingsFilesToPhone result for actionId:{0}", actionId);
            Operations.WaitOperationCompletion<string>(actionId);
        }

        internal void WriteQueuedSettingsFilesToPhoneResult(Guid actionId)
        {
            Tracer.TraceVerbose("GetPhoneModelInfo completed:{0}Action Id:{1}", Environment.NewLine, actionId);
            sessionIDs.TryRemove(actionId, out _);
            // There is no payload for this action, so the action id's string form is stored as the
            // result value.
            Operations.SetOperationAsComplete(actionId, actionId.ToString(), false);
        }

        /// <summary>
        /// This method should be called when client application wants to block.
        /// The operation is similar with GetPhoneModelInfo operation.
        /// </summary>
        internal void GetPhoneTestDefinitions(MessageRoutingParameters<byte[]> args, string phoneModelName,
            Connection connection, String sessionId)
        {
            sessionIDs[args.ActionId] = sessionId;
            VerifySessionAndConnectionId(sessionId, connection);
            if (phoneModelName == null) { throw new ArgumentNullException("phoneModelName"); }
            Operations.RegisterOperation<byte[]>(args);

            Tracer.TraceVerbose("GetPhoneTestDefinitions:{0}{1}{0}{2}", Environment.NewLine, args, phoneModelName);

            try
            {
                // Although this call carries no Async suffix, the result is still delivered
                // through GetPhoneTestDefinitionsResult and fetched with
                // WaitGetPhoneTestDefinitionsResult.
                nokiaServiceLayerOmsiEx1Client.getPhoneTestDefinitions(connection.Id,
                    phoneModelName, sessionId,
                    args.ActionId.ToString());
            }
            catch (Exception ex)
            {
                throw new CommunicationException("GetPhoneTestDefinitions failed.", ex);
            }
        }

        internal byte[] WaitGetPhoneTestDefinitionsResult(Guid actionId)
        {
            Tracer.TraceVerbose("Waiting GetPhoneTestDefinitions result for actionId:{0}", actionId);
            return Operations.WaitOperationCompletion<byte[]>(actionId);
        }

        /// <summary>
        /// Stores the raw test definition bytes as the operation result without parsing them.
        /// </summary>
        internal void GetPhoneTestDefinitionsResult(Guid actionId, byte[] testDefinitions)
        {
            Tracer.TraceVerbose("GetPhoneTestDefinitions completed:{0}ActionId:{1}", Environment.NewLine, actionId);
            sessionIDs.TryRemove(actionId, out _);
            Operations.SetOperationAsComplete(actionId, testDefinitions, true);
        }

        /// <summary>
        /// Starts a manual test with the given test set bytes; a null test set throws after the
        /// session id has been recorded but before the operation is registered.
        /// </summary>
        internal void PhoneManualTest(MessageRoutingParameters<byte[]> args,
            byte[] testSet, Connection connection, String sessionId)
        {
            sessionIDs[args.ActionId] = sessionId;
            VerifySessionAndConnectionId(sessionId, connection);
            if (testSet == null) { throw new ArgumentNullException("testSet"); }
            Operations.RegisterOperation<byte[]>(args);

            Tracer.TraceVerbose("PhoneManualTest:{0}{1}{0}", Environment.NewLine, args);

            try
            {
                nokiaServiceLayerOmsiEx1Client.phoneManualTest(connection.Id,
                    testSet, sessionId, args.ActionId.ToString());
            }
            catch (Exception ex)
            {
                throw new CommunicationException("PhoneManualTest failed.", ex);
            }
        }

        internal byte[] WaitPhoneManualTestResult(Guid actionId)
        {
            Tracer.TraceVerbose("Waiting PhoneManualTest result for actionId:{0}", actionId);
            return Operations.WaitOperationCompletion<byte[]>(actionId);
        }

        /// <summary>
        /// The full result bytes are handed to the waiting caller unchanged.
        /// </summary>
        internal void PhoneManualTestResult(Guid actionId, byte[] fullResult)
        {
            Tracer.TraceVerbose("PhoneManualTest completed:{0}ActionId:{1} {0}", Environment.NewLine, actionId);
            sessionIDs.TryRemove(actionId, out _);
            Operations.SetOperationAsComplete(actionId, fullResult, true);
        }

        /// <summary>
        /// Builds a dialog request from the service's values and passes it to the operation with
        /// this action id; it does not complete or fail that operation.
        /// </summary>
        internal void UserInteraction(Guid actionId, int dialogCode, int dialogType, string dialogTitle, string dialogMessage,
                              string[] texts, int choiceSet)
        {
            UserInteraction userInteraction = new UserInteraction(dialogCode, dialogType, dialogTitle,
                                                                  dialogMessage, texts, choiceSet);

            Tracer.TraceVerbose("UserInteractionEventHandler:{0}Args:{1}", Environment.NewLine, userInteraction);

            Operations.SendUserInteractionRequest(actionId, userInteraction);
        }

        /// <summary>
        /// Uses the session id stored by the asynchronous start call of this action, not one passed
        /// in.
        /// </summary>
        internal void UserInteractionResult(int choiceID, string textResult, Guid actionID)
        {
            if (textResult == null) { throw new ArgumentNullException("textResult"); }
            Tracer.TraceVerbose("UserInteractionResult:{0}Choice id:{1}{0}Text result: {2}", Environment.NewLine, choiceID, textResult);

            try
            {
                // The interaction is marked as handled locally before the answer is sent to the
                // service.
                Operations.SetUserInteractionAsCompleted(actionID);
                // The session id comes from the one stored when the action started; an action id
                // with no stored entry makes the indexer throw, and that is wrapped as
                // CommunicationException.
                nokiaServiceLayerOmsiEx1Client.userInteractionResult(sessionIDs[actionID], choiceID, textResult, actionID.ToString());
            }
            catch (Exception ex)
            {
                throw new CommunicationException("UserInteractionResult failed.", ex);
            }
        }

        /// <summary>
        /// Sends three NOL values and one Posti URL from the user group with the session id, and
        /// returns the service's integer reply unchanged.
        /// </summary>
        internal int SetUserGroup(Nokia.Omsi.Extended.v10.UserGroup userGroup, String sessionId)
        {
            VerifySessionId(sessionId);
            if (userGroup == null) { throw new ArgumentNullException("usergroup"); }

            Tracer.TraceVerbose("SetUserGroup:{0}User group:{1}{0}Session Id:{2}", Environment.NewLine, userGroup, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetUserGroup(
                    userGroup.NolUrl1,
                    userGroup.NolUsername1,
                    userGroup.NolPassword1,
                    userGroup.PostiUrl1,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetUserGroup failed.", ex);
            }
        }

        internal int SetUsbPortCount(int numberOfUsbPorts, string sessionId)
        {
            VerifySessionId(sessionId);
            // Zero or a negative count throws ArgumentException here, so for example 0 is rejected
            // and 1 is sent on.
            if (numberOfUsbPorts < 1) { throw new ArgumentException("The number of ports must be higher than 0."); }

            Tracer.TraceVerbose("SetUsbPortCount:{0}Number of ports:{1}{0}Session Id:{2}", Environment.NewLine, numberOfUsbPorts, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetUsbPortCount(
                    numberOfUsbPorts,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetUsbPortCount failed.", ex);
            }
        }

        /// <summary>
        /// The enable flag is sent as given; no range check is made on it, and the same holds for
        /// the other integer setting methods below.
        /// </summary>
        internal int SetDeadPhoneRecovery(int recoveryEnabled, string sessionId)
        {
            VerifySessionId(sessionId);

            Tracer.TraceVerbose("SetDeadPhoneRecovery:{0}Recovery enabled:{1}{0}Session Id:{2}", Environment.NewLine, recoveryEnabled, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetDeadPhoneRecovery(
                    recoveryEnabled,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetDeadPhoneRecovery failed.", ex);
            }
        }

        internal int SetSimCardCheck(int checkEnabled, string sessionId)
        {
            VerifySessionId(sessionId);

            Tracer.TraceVerbose("SetSimCardCheck:{0}Check enabled:{1}{0}Session Id:{2}", Environment.NewLine, checkEnabled, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetSimCardCheck(
                    checkEnabled,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetSimCardCheck failed.", ex);
            }
        }

        internal int SetProductBlocking(int blockingEnabled, string sessionId)
        {
            VerifySessionId(sessionId);

            Tracer.TraceVerbose("SetProductBlocking:{0}Blocking enabled:{1}{0}Session Id:{2}", Environment.NewLine, blockingEnabled, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetProductBlocking(
                    blockingEnabled,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetProductBlocking failed.", ex);
            }
        }

        /// <summary>
        /// Both the filter value and the downgrade flag are sent as given, together with the
        /// session id.
        /// </summary>
        internal int SetFirmwareVersionFilter(int firmwareVersionFilter, int downgradeEnabled, string sessionId)
        {
            VerifySessionId(sessionId);

            Tracer.TraceVerbose("SetFirmwareVersionFilter:{0}Firmware version filter: {1}{0}Session Id: {2}{0}Downgrade enabled: {3}", Environment.NewLine, firmwareVersionFilter, sessionId, downgradeEnabled);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetFirmwareVersionFilter(
                    firmwareVersionFilter,
                    downgradeEnabled,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetFirmwareVersionFilter failed.", ex);
            }
        }

        internal int SetDownloadOptionalFiles(int DownloadOptionalFiles, string sessionId)
        {
            VerifySessionId(sessionId);

            Tracer.TraceVerbose("SetDownloadOptionalFiles:{0}Download optional files: {1}{0}Session Id: {2}", Environment.NewLine, DownloadOptionalFiles, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetDownloadOptionalFiles(
                    DownloadOptionalFiles,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetDownloadOptionalFiles failed.", ex);
            }
        }

        /// <summary>
        /// Asks the service for its module response timeout in whole seconds and wraps it as a
        /// TimeSpan.
        /// </summary>
        internal TimeSpan GetModuleResponseTimeout()
        {
            try
            {
                // A reply of 90 becomes a TimeSpan of 00:01:30.
                return new TimeSpan(0, 0, nokiaServiceLayerOmsiEx1Client.GetModuleResponseTimeout());
            }
            catch (Exception ex)
            {
                throw new CommunicationException("GetModuleResponseTimeout failed.", ex);
            }
        }

        /// <summary>
        /// Sets the local wait timeout and then sends the same timeout to the service in seconds.
        /// </summary>
        internal int SetModuleResponseTimeout(TimeSpan timeout)
        {
            // The local wait timeout is set before the remote call and is not put back if that
            // call throws.
            SetWaitTimeout(timeout);

            try
            {
                // Convert.ToInt32 rounds to the nearest whole second with ties going to the even
                // number, so 1.4 s is sent as 1, 2.5 s as 2 and 3.5 s as 4; a value too large for
                // an int overflows and is wrapped as CommunicationException.
                return nokiaServiceLayerOmsiEx1Client.SetModuleResponseTimeout(Convert.ToInt32(timeout.TotalSeconds));
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetModuleResponseTimeout failed.", ex);
            }
        }

        /// <summary>
        /// Returns the service's integer answer for the given model identifier on this connection;
        /// a null or empty identifier throws ArgumentException.
        /// </summary>
        internal int DoesPreserveUserDataOverFlash(Connection connection, string modelIdentifier, String sessionId)
        {
            VerifySessionAndConnectionId(sessionId, connection);
            if (string.IsNullOrEmpty(modelIdentifier)) { throw new ArgumentException("modelIdentifier"); }

            Tracer.TraceVerbose("DoesPreserveUserDataOverFlash:{0}Model identifier:{1}{0}Session Id:{2}", Environment.NewLine, modelIdentifier, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.DoesPreserveUserDataOverFlash(
                    connection.Id,
                    modelIdentifier,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("DoesPreserveUserDataOverFlash failed.", ex);
            }
        }

        /// <summary>
        /// Returns the string the service gives for the phone on this connection.
        /// </summary>
        internal string GetTerminalPsn(Connection connection, String sessionId)
        {
            VerifySessionAndConnectionId(sessionId, connection);
            Tracer.TraceVerbose("GetTerminalPsn:{0}Session Id: {1}{0}Connection Id: {2}", Environment.NewLine, sessionId, connection.Id);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.GetTerminalPsn(connection.Id, sessionId);
            }
            catch (Exception ex)
            {
                throw new CommunicationException("GetTerminalPsn failed.", ex);
            }
        }

        /// <summary>
        /// Asks the service to cancel the action with this id in this session; this method does not
        /// fail or complete the local operation.
        /// </summary>
        internal int CancelOmsiAsyncCall(String sessionId, Guid actionId)
        {
            VerifySessionId(sessionId);

            Tracer.TraceVerbose("CancelOmsiAsyncCall:{0}Action Id:{1}{0}Session Id:{2}", Environment.NewLine, actionId, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.CancelOmsiAsyncCall(sessionId, actionId.ToString());
            }
            catch (Exception ex)
            {
                throw new CommunicationException("CancelOmsiAsyncCall failed.", ex);
            }
        }

        /// <summary>
        /// Same call shape as CancelOmsiAsyncCall but sent to the service's other cancel method.
        /// </summary>
        internal int CancelAsyncCall(String sessionId, Guid actionId)
        {
            VerifySessionId(sessionId);

            Tracer.TraceVerbose("CancelAsyncCall:{0}Action Id:{1}{0}Session Id:{2}", Environment.NewLine, actionId, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.CancelAsyncCall(sessionId, actionId.ToString());
            }
            catch (Exception ex)
            {
                throw new CommunicationException("CancelAsyncCall failed.", ex);
            }
        }

        /// <summary>
        /// Sends the vendor, name and version from the application info with the session id.
        /// </summary>
        internal int SetApplicationInfo(String sessionId, ApplicationInfo appInfo)
        {
            VerifySessionId(sessionId);

            if (appInfo == null) { throw new ArgumentNullException("appInfo"); }

            Tracer.TraceVerbose("SetApplicationInfo:{0}App info:{1}{0}Session Id:{2}", Environment.NewLine, appInfo, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetApplicationInfo(
                    appInfo.ApplicationVendor, appInfo.ApplicationName, appInfo.ApplicationVersion, sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetApplicationInfo failed.", ex);
            }
        }

        /// <summary>
        /// Tells the service where to send events: the URL of the local remoting host started in
        /// the constructor.
        /// </summary>
        internal int SetClientWebServiceUrl(String sessionId)
        {
            VerifySessionId(sessionId);

            string clientUri = new Uri("http://localhost:" + host.ListeningPortNumber + "/" + GetType().Name).ToString();

            Tracer.TraceVerbose("SetClientWebServiceUrl:{0}Client web service URL:{1}{0}Session Id:{2}", Environment.NewLine, clientUri, sessionId);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SetClientWebServiceUrl(
                    clientUri,
                    sessionId
                    );
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SetClientWebServiceUrl failed.", ex);
            }
        }

        /// <summary>
        /// Fetches the extended info for this connection and wraps it in the public type.
        /// </summary>
        internal ExtendedPhoneInfo GetExtendedPhoneInfo(Connection connection, String sessionId)
        {
            VerifySessionAndConnectionId(sessionId, connection);

            Tracer.TraceVerbose("GetExtendedPhoneInfo:{0}Session Id:{1}{0}Connection Id: {2}", Environment.NewLine, sessionId, connection.Id);

            try
            {
                NslExtendedPhoneInfo info = nokiaServiceLayerOmsiEx1Client.GetExtendedPhoneInfo(connection.Id, sessionId);
                // The wrapping runs inside the try block, so a failure while converting the reply
                // is also reported as CommunicationException.
                return new ExtendedPhoneInfo(info);
            }
            catch (Exception ex)
            {
                throw new CommunicationException("GetExtendedPhoneInfo failed.", ex);
            }
        }

        /// <summary>
        /// Converts the settings file to the service's type and returns the settings string the
        /// service reads from it.
        /// </summary>
        internal string LoadSettingsFromFile(Connection connection, PhoneSettingsFile settingsFile, String sessionId)
        {
            VerifySessionAndConnectionId(sessionId, connection);
            if (settingsFile == null) { throw new ArgumentNullException("settingsFile"); }

            Tracer.TraceVerbose("LoadSettingsFromFile:{0}Session Id:{1}{0}Connection Id: {2}", Environment.NewLine, sessionId, connection.Id);

            try
            {

                return nokiaServiceLayerOmsiEx1Client.LoadSettingsFromFile(connection.Id, GetNslSettingsFile(settingsFile), sessionId);
            }
            catch (Exception ex)
            {
                throw new CommunicationException("LoadSettingsFromFile failed.", ex);
            }
        }

        /// <summary>
        /// Writes the given settings string to the file through the service; a null settings string
        /// throws with the parameter name "values".
        /// </summary>
        internal int SaveSettingsToFile(Connection connection, PhoneSettingsFile settingsFile, string settings, String sessionId)
        {
            VerifySessionAndConnectionId(sessionId, connection);
            if (settings == null) { throw new ArgumentNullException("values"); }
            if (settingsFile == null) { throw new ArgumentNullException("settingsFile"); }

            Tracer.TraceVerbose("SaveSettingsToFile:{0}Session Id:{1}{0}Connection Id: {2}", Environment.NewLine, sessionId, connection.Id);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.SaveSettingsToFile(connection.Id, GetNslSettingsFile(settingsFile), settings, sessionId);
            }
            catch (Exception ex)
            {
                throw new CommunicationException("SaveSettingsToFile failed.", ex);
            }
        }

        /// <summary>
        /// Queues a settings file on the service; WriteQueuedSettingsFilesToPhone later writes the
        /// queued files to the phone.
        /// </summary>
        internal int QueueSettingsFile(Connection connection, PhoneSettingsFile settingsFile, string sessionId)
        {
            VerifySessionAndConnectionId(sessionId, connection);
            if (settingsFile == null) { throw new ArgumentNullException("settingsFile"); }

            Tracer.TraceVerbose("QueueSettingsFile:{0}Session Id:{1}{0}Connection Id: {2}", Environment.NewLine, sessionId, connection.Id);

            try
            {
                return nokiaServiceLayerOmsiEx1Client.QueueSettingsFile(connection.Id, GetNslSettingsFile(settingsFile), sessionId);
            }
            catch (Exception ex)
            {
                throw new CommunicationException("QueueSettingsFile failed.", ex);
            }
        }

        /// <summary>
        /// Shared by the load, save and queue methods; only the full path and the settings type are
        /// copied.
        /// </summary>
        private NslSettingsFile GetNslSettingsFile(PhoneSettingsFile phoneSettingsFile)
        {
            return new NslSettingsFile()
            {
                settingsFilePathName = phoneSettingsFile.FullPath,
                settingsType = phoneSettingsFile.Type
            };
        }

        #endregion

        #region Method Overrides
        #region Method Overrides: Public

        /// <summary>
        /// Ends an action with an error: the result code and description are stored as an
        /// ActionFailed and the operation is marked as failed, which ends any wait on it.
        /// </summary>
        public void ActionFailed(Guid actionId, int resultCode, string description)
        {
            ActionFailed actionFailed = new ActionFailed(resultCode, description);
            Tracer.TraceVerbose("Extended Message Router: Action failed:{0}Action Id:{1}{0}{2}{0}", Environment.NewLine, actionId, actionFailed);
            // As with the Result methods, the stored session id is removed when the action ends.
            sessionIDs.TryRemove(actionId, out _);
            Operations.SetOperationAsFailed(actionId, actionFailed);
        }

        /// <summary>
        /// Forwards progress for a running action without changing its state, so it may be called
        /// any number of times before the action ends.
        /// </summary>
        public void ProgressReport(Guid actionId, int activityCode, string activityName, int activityProgress, int totalActionProgress)
        {
            ProgressReport progressReport = new ProgressReport(activityCode, activityName, activityProgress, totalActionProgress);

            Tracer.TraceVerbose("ProgressEvent report:{0}Action Id:{1}{0}{2}", Environment.NewLine, actionId, progressReport);

            Operations.SendProgressReport(actionId, progressReport);
        }

        #endregion

        #region Method Overrides: Protected

        /// <summary>
        /// A second call returns at once; the disposed flag is set only after every step, so if one
        /// of them throws, a later call runs the steps again.
        /// </summary>
        public override void Dispose()
        {
            if (disposed) { return; }
            // The router is taken out of the session tracker before its host is stopped.
            SessionTracker.RemoveExtendedRouter(this);
            host.Dispose();
            base.Dispose();
            disposed = true;
        }
        #endregion
        #endregion
        #endregion
        #region Fields
        bool disposed;
        Guid channelId;
        /// <summary>
        /// Maps action ids to the session id each action started with; entries are added by the
        /// start methods and removed when the action completes or fails.
        /// </summary>
        ConcurrentDictionary<Guid, string> sessionIDs = new ConcurrentDictionary<Guid, string>();
        /// <summary>
        /// Local remoting host that receives events from the service; owned by this router and
        /// stopped in Dispose.
        /// </summary>
        Internal.Utils.RemotingHost host;
        #endregion
        /// <summary>
        /// Remote client for the extended service, created once in the constructor and used for
        /// every call.
        /// </summary>
        private INslOmsiEx1 nokiaServiceLayerOmsiEx1Client;
        private string omsiExEndpoint;
    }

}
