using System;
using System.Runtime.Serialization;

namespace Nokia.Omsi
{
	/// <summary>
	/// An internal module error.
	/// </summary>
	[Serializable]
	public class InternalModuleErrorException : OmsiException
	{
		/// <summary>
		/// Initializes a new instance of the InternalModuleErrorException class.
		/// </summary>
		public InternalModuleErrorException() 
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the InternalModuleErrorException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		public InternalModuleErrorException(string message) 
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the InternalModuleErrorException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception.
		/// </param>
		public InternalModuleErrorException(string message, Exception inner) 
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalModuleErrorException"/> class.
		/// </summary>
		/// <param name="info">
		/// The object that holds the serialized object data.
		/// </param>
		/// <param name="context">
		/// The contextual information about the source or destination.
		/// </param>
		protected InternalModuleErrorException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
