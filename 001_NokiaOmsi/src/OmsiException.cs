/*
 * Base exception for this library. It has the usual message and inner-exception constructors, plus
 * a serialization constructor so that instances can be serialized and rebuilt across remoting
 * boundaries.
 */
using System;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Serialization;

namespace Nokia.Omsi
{
    [Serializable()]
	public partial class OmsiException : Exception
	{
        public OmsiException() : base() { }
        public OmsiException(string message) : base(message) { }
        public OmsiException(string message, Exception inner) : base(message, inner) { }

        protected OmsiException(SerializationInfo info,
                                    StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// Adds no fields of its own; the override only defers to Exception.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
	}
}
