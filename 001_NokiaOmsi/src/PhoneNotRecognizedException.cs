/*
 * Exception for a phone that was not recognized. Deriving from OmsiException lets a handler for
 * OmsiException catch it, and the protected constructor rebuilds it from serialized data.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Remoting.Metadata;


namespace Nokia.Omsi
{
    [Serializable()]
	public class PhoneNotRecognizedException : OmsiException
    {
        public PhoneNotRecognizedException() : base() { }
        public PhoneNotRecognizedException(string message) : base(message) { }
        public PhoneNotRecognizedException(string message, Exception inner) : base(message, inner) { }

        protected PhoneNotRecognizedException(SerializationInfo info, 
                                 StreamingContext context) 
            : base(info, context) { }

   	}
}
