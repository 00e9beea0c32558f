using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Nokia.Omsi.Module;
using System.Runtime.Remoting.Channels.Http;

namespace Nokia.Omsi.Internal.Utils
{
    /// <summary>
    /// Helper class for .Net Remoting communication.
    /// For other communication mechanisms it is not used.
    /// </summary>
    public class RemotingHost : IDisposable
    {
        #region Fields

        private RemotingHostInitParameters initParameters;

        /// <summary>
        /// Set once in the constructor from the first channel URL; ListeningPortNumber parses it.
        /// </summary>
        private string endpoint;

        /// <summary>
        /// Read and set only under serverChannelSyncObject, so each instance releases its count on
        /// the channel once.
        /// </summary>
        private bool disposed;

        // Sync used when checking if the remoting configuration has already
        // been done or if this is the first time.
        private static object serverChannelSyncObject = new object();

        // server channel reference count
        private static int serverChannelReferenceCount = 0;

        /// <summary>
        /// One channel per process, shared by all hosts and counted in serverChannelReferenceCount.
        /// Only the Dispose that releases the last count closes it.
        /// </summary>
        private static HttpServerChannel serverChannel;

        #endregion

        #region Private methods

        private void InitCommunicationInterface()
        {
            WellKnownServiceTypeEntry serviceTypeEntry;

            string[] channelUrls;

            // Creating the HTTP channel if needed
            lock (serverChannelSyncObject)
            {
                // Only the first host creates the channel, with its own name and port. Later hosts
                // reuse it, and their ChannelName and PortNumber are not applied.
                if (serverChannel == null)
                {
                    serverChannel = new HttpServerChannel(
                        this.initParameters.ChannelName, this.initParameters.PortNumber,
                        new ServerSinkProvider(null, null));

                    // false: the channel is registered without requiring security.
                    ChannelServices.RegisterChannel(serverChannel, false);
                }
                // Counted for reuse too, so every host must be disposed once for the channel to
                // close.
                serverChannelReferenceCount++;
            }

            try
            {
                serviceTypeEntry = new WellKnownServiceTypeEntry(
                    this.initParameters.ObjectType,
                    this.initParameters.ObjectUri,
                    this.initParameters.Mode);

                RemotingConfiguration.RegisterWellKnownServiceType(serviceTypeEntry);

                lock (serverChannelSyncObject)
                {
                    channelUrls = serverChannel.GetUrlsForUri(serviceTypeEntry.ObjectUri);
                }

                // Having no URL for the object URI leaves no endpoint to hand to clients, so
                // construction fails.
                if (channelUrls.Length > 0)
                {
                    // HTTP channel supports only one URI for one client.
                    this.endpoint = channelUrls[0];
                }
                else
                {
                    throw new ArgumentException(
                        string.Format(
                            "Could not define endpoint based on the given parameters: {0}.",
                            this.initParameters));
                }
            }
            catch
            {
                // Releases the count on the shared channel taken above, as no object is left to
                // dispose.
                Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The disposed check sits inside the lock, so repeated or concurrent calls decrement the
        /// count at most once per instance.
        /// </summary>
        private void Dispose(bool disposing)
        {
            lock (serverChannelSyncObject)
            {
                if (this.disposed)
                {
                    return;
                }
                this.disposed = true;

                serverChannelReferenceCount--;
                // The last host unregisters and stops the channel, and the next host to start
                // creates a new one. Service types registered by hosts stay registered.
                if (serverChannelReferenceCount <= 0)
                {
                    ChannelServices.UnregisterChannel(serverChannel);
                    // Stop listening this particular channel.
                    serverChannel.StopListening(null);
                    serverChannel = null;
                }
            }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Creates a new instance of the <see cref="RemotingHost"/> class.
        /// </summary>
        /// <param name="initParams">Initialization parameters.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public RemotingHost(RemotingHostInitParameters initParams)
        {
            if (initParams == null)
            {
                throw new ArgumentNullException("initParams");
            }

            this.initParameters = initParams;
            InitCommunicationInterface();
        }

        #endregion

        #region Public members

        /// <summary>
        /// Gets the remote endpoint which is needed by client objects so that they can connect
        /// to this object.
        /// </summary>
        public string Endpoint
        {
            get { return endpoint; }
        }

        /// <summary>
        /// Gets the port number which is actually used for listening.
        /// </summary>
        public int ListeningPortNumber
        {
            // The shared channel may have been created by another host, or on a free port for 0.
            get { return new Uri(this.endpoint).Port; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
