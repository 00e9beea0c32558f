using System;
using System.Runtime.Serialization;
using Nokia.Omsi.Internal;

namespace Nokia.Omsi
{
    /// <summary>
    /// An exception which contains the see OmsiStatusCode.UnspecifiedError. Use this exception
    /// when there's no better exception for a case.
    /// </summary>
    [Serializable]
    public class UnspecifiedErrorException : OmsiException
    {
        /// <summary>
        /// Standard exception constructors. The protected one supports deserialization across
        /// remoting boundaries.
        /// </summary>
        public UnspecifiedErrorException() : base() { }

        public UnspecifiedErrorException(string message) : base(message) { }

        public UnspecifiedErrorException(string message, Exception inner) : base(message, inner) { }

        protected UnspecifiedErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
