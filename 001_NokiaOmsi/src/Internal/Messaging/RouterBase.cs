/*
 * Base for message routers: it holds a shared tracer and a private set of pending operations, and
 * offers session checks used before each request.
 */
namespace Nokia.Omsi.Internal.Messaging
{
	using System;

	using Nokia.Omsi.Data;
	using Nokia.Omsi.Internal.Utils;

	/// <summary>
	/// Abstract base class for message routers.
	/// </summary>
	public abstract class RouterBase : IDisposable
	{
		#region Fields

		private ThreadSafeTracer tracer;
		private readonly MessageRouterOperations operations;

		#endregion

		#region Verify*

		/// <summary>
		/// A null or empty session id means no login yet and throws InvalidOperationException.
		/// </summary>
		protected static void VerifySessionId(string sessionId)
		{
			if (string.IsNullOrEmpty(sessionId))
			{
				throw new InvalidOperationException(
					"Session is not established. You need to login.");
			}
		}

		/// <summary>
		/// The session is checked first, so with both missing the caller sees
		/// InvalidOperationException, not ArgumentNullException.
		/// </summary>
		protected static void VerifySessionAndConnectionId(string sessionId,
			Connection connection)
		{
			VerifySessionId(sessionId);

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
		}

		#endregion

		/// <summary>
		/// The tracer is stored without a null check; each router gets its own
		/// MessageRouterOperations.
		/// </summary>
		public RouterBase(ThreadSafeTracer tracer)
		{
			this.tracer = tracer;
			this.operations = new MessageRouterOperations();
		}

		#region Properties

		protected ThreadSafeTracer Tracer
		{
			get { return this.tracer; }
		}

		protected MessageRouterOperations Operations
		{
			get { return this.operations; }
		}

		#endregion

		#region Methods

		public bool ContainsActionId(Guid actionId)
		{
			return this.operations.ContainsActionId(actionId);
		}

		public void SetWaitTimeout(TimeSpan waitTimeout)
		{
			this.Tracer.TraceVerbose("SetWaitTimeout to {0}.",
				waitTimeout);

			this.Operations.WaitTimeout = waitTimeout;
		}

		public TimeSpan GetWaitTimeout()
		{
			return this.Operations.WaitTimeout;
		}

		/// <summary>
		/// Does nothing here; subclasses override it to release their own resources.
		/// </summary>
		public virtual void Dispose()
		{
		}

		#endregion
	}
}
