using System;
using System.Runtime.Serialization;

namespace Nokia.Omsi.Framework
{
	/// <summary>
	/// Framework reference count error.
	/// </summary>
	[Serializable]
	public sealed class FrameworkReferenceCountException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the FrameworkReferenceCountException class.
		/// </summary>
		public FrameworkReferenceCountException() 
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkReferenceCountException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		public FrameworkReferenceCountException(string message) 
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkReferenceCountException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception.
		/// </param>
		public FrameworkReferenceCountException(string message, Exception inner) 
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkReferenceCountException"/> class.
		/// </summary>
		/// <param name="info">
		/// The object that holds the serialized object data.
		/// </param>
		/// <param name="context">
		/// The contextual information about the source or destination.
		/// </param>
		private FrameworkReferenceCountException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Framework load error. The framework could not be loaded.		
	/// </summary>
	[Serializable]
	public sealed class FrameworkLoadException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the FrameworkLoadException class.
		/// </summary>
		public FrameworkLoadException() 
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkLoadException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		public FrameworkLoadException(string message) 
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkLoadException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception.
		/// </param>
		public FrameworkLoadException(string message, Exception inner) 
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkLoadException"/> class.
		/// </summary>
		/// <param name="info">
		/// The object that holds the serialized object data.
		/// </param>
		/// <param name="context">
		/// The contextual information about the source or destination.
		/// </param>
		private FrameworkLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// Framework unload exception. The framework could not be unloaded.
	/// </summary>
	[Serializable]
	public class FrameworkUnloadException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the FrameworkUnloadException class.
		/// </summary>
		public FrameworkUnloadException() 
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkUnloadException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		public FrameworkUnloadException(string message) 
			: base(message)
		{		
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkUnloadException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception.
		/// </param>
		public FrameworkUnloadException(string message, Exception inner) 
			: base(message, inner)
		{		
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkUnloadException"/> class.
		/// </summary>
		/// <param name="info">
		/// The object that holds the serialized object data.
		/// </param>
		/// <param name="context">
		/// The contextual information about the source or destination.
		/// </param>
		private FrameworkUnloadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{			
		}
		
	}

	/// <summary>
	/// Framework registry error. The framework failed to work properly with the Windows Registry.		
	/// </summary>
	[Serializable]
	public class FrameworkRegistryException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the FrameworkRegistryException class.
		/// </summary>
		public FrameworkRegistryException() 
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkRegistryException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		public FrameworkRegistryException(string message) 
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the FrameworkRegistryException class.
		/// </summary>
		/// <param name="message">
		/// A string that describes the error.
		/// </param>
		/// <param name="inner">
		/// The exception that is the cause of the current exception.
		/// </param>
		public FrameworkRegistryException(string message, Exception inner) 
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameworkRegistryException"/> class.
		/// </summary>
		/// <param name="info">
		/// The object that holds the serialized object data.
		/// </param>
		/// <param name="context">
		/// The contextual information about the source or destination.
		/// </param>
		private FrameworkRegistryException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
