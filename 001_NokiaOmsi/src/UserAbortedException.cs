namespace Nokia.Omsi
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// OMSi falls back to this exception when the user decides to abort the operation using the UI.
    /// </summary>
    [Serializable]
    public class UserAbortedException : OmsiException
    {
        /// <summary>
        /// Default exception.
        /// </summary>
        public UserAbortedException()
        {
        }

        /// <summary>
        /// Exception with custom message.
        /// </summary>
        /// <param name="message">Message to pass to exception.</param>
        public UserAbortedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Exception with custom message and inner exception.
        /// </summary>
        /// <param name="message">Message to pass to exception.</param>
        /// <param name="inner">Inner exception.</param>
        public UserAbortedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Exception with serialization info and streaming context.
        /// </summary>
        /// <param name="info">Information so deserialize from.</param>
        /// <param name="context">Context.</param>
        protected UserAbortedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
