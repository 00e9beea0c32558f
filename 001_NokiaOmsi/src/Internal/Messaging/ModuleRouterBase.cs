using System;


namespace Nokia.Omsi.Internal.Messaging
{
	/// <summary>
	/// Base class for parsing OMSI Module messages.
	/// </summary>
	public abstract class ModuleRouterBase : RouterBase, IModuleMessageRouter
	{
        /// <summary>
        /// Base constructor, don't use externally.
        /// </summary>
        /// <param name="tracer">Tracer reference.</param>
        public ModuleRouterBase(Utils.ThreadSafeTracer tracer)
            : base(tracer)
        {
        }

        /// <summary>
        /// Progress report callback.
        /// </summary>
        /// <param name="actionIdAsGuid">Action ID</param>
        /// <param name="ActivityCode"></param>
        /// <param name="ActivityName"></param>
        /// <param name="ActivityProgress"></param>
        /// <param name="TotalActionProgress"></param>
        public abstract void ProgressReport(Guid actionIdAsGuid, int ActivityCode, string ActivityName, int ActivityProgress, int TotalActionProgress);

        /// <summary>
        /// Action failed callback.
        /// </summary>
        /// <param name="actionIdAsGuid">Action ID as GUID.</param>
        /// <param name="ResultCode"></param>
        /// <param name="Description"></param>
        public abstract void ActionFailed(Guid actionIdAsGuid, int ResultCode, string Description);

		/// <summary>
		/// Get current session ID.
		/// </summary>
		/// <value>Current session ID.</value>
		public abstract string SessionId
		{
			// Abstract, so each concrete router supplies the session used to tag outgoing calls.
			get;
		}
	}
}
