/*
 * Looks up, once at construction, the remoting endpoints of several Service Layer services and a
 * client port, and keeps them for later readers. Init asks the root service for the module,
 * extended, data package management and download manager endpoints in that order, then gets a port
 * from the IP port manager. Startup progress is raised with 20, 40, 70, 75, 80, 80 and 95. Remote
 * failures become CommunicationException and empty endpoints also throw, so a constructed router
 * holds non-empty endpoints and a port that fits in ushort.
 */
using System;
using System.Security.Principal;
using Nokia.Omsi.Framework;
using Nokia.Omsi.Internal.Messaging.Framework.Client;
using Nokia.Omsi.Internal.Utils;


namespace Nokia.Omsi.Internal.Messaging.Framework
{
	/// <summary>
	/// Message router, parses messages from OMSI Server to OMSI Client.
	/// </summary>
    internal sealed class FrameworkMessageRouter
	{
		/// <summary>
		/// Assigned in Init before its first use; Init and GetIpPort both trace through it.
		/// </summary>
		ThreadSafeTracer tracer;

		/// <summary>
		/// Both port fields receive the same value from the single GetPort call in Init.
		/// </summary>
		ushort clientPortNumber;
		ushort clientPortNumberEx;
		// Remoting host URLs
		string omsiExEndPoint;
		string moduleEndPoint;
		string dataPackageManagementEndPoint;
		string downloadManagerEndPoint;

        int GetIpPort(INslRoot root, EventHandler<StartupProgressEventArgs> startupProgressDelegate)
        {
			tracer.TraceVerbose("Retrieving IP port manager end point.");
			string portManagerEndpoint;
			try
			{
				portManagerEndpoint = root.GetService(NslConsts.NSL_NAMESPACE_IP_PORT_MANAGER_1);
			}
			catch (Exception e)
			{
				// The original exception is kept as the inner exception, so the remote cause is
				// not lost.
				throw new CommunicationException("NSL GetService for IP port manager endpoint failed.", e);
			}

            // Init reports 80 just before calling this method, so listeners see 80 twice before
            // 95.
            StartupProgress(startupProgressDelegate, 80);

			tracer.TraceVerbose("Received ip port managed endpoint: {0}", portManagerEndpoint);
			// A null or empty endpoint is reported as ServiceUnavailableException rather than
			// CommunicationException.
			if (String.IsNullOrEmpty(portManagerEndpoint))
			{
				throw new ServiceUnavailableException(String.Format("Could not get endpoint to {0}.", NslConsts.NSL_NAMESPACE_IP_PORT_MANAGER_1));
			}

			INslPortManager portManager = new RemotingNokiaServiceLayerPortManager1(portManagerEndpoint);
			tracer.TraceVerbose("Retrieving client port number.");
			long clientPortNumber;
			try
			{
				clientPortNumber = portManager.GetPort();
			}
			catch (Exception e)
			{
				throw new CommunicationException("NSL port manager GetPort failed.", e);
			}
			tracer.TraceVerbose(String.Format("Retrieved client port number {0}.", clientPortNumber));

            StartupProgress(startupProgressDelegate, 95);

			// GetPort returns a long; Convert.ToInt32 throws OverflowException above int range,
			// and the caller narrows again to ushort.
			return Convert.ToInt32(clientPortNumber);
        }

        /// <summary>
        /// The handler runs synchronously on the calling thread with this router as sender, so an
        /// exception it throws stops startup.
        /// </summary>
        private void StartupProgress(EventHandler<StartupProgressEventArgs> startupProgressDelegate, int progressPercent)
        {
            StartupProgressEventArgs startupProgressArgs = new StartupProgressEventArgs(progressPercent);

            if (startupProgressDelegate != null)
            {
                startupProgressDelegate(this, startupProgressArgs);
            }
        }

