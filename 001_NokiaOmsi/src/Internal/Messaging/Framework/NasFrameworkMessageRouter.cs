/*
 * Reads, once at construction, the endpoints and the two client port numbers from a framework
 * loader and exposes them through read-only properties. The constructor only forwards to Init,
 * which does all the work. The module client port is exposed as ClientPortNumber, while the
 * extended client port is kept in a field with no property of its own.
 */
using System;
using Nokia.Omsi.Internal.Utils;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Internal;

namespace Nokia.Omsi.Internal.Messaging.Framework
{
    /// <summary>
    /// This class provides communication for the OMSI Framework.
    /// </summary>
    internal sealed class NasFrameworkMessageRouter
    {
        #region Methods
        #region Methods: Internal
        /// <summary>
        /// Throws ArgumentNullException for a missing loader before any field is set, so no
        /// instance ends up half-initialized.
        /// </summary>
        private void Init(ThreadSafeTracer tracer, NasLoader frameworkLoader, EventHandler<StartupProgressEventArgs> startupProgressDelegate)
        {
            if (frameworkLoader == null) { throw new ArgumentNullException("frameworkLoader"); }
            this.tracer = tracer;
            moduleEndPoint = frameworkLoader.GetModuleEndpoint();
            omsiExEndPoint = frameworkLoader.GetExtendedEndpoint();
            // The loader gives the ports as wider integers, and they are cast to ushort before
            // being stored.
            clientPortNumber = (ushort)frameworkLoader.ModuleClientServerPort();

            clientPortNumberEx = (ushort)frameworkLoader.ExtendedClientServerPort();
        }

        internal NasFrameworkMessageRouter(ThreadSafeTracer tracer, NasLoader frameworkLoader, EventHandler<StartupProgressEventArgs> startupProgressDelegate)
        {
            Init(tracer, frameworkLoader, startupProgressDelegate);
        }
        #endregion

        #endregion
        #region Properties

        /// <summary>
        /// Local server client port number used for receiving the event from the underlying subsystems.
        /// </summary>
        internal ushort ClientPortNumber
        {
            // The port on which the local server listens for events from the underlying
            // subsystems.
            get { return clientPortNumber; }
        }

        /// <summary>
        /// Module server end point
        /// </summary>
        internal String ModuleEndpoint
        {
            get { return moduleEndPoint; }
        }

        /// <summary>
        /// OMSI Ex server end point
        /// </summary>
        internal String OmsiExEndpoint
        {
            get
            {
                return omsiExEndPoint;
            }
        }

        /// <summary>
        /// Packet management end point
        /// </summary>
        internal String DataPackageManagementEndpoint
        {
            // Has only a private setter, so the value can change only from inside this class.
            get { return dataPackageManagementEndPoint; }
            private set { dataPackageManagementEndPoint = value; }
        }

        internal String DownloadManagerEndpoint
        {
            get { return downloadManagerEndPoint; }
            private set { downloadManagerEndPoint = value; }
        }
        #endregion
        #region Fields
        ThreadSafeTracer tracer;
        ushort clientPortNumber;
        ushort clientPortNumberEx;
        string omsiExEndPoint;
        String moduleEndPoint;
        String dataPackageManagementEndPoint;
        String downloadManagerEndPoint;
        #endregion
    }
}
