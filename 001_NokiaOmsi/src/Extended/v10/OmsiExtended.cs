using System;
using Nokia.Omsi.Module;
using System.Diagnostics.CodeAnalysis;
using Nokia.Omsi.Internal.Messaging.Extended.v10;
using Nokia.Omsi.Internal.Messaging;
using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Utils;
namespace Nokia.Omsi.Extended.v10
{
    /// <summary>
    /// A wrapper class that hides the communication logic for the Open Mobile SDK feature
    /// OMSi extended module.
    /// </summary>
    public sealed class OmsiExtended : IDisposable
    {
        #region Fields

        /// <summary>
        /// Supplies the SessionId sent with every router call. It is read at each call, so the
        /// session current at that moment is the one used.
        /// </summary>
        private IModule module;
        /// <summary>
        /// All requests and waits go through this router. It is created once in the constructor and
        /// never replaced.
        /// </summary>
        private ExtendedMessageRouter messageRouter;
        /// <summary>
        /// Every public method below except GetTerminalPsn traces a failure here before rethrowing
        /// it.
        /// </summary>
        private ThreadSafeTracer tracer;

        #endregion

        #region Ctor

        /// <summary>
        /// Creates a new instance of <see cref="OmsiExtended"></see> class.
        /// </summary>
        /// <param name="module">The OMSI extended module instance that created this library instance.</param>
        /// <param name="endpoint">The string of the remote communication endpoint from which to connect. 
        /// Normally the communication endpoint is acquired from the module as parameter.</param>
        /// <param name="clientPortNumberEx">The port number for the remote communication. 
        /// The port must be the value listed in the platform configuration file for OMSi Extended,
        /// variable CommPortOmsiClientEx_iPortNumber. For implementations as client-server communication
        /// the number must match the available port in the communications server.</param>
        /// <param name="tracer">Tracer instance used for debugging.</param>
        ///<exception cref="ArgumentException"></exception>
        ///<exception cref="ArgumentNullException"></exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OmsiExtended(IModule module, string endpoint, ushort clientPortNumberEx, ThreadSafeTracer tracer)
        {
            // module is not null-checked here. A null module only fails later, with
            // NullReferenceException, at the first call that reads SessionId.
            this.module = module;
            this.tracer = tracer;
            // The endpoint and port go only to the router; this class keeps neither.
            this.messageRouter = new ExtendedMessageRouter(tracer, endpoint, clientPortNumberEx);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the terminal's product serial number (PSN)
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <returns></returns>
        ///<exception cref="ServiceUnavailableException"/>
        public string GetTerminalPsn(Connection connection)
        {
            // Unlike the other methods this call has no try/catch, so a failure propagates without
            // being traced here.
            return this.messageRouter.GetTerminalPsn(connection, this.module.SessionId);
        }

        /// <summary>
        /// Sets application information to OMSi for server logging purposes.
        /// </summary>
        /// <param name="applicationInfo">Information about the usage of module.</param>
        ///<exception cref="ServiceUnavailableException"/>
        public void SetApplicationInfo(ApplicationInfo applicationInfo)
        {
            // Two requests are sent in order: the application info, then the client web service
            // URL. The second is sent only if the first returned 0.
            try
            {
                int result = this.messageRouter.SetApplicationInfo(this.module.SessionId, applicationInfo);
                if (result != 0)
                {
                    // A non-zero return code becomes an exception. The catch below traces it the
                    // same way as a failure thrown by the router.
                    throw new ServiceUnavailableException(String.Format(
                        "SetApplicationInfo returned unexpected response. Return code {0}.", result));
                }

                result = this.messageRouter.SetClientWebServiceUrl(this.module.SessionId);
                if (result != 0)
                {
                    throw new ServiceUnavailableException(String.Format(
                            "SetClientWebServiceUrl returned unexpected response. Return code {0}.", result));
                }
            }
            catch (Exception err)
            {
                this.tracer.TraceException(err);
                // throw; rethrows with the original stack trace, so callers see where the router
                // failed, not this line.
                throw;
            }
            
        }

        /// <summary>
        /// Sets how many USB ports can be used at the same time.
        /// </summary>
        /// <param name="portCount">Count of ports.</param>
        ///<exception cref="CommunicationException"/>
        public void SetUsbPortCount(int portCount)
        {
            try
            {
                // portCount is forwarded unchanged; no range check is made here.
                this.messageRouter.SetUsbPortCount(portCount, this.module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Enables / disables the omsi wake-on-radio recovery.
        /// </summary>
        /// <param name="recoveryEnabled">Set radio recovery enabled / disabled.</param>
        ///<exception cref="CommunicationException"/>
        public void SetDeadPhoneRecovery(bool recoveryEnabled)
        {
            try
            {
                // Convert.ToInt32 sends true as 1 and false as 0, because the router takes the
                // flag as an int.
                this.messageRouter.SetDeadPhoneRecovery(Convert.ToInt32(recoveryEnabled), this.module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Enables/disables SIM card presence check.
        /// </summary>
        /// <param name="checkEnabled">SIM card check enabled / disabled</param>
        ///<exception cref="CommunicationException"/>
        public void SetSimCardCheck(bool checkEnabled)
        {
            try
            {
                // Same 1/0 encoding of the flag as SetDeadPhoneRecovery.
                this.messageRouter.SetSimCardCheck(Convert.ToInt32(checkEnabled), this.module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Returns if flashing from source model to target model preserves the user data.
        /// </summary>
        /// <param name="omsiConnection">Information about the connection to terminal.</param>
        /// <param name="modelName">The model name of the model to be flashed.</param>
        /// <returns>True if user data preservation is possible and the data of a specific product code is preserved between these models.
        /// False if user data preservation cannot be guaranteed.</returns>
        ///<exception cref="CommunicationException"/>
        public bool CanPreserveUserDataOverFlash(Connection omsiConnection, string modelName)
        {
            try
            {
                return Convert.ToBoolean(this.messageRouter.DoesPreserveUserDataOverFlash(omsiConnection, modelName, module.SessionId));
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Preventes catastrophic flashing errors enables / disables the product blocking.
        /// </summary>
        /// <param name="blockingEnabled">Product blocking enabled / disabled</param>
        ///<exception cref="CommunicationException"/>
        public void SetProductBlocking(bool blockingEnabled)
        {
            try
            {
                // Same 1/0 encoding of the flag as SetDeadPhoneRecovery.
                this.messageRouter.SetProductBlocking(Convert.ToInt32(blockingEnabled), this.module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Set firmware Version filter.
        /// </summary>
        /// <param name="firmwareVersionFilter">Filter.</param>
        /// <param name="downgradeEnabled">Set information whether downgrade is enabled or not.
        /// Has effect only when new Flash is performed.</param>
        ///<exception cref="CommunicationException"/>
        public void SetFirmwareVersionFilter(FirmwareVersionFilter firmwareVersionFilter, bool downgradeEnabled)
        {
            try
            {
                // Asking for only the newest firmware while allowing downgrade is rejected before
                // anything is sent. Every other filter accepts either downgrade value. The
                // ArgumentException is traced by the catch like router failures.
                if (firmwareVersionFilter == FirmwareVersionFilter.OnlyNewestFirmwareVersion && downgradeEnabled)
                {
                    throw new ArgumentException("Illegal parameter combination.");
                }
                // The filter goes out as its numeric enum value, so renumbering
                // FirmwareVersionFilter changes what the router receives.
                this.messageRouter.SetFirmwareVersionFilter((int) firmwareVersionFilter, Convert.ToInt32(downgradeEnabled), this.module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Set optional files donwload enabled /disabled
        /// </summary>
        /// <param name="DownloadOptionalFiles"></param>
        ///<exception cref="CommunicationException"/>
        public void SetDownloadOptionalFiles(int DownloadOptionalFiles)
        {
            try
            {
                // The int is forwarded as given, with no check that it is only 0 or 1.
                this.messageRouter.SetDownloadOptionalFiles(DownloadOptionalFiles, module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Set user group.
        /// </summary>
        /// <param name="userGroup">The group of the user.</param>
        ///<exception cref="CommunicationException"/>
        public void SetUserGroup(UserGroup userGroup)
        {
            try
            {
                // Unlike the boolean setters, the enum is handed to the router as is rather than
                // converted to int.
                this.messageRouter.SetUserGroup(userGroup, module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Extended phone information is received and returned.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <returns>Extended phone info</returns>
        ///<exception cref="CommunicationException"/>
        ///<exception cref="ServiceUnavailableException"/>
        public ExtendedPhoneInfo GetExtendedPhoneInfo(Connection connection)
        {
            try
            {
                ExtendedPhoneInfo extendedPhoneInfo = this.messageRouter.GetExtendedPhoneInfo(connection, this.module.SessionId);
                // A null from the router is reported as ServiceUnavailableException, so callers of
                // this method never receive null.
                if (extendedPhoneInfo == null)
                {
                    throw new ServiceUnavailableException("Could not get valid extended phone info.");
                }
                return extendedPhoneInfo;
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Set phone configuration file to be written to the phone in subsequent flash / write operation.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="phoneSettingsFile">Phone settingsa file to queue.</param>
        ///<exception cref="ServiceUnavailableException"/>
        public void QueueSettingsFile(Connection connection, PhoneSettingsFile phoneSettingsFile)
        {
            try
            {
                this.messageRouter.QueueSettingsFile(connection, phoneSettingsFile, module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Loads phone configuration file
        /// </summary>
        /// <param name="connection">Information about the connection to terminal</param>
        /// <param name="phoneSettingsFile">Settings file</param>
        /// <returns>Phone settings as Xml</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public string LoadSettingsFromFile(Connection connection, PhoneSettingsFile phoneSettingsFile)
        {
            try
            {
                return this.messageRouter.LoadSettingsFromFile(connection, phoneSettingsFile, module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Saves phone configuration file
        /// </summary>
        /// <param name="connection">Information about the connection to terminal</param>
        /// <param name="settings">Phone settings as Xml</param>
        /// <param name="settingsFile">Phone settings file</param>
        ///<exception cref="ServiceUnavailableException"/>
        public void SaveSettingsToFile(Connection connection, string settings, PhoneSettingsFile settingsFile)
        {
            try
            {
                // The router takes the file before the XML text, the reverse of this method's
                // parameter order.
                this.messageRouter.SaveSettingsToFile(connection, settingsFile, settings, this.module.SessionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Write queued configuration files to phone.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        ///<exception cref="ServiceUnavailableException"/>
        public void WriteQueuedSettingsFilesToPhone(Connection connection)
        {
            // This is the synchronous form: it starts the operation with no callback or state and
            // blocks in End until it finishes. Begin and End each trace their own failures, so one
            // failure may be traced by each of them.
            IAsyncResult result = BeginWriteQueuedSettingsFilesToPhone(connection, null, null);
            EndWriteQueuedSettingsFilesToPhone(result);
        }

        /// <summary>
        /// Write queued configuration files to phone. Asynchronous operation. Use <see cref="EndWriteQueuedSettingsFilesToPhone"/> to get the results.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="callback">A user-provided callback routine called when asynchronous call returns.</param>
        /// <param name="state">A user-defined state object passed to the callback routine. Use the <see cref="IAsyncResult.AsyncState"/> to retrieve this information inside the callback.</param>
        /// <returns>IAsyncResult used to poll the asychronous operation or associate with callback routine.</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public IAsyncResult BeginWriteQueuedSettingsFilesToPhone(
            Connection connection, AsyncCallback callback, object state)
        {
            try
            {
                // A fresh id per call. The same id goes into the result object and the routing
                // parameters, and End waits on the result's ActionId. That is what ties the
                // waiting caller to this operation.
                Guid messageId = Guid.NewGuid();
                AsyncResult<string> asyncResult
                    = new AsyncResult<string>(callback, state, messageId, null);
                MessageRoutingParameters<string> messageRoutingParameters
                    = new MessageRoutingParameters<string>(messageId, OmsiProgress, WriteQueuedSettingsFilesToPhoneProgress, asyncResult);
                
                this.messageRouter.WriteQueuedSettingsFilesToPhone(
                    messageRoutingParameters, connection, this.module.SessionId);

                // Returned as soon as the request is handed to the router; completion is awaited
                // in End.
                return asyncResult;
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for completion of the asychronous processing of 
        /// <see cref="BeginWriteQueuedSettingsFilesToPhone"/> operation. Throws an <see cref="Exception"/> exception
        /// if the operation has failed.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous operation 
        /// returned by the call to <see cref="BeginWriteQueuedSettingsFilesToPhone"/> operation.
        /// </param>
        ///<exception cref="ServiceUnavailableException"/>
        public void EndWriteQueuedSettingsFilesToPhone(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }

                // An IAsyncResult from a Begin with a different result type fails this cast with
                // InvalidCastException, which is traced and rethrown.
                AsyncResult<string> asyncResultContent = (AsyncResult<string>)asyncResult;

                this.messageRouter.WaitWriteQueuedSettingsFilesToPhoneResult(asyncResultContent.ActionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Gets phone model information from the phone.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="productType">The product type from which the model information name to be gotten. Product type is located on the phone label.</param>
        /// <returns>Phone model information of given phoneModelName.</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public PhoneModelInformation GetPhoneModelInfo(Connection connection, string productType)
        {
            // Synchronous form with no callback or state; blocks in End until the model info
            // arrives.
            IAsyncResult result = this.BeginGetPhoneModelInfo(connection, productType, null, null);
            return this.EndGetPhoneModelInfo(result);
        }

        /// <summary>
        /// Gets phone model information from the phone. Asynchronous operation. Use <see cref="EndGetPhoneModelInfo"/> to get the results.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="productType">The product type from which the model information name to be gotten. Product type is located on the phone label.</param>
        /// <param name="callback">A callback called when operation completes.</param>
        /// <param name="state">A user-defined state object passed to the callback routine. Use the <see cref="IAsyncResult.AsyncState"/> to retrieve this information inside the callback.</param>
        /// <returns>IAsyncResult to poll or associate with a callback</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public IAsyncResult BeginGetPhoneModelInfo(Connection connection, string productType, AsyncCallback callback, object state)
        {
            try
            {
                Guid messageId = Guid.NewGuid();
                var asyncResult
                    = new AsyncResult<PhoneModelInformation>(callback, state, messageId, null);
                MessageRoutingParameters<PhoneModelInformation> messageRoutingParameters
                    = new MessageRoutingParameters<PhoneModelInformation>(messageId, OmsiProgress, GetPhoneModelInfoProgress, asyncResult);
                
                this.messageRouter.GetPhoneModelInfo(
                    messageRoutingParameters, productType, connection, this.module.SessionId);

                return asyncResult;
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for completion of the asychronous processing of 
        /// <see cref="BeginGetPhoneModelInfo"/> operation. Throws an <see cref="Exception"/> exception
        /// if the operation has failed.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous operation 
        /// returned by the call to <see cref="BeginGetPhoneModelInfo"/> operation.
        /// </param>
        /// <returns>Phone model information of given phoneModelName.</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public PhoneModelInformation EndGetPhoneModelInfo(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }
                // An IAsyncResult from a Begin with another result type fails this cast with
                // InvalidCastException.
                AsyncResult<PhoneModelInformation> asyncResultContent = (AsyncResult<PhoneModelInformation>)asyncResult;

                return this.messageRouter.WaitGetPhoneModelInfoResult(asyncResultContent.ActionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }   
        }

        /// <summary>
        /// Gets phone test definitions from the phone.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="phoneModelName">Phone model name, e.g. RM-609. Could be gathered from AsImageHeader or GetPhoneModelInfo method output.</param>
        /// <returns>PhoneTestDefinition test set encapsulated in Nokia.Omsi.Data.TestData class.</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public byte[] GetPhoneTestDefinitions(Connection connection, string phoneModelName)
        {
            // Synchronous form with no callback or state; blocks in End until the definitions
            // arrive.
            IAsyncResult result = this.BeginGetPhoneTestDefinitions(connection, phoneModelName, null, null);
            return this.EndGetPhoneTestDefinitions(result);
        }

        /// <summary>
        /// Gets phone test definitions from the phone. Asynchronous operation. Use <see cref="EndGetPhoneTestDefinitions"/> to get the results.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="phoneModelName">Phone model name, e.g. RM-609. Could be gathered from AsImageHeader or GetPhoneModelInfo method output.</param>
        /// <param name="callback">A callback called when operation completes.</param>
        /// <param name="state">A user-defined state object passed to the callback routine. Use the <see cref="IAsyncResult.AsyncState"/> to retrieve this information inside the callback.</param>
        /// <returns>IAsyncResult to poll or associate with a callback</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public IAsyncResult BeginGetPhoneTestDefinitions(Connection connection, string phoneModelName, AsyncCallback callback, object state)
        {
            try
            {
                Guid messageId = Guid.NewGuid();
                var asyncResult
                    = new AsyncResult<byte[]>(callback, state, messageId, null);
                MessageRoutingParameters<byte[]> messageRoutingParameters
                    = new MessageRoutingParameters<byte[]>(messageId, asyncResult);

                this.messageRouter.GetPhoneTestDefinitions(
                    messageRoutingParameters, phoneModelName, connection, this.module.SessionId);

                return asyncResult;
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for completion of the asychronous processing of 
        /// <see cref="BeginGetPhoneTestDefinitions"/> operation. Throws an <see cref="Exception"/> exception
        /// if the operation has failed.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous operation 
        /// returned by the call to <see cref="BeginGetPhoneTestDefinitions"/> operation.
        /// </param>
        /// <returns>PhoneTestDefinition test set encapsulated in Nokia.Omsi.Data.TestData class.</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public byte[] EndGetPhoneTestDefinitions(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }
                // GetPhoneTestDefinitions and PhoneManualTest both create AsyncResult<byte[]>, so
                // this cast cannot tell their results apart. A result from BeginPhoneManualTest
                // passes here and its id is waited on.
                AsyncResult<byte[]> asyncResultContent = (AsyncResult<byte[]>)asyncResult;

                return this.messageRouter.WaitGetPhoneTestDefinitionsResult(asyncResultContent.ActionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }    
        }

        /// <summary>
        /// Performs the phone manual test.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="testSet">Test set to be excuted.</param>
        /// <returns>Test results.</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public byte[] PhoneManualTest(Connection connection, byte[] testSet)
        {
            IAsyncResult result = this.BeginPhoneManualTest(connection, testSet, null, null);
            return this.EndPhoneManualTest(result);
        }

        /// <summary>
        /// Performs the phone manual test. Asynchronous operation. Use <see cref="EndPhoneManualTest"/> to get the results.
        /// </summary>
        /// <param name="connection">Information about the connection to terminal.</param>
        /// <param name="testSet">Test set to be excuted.</param>
        /// <param name="callback">A callback called when operation completes.</param>
        /// <param name="state">A user-defined state object passed to the callback routine. Use the <see cref="IAsyncResult.AsyncState"/> to retrieve this information inside the callback.</param>
        /// <returns>IAsyncResult to poll or associate with a callback</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public IAsyncResult BeginPhoneManualTest(Connection connection, byte[] testSet, AsyncCallback callback, object state)
        {
            try
            {
                Guid messageId = Guid.NewGuid();
                var asyncResult
                    = new AsyncResult<byte[]>(callback, state, messageId, null);
                MessageRoutingParameters<byte[]> messageRoutingParameters
                    = new MessageRoutingParameters<byte[]>(messageId, OmsiProgress, this.PhoneManualTestProgress, asyncResult, UserInteractionCallback, UserInteractionEvent);

                this.messageRouter.PhoneManualTest(
                    messageRoutingParameters, testSet, connection, this.module.SessionId);

                return asyncResult;
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Waits for completion of the asychronous processing of 
        /// <see cref="BeginPhoneManualTest"/> operation. Throws an <see cref="Exception"/> exception
        /// if the operation has failed.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous operation 
        /// returned by the call to <see cref="BeginPhoneManualTest"/> operation.
        /// </param>
        /// <returns>Test results.</returns>
        public byte[] EndPhoneManualTest(IAsyncResult asyncResult)
        {
            try
            {
                if (asyncResult == null)
                {
                    throw new ArgumentNullException("asyncResult");
                }
                // A result from BeginGetPhoneTestDefinitions has the same type and also passes
                // this cast.
                AsyncResult<byte[]> asyncResultContent = (AsyncResult<byte[]>)asyncResult;

                return this.messageRouter.WaitPhoneManualTestResult(asyncResultContent.ActionId);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the timeout value within which modules must complete the normal length operation.
        /// </summary>
        /// <returns>Timeout for completing normal length modeule operation.</returns>
        ///<exception cref="ServiceUnavailableException"/>
        public TimeSpan GetModuleResponseTimeout()
        {
            try
            {
                return messageRouter.GetModuleResponseTimeout();
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        /// <summary>
        /// Sets the timeout for module normal length operation completion.
        /// Module throws an timeout exception if this timeout expires. This timeout value is the default timeout 
        /// for blocking operations.
        /// </summary>
        /// <param name="timeout">Timeout value for operation completion.</param>
        ///<exception cref="ServiceUnavailableException"/>
        public void SetModuleResponseTimeout(TimeSpan timeout)
        {
            try
            {
                messageRouter.SetModuleResponseTimeout(timeout);
            }
            catch (Exception e)
            {
                this.tracer.TraceException(e);
                throw;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event that is raised if an error or progress during write queued config files to phone operation is detected.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        [SuppressMessage("Gendarme.Rules.Design", "DeclareEventHandlersCorrectlyRule")]
        public event EventHandler<ProgressEventArgs> WriteQueuedSettingsFilesToPhoneProgress;

        /// <summary>
        /// Event that is raised if an error or progress during get phone model information from the phone operation is detected.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        [SuppressMessage("Gendarme.Rules.Design", "DeclareEventHandlersCorrectlyRule")]
        public event EventHandler<ProgressEventArgs> GetPhoneModelInfoProgress;

        /// <summary>
        /// Event that is raised if an error or progress during module
        /// Phone Manual test operation is detected.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        [SuppressMessage("Gendarme.Rules.Design", "DeclareEventHandlersCorrectlyRule")]
        public event EventHandler<ProgressEventArgs> PhoneManualTestProgress;

        /// <summary>
        /// Event that is raised if user interaction is requested during module
        /// Phone Manual test operation.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        [SuppressMessage("Gendarme.Rules.Design", "DeclareEventHandlersCorrectlyRule")]
        public event EventHandler<UserInteractionEventArgs> UserInteractionEvent;

        #endregion

        #region Internal Methods

        /// <summary>
        /// Called by the router for each progress report. handler is the event's delegate list
        /// captured at Begin, not the current subscribers. Listeners run synchronously on the
        /// calling thread. An exception from one of them stops the rest and is traced and rethrown
        /// to the router.
        /// </summary>
        internal void OmsiProgress(Guid actionID, ProgressReport progressReportData, EventHandler<ProgressEventArgs> handler)
        {
            try
            {
                this.tracer.TraceVerbose("ProgressCallback event received:{0}Action Id:{1}{0}{2}", Environment.NewLine, actionID, progressReportData);
                if (handler != null)
                {
                    this.tracer.TraceVerbose("Sending event to listeners.");
                    handler(this, new ProgressEventArgs(progressReportData));
                }
            }
            catch (Exception err)
            {
                this.tracer.TraceException(err);
                throw;
            }
        }

        /// <summary>
        /// Called by the router when the phone asks for user input. Listeners run asynchronously,
        /// and once they return the answer goes back to the router under the same actionId. With no
        /// listener nothing is sent back for this actionId.
        /// </summary>
        internal void UserInteractionCallback(Guid actionId, UserInteraction userInteractionData, EventHandler<UserInteractionEventArgs> handler)
        {
            if (handler != null)
            {
                // One args object is shared by every listener. The answer sent is whatever the
                // listeners left in it, with a later listener's assignment overwriting an earlier
                // one.
                UserInteractionEventArgs args = new UserInteractionEventArgs(userInteractionData);
                // BeginInvoke takes a single-target delegate only; this one calls every listener.
                EventHandler<UserInteractionEventArgs> allListeners = handler.Invoke;
                // BeginInvoke returns at once and runs the listeners on a thread-pool thread. The
                // completion delegate runs there as well, after the listeners return or one of
                // them throws. Delegate BeginInvoke is supported on .NET Framework only.
                allListeners.BeginInvoke(this, args, delegate(IAsyncResult ar)
                {
                    // A listener that leaves no text gets an empty string sent, so the router
                    // never receives null text.
                    if (args.TextResult == null)
                    {
                        args.TextResult = String.Empty;
                    }

                    try
                    {
                        // ChoiceIdResult goes out as its numeric value, together with the id that
                        // arrived with the request.
                        this.messageRouter.UserInteractionResult((int)args.ChoiceIdResult, args.TextResult, actionId);
                    }
                    catch (CommunicationException)
                    {
                        // Ignore exceptions
                    }
                    // EndInvoke comes after the answer is sent. If a listener threw, the answer
                    // still goes out with whatever args holds, and EndInvoke then rethrows that
                    // exception on the pool thread. EndInvoke also releases what BeginInvoke
                    // holds.
                    allListeners.EndInvoke(ar);
                }, null);
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// This method is required to comply with Microsoft.Design FxCop Rule 
        /// "CA1063:Implement IDisposable correctly".
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
