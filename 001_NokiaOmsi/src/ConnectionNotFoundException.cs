/*
 * Exception type for a connection that cannot be found, derived from OmsiException; each
 * constructor only forwards its arguments to the matching base constructor.
 */
namespace Nokia.Omsi
{
	using System;
	using System.Runtime.Serialization;

	[Serializable]
	public class ConnectionNotFoundException : OmsiException
	{
		#region Constructors

		public ConnectionNotFoundException()
			: base()
		{
		}

		public ConnectionNotFoundException(string message)
			: base(message)
		{
		}

		public ConnectionNotFoundException(string message, Exception inner)
			: base(message, inner)
		{
		}

		protected ConnectionNotFoundException(SerializationInfo info,
			StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}
}
