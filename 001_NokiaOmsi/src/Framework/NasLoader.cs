namespace Nokia.Omsi.Framework
{
    using System;
    using Nokia.Omsi.Internal.Messaging.Framework;
    using Omsi.Internal.Messaging.Framework.Server;
    using Nokia.Omsi.Internal.Utils;
    using Data;
    using Nokia.Omsi.Internal.Messaging;

    ///<summary>
    /// Loads NAS components for hosting.
    ///</summary>
    public class NasLoader : IDisposable {
        private NasFrameworkMessageRouter router;
        private bool disposed;
        private ThreadSafeTracer tracer;
        private int omsiClientServerPort;
        private int omsiExtendedServerPort;
        private string moduleEndpoint;
        private string extendedEndpoint;

        ///<summary>
        /// Constructor.
        ///</summary>
        ///<param name="tracer">ThreadSafeTracer instance</param>
        public NasLoader(ThreadSafeTracer tracer)
        {
            this.tracer = tracer;
        }

        ///<summary>
        /// Stores the NAS endpoints and starts the message router.
        ///</summary>
        ///<param name="clientServerPort">OMSI module client level port.</param>
        ///<param name="moduleEndpoint">OMSI module endpoint.</param>
        ///<param name="extendedEndpoint">OMSI extended endpoint.</param>

        public void LoadNas(ushort clientServerPort, string moduleEndpoint, string extendedEndpoint)
        {
            // Both ports are taken from the single client-server port argument, so
            // ModuleClientServerPort and ExtendedClientServerPort always return the same value.
            omsiClientServerPort = clientServerPort;
            omsiExtendedServerPort = clientServerPort;
            this.moduleEndpoint = moduleEndpoint;
            this.extendedEndpoint = extendedEndpoint;

            // The router is created only on the first load; calling LoadNas again updates the
            // stored ports and endpoints but keeps the existing router.
            InitRouter();
        }

        ///<summary>
        /// Gets the module endpoint.
        ///</summary>
        ///<returns>Module endpoint.</returns>
        public string GetModuleEndpoint()
        {
            return moduleEndpoint;
        }

        ///<summary>
        /// Gets the extended endpoint.
        ///</summary>
        ///<returns>Extended endpoint.</returns>
        public string GetExtendedEndpoint()
        {
            return extendedEndpoint;
        }

        ///<summary>
        /// Get the Nokia.Omsi Module Client level port number
        ///</summary>
        ///<returns>Module ClientServer level port number</returns>
        public int ModuleClientServerPort()
        {
            return omsiClientServerPort;
        }

        ///<summary>
        /// Get the Nokia.Omsi Extended Client level port number
        ///</summary>
        ///<returns>Extended ClientServer level port number</returns>
        public int ExtendedClientServerPort()
        {
            return omsiExtendedServerPort;
        }

        #region Dispose support

        /// <summary>
        /// Dispose method.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void InitRouter()
        {
            if (router == null)
            {
                // The router receives this loader, so it can read back the ports and endpoints
                // stored just before this call.
                router = new NasFrameworkMessageRouter(tracer, this, null);
            }
        }

        #endregion Dispose support
        
        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">Indicates if the method call comes from a Dispose method.</param>
        private void Dispose(bool disposing) {
            // Only marks the instance as disposed; the router is not released here.
            if (!disposed) {
                disposed = true;
            }
        }
    }
}
