using System;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Nokia.Omsi.Internal.Messaging;
using System.Diagnostics;

namespace Nokia.Omsi.Internal.Utils
{
    /// <summary>
    /// This class encapsulates remoting host initialization parameters.
    /// </summary>
    public class RemotingHostInitParameters
    {
        #region Methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="objectType">Type of remote type to register.</param>
        /// <param name="channelName">Name of channel to associate type.</param>
        /// <param name="objectUri">Endpoint URI of type.</param>
        public RemotingHostInitParameters(Type objectType, string channelName, string objectUri)
        {
            // A type and a non-empty channel name are required. A null objectUri is accepted and
            // stored as is.
            if (objectType == null) { throw new ArgumentNullException("objectType"); }
            if (string.IsNullOrEmpty(channelName)) { throw new ArgumentException("channelName"); }
            this.objectType = objectType;
            this.channelName = channelName;
            this.objectUri = objectUri;
            // SingleCall is the default mode. Callers such as ExtendedMessageRouter set Singleton
            // explicitly.
            this.mode = WellKnownObjectMode.SingleCall;

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="objectType">Type of remote type to register.</param>
        /// <param name="channelName">Name of channel to associate type.</param>
        /// <param name="objectUri">Endpoint URI of type.</param>
        /// <param name="tracer">Trace provider.</param>
        public RemotingHostInitParameters(Type objectType, string channelName, string objectUri, ThreadSafeTracer tracer)
            : this(objectType, channelName, objectUri)
        {
            // This overload also requires a non-null tracer, while the three-argument overload
            // leaves Tracer null.
            if (tracer == null) { throw new ArgumentNullException("tracer"); }
            this.tracer = tracer;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Type of registered remote type.
        /// </summary>
        public WellKnownObjectMode Mode
        {
            set { mode = value; }
            get { return mode; }
        }

        /// <summary>
        /// An optional TCP port server will listen.
        /// </summary>
        public int PortNumber
        {
            set
            {
                // Only values 0 to 65535 are accepted. Anything else throws before the field
                // changes, so the old port is kept.
                if ((value < 0) || (value > 65535)) { throw new ArgumentOutOfRangeException("clientPortNumber"); }
                this.clientPortNumber = value;
            }
            get { return clientPortNumber; }
        }

        /// <summary>
        /// Remoting object's tracer.
        /// </summary>
        /// <remarks>There's no way to get a trace provider associated with the type the remoting is started to host since
        /// a trace provider is assumed to have a static instance. However, if this type is used in more than one process
        /// the trace provider would always be assigned the trace provider associated with the first process.</remarks>
        public ThreadSafeTracer Tracer
        {
            get { return tracer; }
        }

        /// <summary>
        /// Remoting channel name.
        /// </summary>
        public string ChannelName
        {
            get { return channelName; }
        }

        /// <summary>
        /// Remoting object's type.
        /// </summary>
        public Type ObjectType
        {
            get { return objectType; }
        }

        /// <summary>
        /// Remoting object's URI.
        /// </summary>
        public string ObjectUri
        {
            get { return objectUri; }
        }
        #endregion
        #region Fields
        ThreadSafeTracer tracer;
        /// <summary>
        /// Stays 0 unless PortNumber is set.
        /// </summary>
        int clientPortNumber;
        Type objectType;
        WellKnownObjectMode mode;
        string channelName;
        string objectUri;
        #endregion
    }
}
