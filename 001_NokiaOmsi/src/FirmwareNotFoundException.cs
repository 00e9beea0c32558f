using System;

namespace Nokia.Omsi
{
    /// <summary>
    /// Serializable lets the exception cross remoting or AppDomain boundaries; the protected
    /// constructor below supports that.
    /// </summary>
    [Serializable]
    /// <summary>
    /// Thrown when an attempt was made to open a firmware file, but the file was either
    /// not found, or could not be opened.
    /// </summary>
    public class FirmwareNotFoundException : OmsiException
    {
        /// <summary>
        /// <para>FirmwareNotFoundException constructor.</para>
        /// </summary>
        public FirmwareNotFoundException()
        {
        }

        /// <summary>
        /// <para>FirmwareNotFoundException constructor.</para>
        /// </summary>
        /// <param name="message">
        /// A string that describes the exception.
        /// </param>
        public FirmwareNotFoundException(string message) : base(message)
        {
        }

        /// <summary>
        /// <para>FirmwareNotFoundException constructor.</para>
        /// </summary>
        /// <param name="message">
        /// A string that describes the exception.
        /// </param>
        /// <param name="inner">
        /// The exception that is the cause of the current exception.
        /// </param>
        public FirmwareNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor; the base class restores the message and inner exception.
        /// </summary>
        protected FirmwareNotFoundException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
