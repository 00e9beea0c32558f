using System;
using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// This delegate handles the user interaction during a module run.
    /// </summary>
    /// <param name="actionId">The action identifier.</param>
    /// <param name="userInteractionData">The user interaction data.</param>
    /// <param name="handler">The event handler.</param>
    public delegate void UserInteractionDelegate(Guid actionId, UserInteraction userInteractionData, EventHandler<UserInteractionEventArgs> handler);
}
