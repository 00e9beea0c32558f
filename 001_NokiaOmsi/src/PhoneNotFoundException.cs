namespace Nokia.Omsi
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    ///  OMSi falls back to this exception when a specified device cannot be found, i.e., a 
    ///  phone with a certain IMEI is not connected.
    /// </summary>
    [Serializable]
    public class PhoneNotFoundException : OmsiException
    {
        /// <summary>
        /// Default exception.
        /// </summary>
        public PhoneNotFoundException()
        {
        }

        /// <summary>
        /// Exception with custom message.
        /// </summary>
        /// <param name="message">Message to pass to exception.</param>
        public PhoneNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Exception with custom message and inner exception.
        /// </summary>
        /// <param name="message">Message to pass to exception.</param>
        /// <param name="inner">Inner exception.</param>
        public PhoneNotFoundException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Exception with serialization info and streaming context.
        /// </summary>
        /// <param name="info">Information so deserialize from.</param>
        /// <param name="context">Context.</param>
        protected PhoneNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
