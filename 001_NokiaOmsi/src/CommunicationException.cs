using System;
using System.Runtime.Serialization;

namespace Nokia.Omsi
{
    /// <summary>
    /// An exception which is thrown when communication with the underlying service fails.
    /// </summary>
    [Serializable]
    public class CommunicationException : Exception
    {
        /// <summary>
        /// Needed by [Serializable] so the exception can cross a remoting boundary intact.
        /// </summary>
        protected CommunicationException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public CommunicationException() : base() { }

        public CommunicationException(string message) : base(message) { }

        public CommunicationException(string message, Exception inner) : base(message, inner) { }
    }
}
