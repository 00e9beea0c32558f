using System;

namespace Nokia.Omsi
{
    /// <summary>
    /// Serializable lets the exception cross remoting or AppDomain boundaries; the protected
    /// constructor below supports that.
    /// </summary>
    [Serializable]
    /// <summary>
    /// Thrown when the method requires the phone to be connected, but it is not.
    /// </summary>
    public class IncorrectPhoneConnectedException : OmsiException
    {
        /// <summary>
        /// <para>IncorrectPhoneConnectedException constructor.</para>
        /// </summary>
        public IncorrectPhoneConnectedException()
        {
        }

        /// <summary>
        /// <para>IncorrectPhoneConnectedException constructor.</para>
        /// </summary>
        /// <param name="message">
        /// A string that describes the exception.
        /// </param>
        public IncorrectPhoneConnectedException(string message) : base(message)
        {
        }

        /// <summary>
        /// <para>IncorrectPhoneConnectedException constructor.</para>
        /// </summary>
        /// <param name="message">
        /// A string that describes the exception.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception.
        /// </param>
        public IncorrectPhoneConnectedException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor; the base class restores the message and inner exception.
        /// </summary>
        protected IncorrectPhoneConnectedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
