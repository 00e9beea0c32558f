using System;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Public face of the module message router.
    /// </summary>
    public interface IModuleMessageRouter
    {
        /// <summary>
        /// Gets a value indicating whether 
        /// <paramref name="actionId"/> has been registered with this router.
        /// </summary>
        /// <param name="actionId">The action ID to query for.</param>
        /// <returns>
        /// 	<c>true</c> if this router contains <paramref name="actionId"/>; 
        /// otherwise, <c>false</c>.
        /// </returns>
        bool ContainsActionId(Guid actionId);


        /// <summary>
        /// Gets the session id.
        /// </summary>
        /// <value>The session id.</value>
        string SessionId { get; }


        /// <summary>
        /// Mirrors IExtendedMessageRouter.ActionFailed, but the parameter names differ in case,
        /// which matters to callers that pass named arguments.
        /// </summary>
        void ActionFailed(Guid actionIdAsGuid, int ResultCode, string Description);
        /// <summary>
        /// Progress is given as plain ints, and nothing here enforces a range on them.
        /// </summary>
        void ProgressReport(Guid actionIdAsGuid, int ActivityCode, string ActivityName, int ActivityProgress, int TotalActionProgress);
        
    }
}
