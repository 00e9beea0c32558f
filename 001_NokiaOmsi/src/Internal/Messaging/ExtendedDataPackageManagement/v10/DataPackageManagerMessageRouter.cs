namespace Nokia.Omsi.Internal.Messaging.ExtendedDataPackageManagement.v10
{
    using System;

    using Nokia.Omsi.Data;
    using Nokia.Omsi.Framework;
    using Nokia.Omsi.Internal.Messaging.ExtendedDataPackageManagement.v10.Client;
    using Nokia.Omsi.Internal.Utils;

    using Environment = System.Environment;

    /// <summary>
    /// Handle message to OMSi service/dispatcher.
    /// </summary>
    internal sealed class DataPackageManagerMessageRouter : RouterBase
    {
        /// <summary>
        /// Is this instance already disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Inner host.
        /// </summary>
        private RemotingHost host;
        
        /// <summary>
        /// Proxy for nokiaServiceLayerdataPackage.
        /// </summary>
        private INslDataPackageManager1 nokiaServiceLayerDataPackageManClient;

        /// <summary>
        /// MessageRouter endpoint.
        /// </summary>
        private string dataPackageManEndpoint;

        /// <summary>
        /// Initializes a new instance of the DataPackageManagerMessageRouter class.
        /// </summary>
        /// <param name="tracer">Tracer instance.</param>
        /// <param name="dataPackageManEndpoint">Server URL.</param>
        internal DataPackageManagerMessageRouter(ThreadSafeTracer tracer, string dataPackageManEndpoint)
            : base(tracer)
        {
            // Null and empty endpoints are both rejected before a proxy is created for them.
            if (string.IsNullOrEmpty(dataPackageManEndpoint))
            {
                throw new ArgumentException("dataPackageManEndpoint");
            }
            // Create the Data package management client proxy
            nokiaServiceLayerDataPackageManClient = new RemotingNokiaServiceLayerDataPackageManager1Client(dataPackageManEndpoint);
            this.dataPackageManEndpoint = dataPackageManEndpoint;
        }

        /// <summary>
        /// Sets device connection mode.
        /// </summary>
        /// <param name="mode">Connection mode.</param>
        /// <param name="sessionId">Current session ID.</param>
        /// <returns>0 for success, other values for error.</returns>
        internal long SetMode(DataPackageManagerMode mode, string sessionId)
        {
            // Verify session id
            VerifySessionId(sessionId);
            Tracer.TraceVerbose("SetMode:{0}Mode:{1}{0}Session Id:{2}", Environment.NewLine, mode, sessionId);
            try
            {
                // Modes with no mapping below fall through and send 1, the same value as
                // OfflineOnline.
                long sendValue = 1;
                switch (mode)
                {
                    case DataPackageManagerMode.Online:
                        // Wire values: Online is 0, OfflineOnline is 1, Offline is 2; GetMode
                        // reads the same mapping back.
                        sendValue = 0;
                        break;
                    case DataPackageManagerMode.OfflineOnline:
                        sendValue = 1;
                        break;
                    case DataPackageManagerMode.Offline:
                        sendValue = 2;
                        break;
                    default:
                        break;
                }

                // The long result is cast to int and back to long, so values outside the int range
                // are truncated.
                return (int)nokiaServiceLayerDataPackageManClient.SetMode(sendValue);
            }
            catch (Exception exception)
            {
                // Every failure, including the proxy's own errors, is wrapped as a
                // CommunicationException with the original as inner exception.
                throw new CommunicationException("SetMode failed.", exception);
            }
        }

        /// <summary>
        /// Gets device connection mode.
        /// </summary>
        /// <param name="sessionId">Current session Id.</param>
        /// <returns>Connection mode.</returns>
        internal DataPackageManagerMode GetMode(string sessionId)
        {
            // Verify session id
            VerifySessionId(sessionId);
            Tracer.TraceVerbose("GetMode:{0}Session Id:{1}", Environment.NewLine, sessionId);
            try
            {
                long modeValue;
                // An unknown value from the service is reported as Offline rather than raising an
                // error.
                var returnMode = DataPackageManagerMode.Offline;
                nokiaServiceLayerDataPackageManClient.GetMode(out modeValue);
                switch (modeValue)
                {
                    case 0:
                        returnMode = DataPackageManagerMode.Online;
                        break;
                    case 1:
                        returnMode = DataPackageManagerMode.OfflineOnline;
                        break;
                    case 2:
                        returnMode = DataPackageManagerMode.Offline;
                        break;
                    default:
                        break;
                }
                return returnMode;
            }
            catch (Exception exception)
            {
                throw new CommunicationException("GetMode failed.", exception);
            }
        }

        /// <summary>
        /// Gets storage directory used.
        /// </summary>
        /// <param name="sessionId">Current session Id.</param>
        /// <returns>Storage directory</returns>
        internal string GetStorageDirectory(string sessionId)
        {
            // Verify session id
            VerifySessionId(sessionId);
            Tracer.TraceVerbose("GetStorageDirectory:{0}Session Id:{1}", Environment.NewLine, sessionId);
            try
            {
                string returnValue;
                nokiaServiceLayerDataPackageManClient.GetStorageDirectory(out returnValue);
                return returnValue;
            }
            catch (Exception exception)
            {
                throw new CommunicationException("GetStorageDirectory failed.", exception);
            }
        }

        /// <summary>
        /// Sets storage directory.
        /// </summary>
        /// <param name="storageDirectory">SToragedirectory.</param>
        /// <param name="sessionId">Current Session Id.</param>
        /// <returns>0 for success, other values for error.</returns>
        internal long SetStorageDirectory(string storageDirectory, string sessionId)
        {
            // Verify session id
            VerifySessionId(sessionId);
            Tracer.TraceVerbose(
                "SetStorageDirectory:{0}Directory:{1}{0}Session Id:{2}", Environment.NewLine, storageDirectory, sessionId);
            try
            {
                // Same int truncation as SetMode: the service result is narrowed before being
                // returned as long.
                return (int)nokiaServiceLayerDataPackageManClient.SetStorageDirectory(storageDirectory);
            }
            catch (Exception exception)
            {
                throw new CommunicationException("SetStorageDirectory failed.", exception);
            }
        }

        /// <summary>
        /// Get list of search directories that determine where initial filters are located. 
        /// </summary>
        /// <param name="sessionId">Current Session Id.</param>
        /// <returns>Array of search directories.</returns>
        internal string[] GetSearchDirectoryList(string sessionId)
        {
            // Verify session id
            VerifySessionId(sessionId);
            Tracer.TraceVerbose("GetSearchDirectoryList:{0}Session Id:{1}", Environment.NewLine, sessionId);
            try
            {
                string[] returnValue;
                nokiaServiceLayerDataPackageManClient.GetSearchDirectoryList(out returnValue);
                return returnValue;
            }
            catch (Exception exception)
            {
                throw new CommunicationException("GetSearchDirectoryList failed.", exception);
            }
        }

        /// <summary>
        /// Set list of search directories that determine where initial filters are located. 
        /// </summary>
        /// <param name="searchDirectories">Array of directories to search.</param>
        /// <param name="sessionId">Current session Id.</param>
        /// <returns>0 for success, other values for error.</returns>
        internal long SetSearchDirectoryList(string[] searchDirectories, string sessionId)
        {
            long returnValue = -1;
            // Verify session id
            VerifySessionId(sessionId);
            // A null list is not sent to the service; -1 is returned as a failure code instead of
            // throwing.
            if (searchDirectories == null)
            {
                Tracer.TraceVerbose("SetSearchDirectoryList:{0}Directories:{{is null}}{0}Session Id:{1}", Environment.NewLine, sessionId);
                return returnValue;
            }
            // Only the number of directories is traced, not their names.
            Tracer.TraceVerbose(
                "SetSearchDirectoryList:{0}Directories:{1}{0}Session Id:{2}", 
                Environment.NewLine,
                searchDirectories.Length,
                sessionId);
            try
            {
                // The result is returned without the int narrowing used by the other setters.
                returnValue = nokiaServiceLayerDataPackageManClient.SetSearchDirectoryList(searchDirectories);
                return returnValue;
            }
            catch (Exception exception)
            {
                throw new CommunicationException("SetSearchDirectoryList failed.", exception);
            }
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public override void Dispose()
        {
            // Dispose is idempotent; the host is released at most once.
            if (disposed)
            {
                return;
            }
            // The host field is never assigned in this class, so this branch runs only if it is
            // set elsewhere.
            if (host != null)
            {
                host.Dispose();
            }
            base.Dispose();
            // Set disposed to true
            disposed = true;
        }
    }
}