        private void Init(ThreadSafeTracer tracer, Loader frameworkLoader, EventHandler<StartupProgressEventArgs> startupProgressDelegate)
		{
			// Checked before the tracer is stored, so this exception leaves every field
			// unassigned.
			if (frameworkLoader == null)
				throw new ArgumentNullException("frameworkLoader");

			this.tracer = tracer;
			// The loader's Location, rendered as a string, is the URL of the root service that
			// resolves every namespace below.
			INslRoot root = new RemotingNokiaServiceLayerRoot1(frameworkLoader.Location.ToString());

            StartupProgress(startupProgressDelegate, 20);

			tracer.TraceVerbose("Retrieving module end point.");
			try
			{
				this.moduleEndPoint = root.GetService(frameworkLoader.ModuleNamespace);
			}
			catch (Exception e)
			{
				throw new CommunicationException("NSL GetService for Omsi Module endpoint failed.", e);
			}

            StartupProgress(startupProgressDelegate, 40);

			tracer.TraceVerbose("Received end point: {0}", this.moduleEndPoint);
			// An empty module endpoint throws CommunicationException, while the three later
			// endpoints throw ServiceUnavailableException.
			if (String.IsNullOrEmpty(this.moduleEndPoint))
			{
				throw new CommunicationException(String.Format("Could not get endpoint to {0}.", frameworkLoader.ModuleNamespace));
			}
 
			tracer.TraceVerbose("Retrieving omsi extended end point.");
			try
			{
				omsiExEndPoint = root.GetService(frameworkLoader.ExtendedNamespace);
			}
			catch (Exception e)
			{
				throw new CommunicationException("NSL GetService for Omsi Extended endpoint failed.", e);
			}

            StartupProgress(startupProgressDelegate, 70);

			tracer.TraceVerbose("Received omsi extended end point: {0}", omsiExEndPoint);
			if (String.IsNullOrEmpty(omsiExEndPoint))
			{
				throw new ServiceUnavailableException(String.Format("Could not get endpoint to {0}.", NslConsts.NSL_NAMESPACE_OMSI_EX_1));
			}
 
			tracer.TraceVerbose("Retrieving data package management end point.");
			try
			{
				dataPackageManagementEndPoint = root.GetService(frameworkLoader.DataPackageManagementNamespace);
			}
			catch (Exception e)
			{
				throw new CommunicationException("NSL GetService for data package management endpoint failed.", e);
			}

            StartupProgress(startupProgressDelegate, 75);

			tracer.TraceVerbose("Received data package management end point: {0}", this.DataPackageManagementEndpoint);
			if (String.IsNullOrEmpty(this.DataPackageManagementEndpoint))
			{
				throw new ServiceUnavailableException(String.Format("Could not get endpoint to {0}.", NslConsts.NSL_NAMESPACE_DATAPACKAGE_MAN_1));
			}

			tracer.TraceVerbose("Retrieving download manager end point.");
			try
			{
				downloadManagerEndPoint = root.GetService(frameworkLoader.DownloadManagerNamespace);
			}
			catch (Exception e)
			{
				throw new CommunicationException("NSL GetService for download manager endpoint failed.", e);
			}

            StartupProgress(startupProgressDelegate, 80);

			tracer.TraceVerbose("Received download manager end point: {0}", this.DownloadManagerEndpoint);
			if (String.IsNullOrEmpty(this.DownloadManagerEndpoint))
			{
				throw new ServiceUnavailableException(String.Format("Could not get endpoint to {0}.", NslConsts.NSL_NAMESPACE_DOWNLOAD_MANAGER_1));
			}

            // The checked cast throws OverflowException outside 0 to 65535; for example, 70000
            // passes Convert.ToInt32 in GetIpPort but fails here, leaving both port fields unset.
            ushort clientport = checked((ushort)GetIpPort(root, startupProgressDelegate));
			this.clientPortNumber = clientport;
			this.clientPortNumberEx = clientport;
		}

	    internal FrameworkMessageRouter(ThreadSafeTracer tracer, Loader frameworkLoader, EventHandler<StartupProgressEventArgs> startupProgressDelegate)
		{
            // All endpoints and the port are resolved here through blocking remote calls, and any
            // exception escapes the constructor.
            Init(tracer, frameworkLoader, startupProgressDelegate);
		}

		/// <summary>
		/// This and the following values are fixed once the constructor returns.
		/// </summary>
		internal ushort ClientPortNumber
		{
            get { return clientPortNumber; }
		}

		internal ushort ClientPortNumberEx
		{
            get { return clientPortNumberEx; }
		}

		internal string ModuleEndpoint
		{
            get { return moduleEndPoint; }
		}

		internal string OmsiExEndpoint
		{
			get { return omsiExEndPoint; }
		}

		internal string DataPackageManagementEndpoint
		{
			get { return dataPackageManagementEndPoint; }
			private set { dataPackageManagementEndPoint = value; }
		}

		internal string DownloadManagerEndpoint
		{
			get { return downloadManagerEndPoint; }
			private set { downloadManagerEndPoint = value; }
		}
	}
}
