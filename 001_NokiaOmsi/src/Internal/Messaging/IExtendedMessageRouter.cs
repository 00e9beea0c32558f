using System;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Public face of the extended message router.
    /// </summary>
    public interface IExtendedMessageRouter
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
        /// Same shape as INslOmsiExEvents1.ActionFailed, except that the action id is a Guid here,
        /// where the event carries a string.
        /// </summary>
        void ActionFailed(Guid actionIdAsGuid, int resultCode, string description);
        /// <summary>
        /// Progress comes in two values: one for the current activity and one for the whole action.
        /// </summary>
        void ProgressReport(Guid actionIdAsGuid, int activityCode, string activityName, int activityProgress, int totalActionProgress);
    }
}
