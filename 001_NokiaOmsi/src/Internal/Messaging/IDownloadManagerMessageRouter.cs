using System;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Public face of the download manager message router.
    /// </summary>
    public interface IDownloadManagerMessageRouter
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
        /// Gets a value indicating whether 
        /// <paramref name="actionId"/> has been registered with this router.
        /// </summary>
        /// <param name="actionId">The action ID to query for.</param>
        /// <returns>
        /// 	<c>true</c> if this router contains <paramref name="actionId"/>; 
        /// otherwise, <c>false</c>.
        /// </returns>
        bool ContainsActionId(long actionId);


        /// <summary>
        /// Gets the session id.
        /// </summary>
        /// <value>The session id.</value>
        string SessionId { get; }
    }
}
