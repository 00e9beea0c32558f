using System;
using System.Runtime.Serialization;

namespace Nokia.Omsi
{
    /// <summary>
    /// An exception that is thrown if OMSI Server client library was used in
    /// multithreaded context.
    /// </summary>
    [Serializable]
    public class ConnectionBusyException : OmsiException
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ConnectionBusyException class.
        /// </summary>
        public ConnectionBusyException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionBusyException class with
        /// a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ConnectionBusyException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionBusyException class with
        /// a specified error message and a reference to the inner exception
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the current exception
        /// is raised in a catch block that handles the inner exception.</param>
        public ConnectionBusyException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionBusyException class with
        /// serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized
        /// object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that
        /// contains contextual information about the source or destination.</param>
        protected ConnectionBusyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
