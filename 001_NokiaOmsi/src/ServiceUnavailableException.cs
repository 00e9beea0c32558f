using System;

namespace Nokia.Omsi
{
    /// <summary>
    /// Serializable lets the exception cross remoting or AppDomain boundaries; the protected
    /// constructor below supports that.
    /// </summary>
    [Serializable]
    /// <summary>
    /// Thrown when the source of the method called becomes unavailable during the operation.
    /// </summary>
    public class ServiceUnavailableException : Exception
    {
        /// <summary>
        /// <para>ServiceUnavailableException constructor.</para>
        /// </summary>
        public ServiceUnavailableException()
        {
        }

        /// <summary>
        /// <para>ServiceUnavailableException constructor.</para>
        /// </summary>
        /// <param name="message">
        /// A string that describes the exception.
        /// </param>
        public ServiceUnavailableException(string message) : base(message)
        {
        }

        /// <summary>
        /// <para>ServiceUnavailableException constructor.</para>
        /// </summary>
        /// <param name="message">
        /// A string that describes the exception.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception.
        /// </param>
        public ServiceUnavailableException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor; the base class restores the message and inner exception.
        /// </summary>
        protected ServiceUnavailableException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
