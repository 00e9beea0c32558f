using System;
using System.Collections.Generic;

namespace Nokia.Omsi.Internal.Messaging
{
    /// <summary>
    /// Tracks known sessions and associated module and extended message routers.
    /// </summary>
    public static class SessionTracker
    { 
        /// <summary>
        /// Each list is locked on itself, so the three lists are guarded independently and one
        /// lookup never blocks another kind.
        /// </summary>
        private static List<IModuleMessageRouter> moduleRouters = new List<IModuleMessageRouter>();
        private static List<IExtendedMessageRouter> extendedRouters = new List<IExtendedMessageRouter>();
        private static List<IDownloadManagerMessageRouter> downloadManagerRouters = new List<IDownloadManagerMessageRouter>();
        
        /// <summary>
        /// Registers a new module message router.
        /// </summary>
        /// <param name="moduleMessageRouter">The module message router.</param>
        /// <exception cref="System.InvalidOperationException">
        /// System thrown when the message router is already registered.
        /// </exception>
        public static void RegisterModuleRouter(IModuleMessageRouter moduleMessageRouter)
        {
            lock (moduleRouters)
            {
                // Contains uses the router's equality, so a different instance that compares equal
                // also counts as already registered.
                if (moduleRouters.Contains(moduleMessageRouter))
                {
                    throw new InvalidOperationException(
                            "The specified module message router is already registered.");
                }
                
                moduleRouters.Add(moduleMessageRouter);
            }
        }
        
        /// <summary>
        /// Registers a new extended message router.
        /// </summary>
        /// <param name="extendedMessageRouter">The extended message router.</param>
        /// <exception cref="System.InvalidOperationException">
        /// System thrown when the message router is already registered.
        /// </exception>
        public static void RegisterExtendedRouter(IExtendedMessageRouter extendedMessageRouter)
        {
            lock (extendedRouters)
            {
                if (extendedRouters.Contains(extendedMessageRouter))
                {
                    throw new InvalidOperationException(
                            "The specified extended message router is already registered.");
                }
                
                extendedRouters.Add(extendedMessageRouter);
            }
        }
        
        /// <summary>
        /// Registers a new IDownloadManager message router.
        /// </summary>
        /// <param name="downloadManagerMessageRouter">The extended message router.</param>
        /// <exception cref="System.InvalidOperationException">
        /// System thrown when the message router is already registered.
        /// </exception>
        public static void RegisterDownloadManagerRouter(IDownloadManagerMessageRouter downloadManagerMessageRouter)
        {
            lock (downloadManagerRouters)
            {
                if (downloadManagerRouters.Contains(downloadManagerMessageRouter))
                {
                    throw new InvalidOperationException(
                            "The specified download manager message router is already registered.");
                }
                
                downloadManagerRouters.Add(downloadManagerMessageRouter);
            }
        }
        
        /// <summary>
        /// Removes a previously registered module message router.
        /// </summary>
        /// <param name="moduleMessageRouter">The module message router.</param>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when the module router is not registered.
        /// </exception>
        public static void RemoveModuleRouter(IModuleMessageRouter moduleMessageRouter)
        {
            lock (moduleRouters)
            {
                // Remove drops only the first equal entry; registration prevents more than one.
                if (!moduleRouters.Remove(moduleMessageRouter))
                {
                    throw new InvalidOperationException(
                            "The specified module message router is not registered.");
                }
            }
        }
        
        /// <summary>
        /// Removes a previously registered extended message router.
        /// </summary>
        /// <param name="extendedMessageRouter">The extended message router.</param>
        public static void RemoveExtendedRouter(IExtendedMessageRouter extendedMessageRouter)
        {
            lock (extendedRouters)
            {
                if (!extendedRouters.Remove(extendedMessageRouter))
                {
                    throw new InvalidOperationException(
                            "The specified extended message router is not registered.");
                }
            }
        }
        
        /// <summary>
        /// Removes a previously registered downloadManager message router.
        /// </summary>
        /// <param name="downloadManagerMessageRouter">The extended message router.</param>
        public static void RemoveDownloadManagerRouter(IDownloadManagerMessageRouter downloadManagerMessageRouter)
        {
            lock (downloadManagerRouters)
            {
                if (!downloadManagerRouters.Remove(downloadManagerMessageRouter))
                {
                    throw new InvalidOperationException(
                            "The specified downloadManager message router is not registered.");
                }
            }
        }
        
        /// <summary>
        /// Finds the registered module message router that has sent or is about to send
        /// a message with the specified action ID.
        /// </summary>
        /// <param name="actionId">The action ID.</param>
        /// <returns>A reference to the registered module message router.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a matching message router was not found.
        /// </exception>
        public static IModuleMessageRouter GetModuleRouter(Guid actionId)
        {
            lock (moduleRouters)
            {
                // Routers are searched in registration order, and the first one claiming the
                // action ID wins if several do.
                foreach (IModuleMessageRouter moduleMessageRouter in moduleRouters)
                {
                    if (moduleMessageRouter.ContainsActionId(actionId))
                    {
                        return moduleMessageRouter;
                    }
                }
            }
            
            // The throw is outside the lock, so the exception is raised only after the lock has
            // been released.
            throw new ArgumentException(
                    "No registered module message router " + 
                    "has sent a message corresponding to the specified action id.", 
                                    "actionId");
        }
        
        /// <summary>
        /// Finds the registered module message router for the specified session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>A reference to the registered module message router.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a module router corresponding to the specified session was not found.
        /// </exception>
        public static IModuleMessageRouter GetModuleRouter(string sessionId)
        {
            lock (moduleRouters)
            {
                foreach (IModuleMessageRouter moduleMessageRouter in moduleRouters)
                {
                    // SessionId is read from each router, so a router with a null SessionId throws
                    // NullReferenceException here. The match is case-sensitive ordinal string
                    // equality, and a null sessionId never matches.
                    if (moduleMessageRouter.SessionId.Equals(sessionId))
                    {
                        return moduleMessageRouter;
                    }
                }
            }
            
            // A missing session is reported as ArgumentException, not a null return, so callers
            // must catch or check registration first.
            throw new ArgumentException(String.Format("No such session Id was found: {0}", sessionId), "sessionId");
        }
        
        /// <summary>
        /// Finds the registered extended message router that has sent or is about to send
        /// a message with the specified action ID.
        /// </summary>
        /// <param name="actionId">The action ID.</param>
        /// <returns>A reference to the registered extended message router.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a matching message router was not found.
        /// </exception>
        public static IExtendedMessageRouter GetExtendedRouter(Guid actionId)
        {
            lock (extendedRouters)
            {
                foreach (IExtendedMessageRouter extendedMessageRouter in extendedRouters)
                {
                    if (extendedMessageRouter.ContainsActionId(actionId))
                    {
                        return extendedMessageRouter;
                    }
                }
            }
            
            throw new ArgumentException(
                    "No registered extended message router " + 
                    "has sent a message corresponding to the specified action id.", 
                                    "actionId");
        }

        /// <summary>
        /// Finds the registered IDownlaodManager message router for the specified session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>A reference to the registered IDownlaodManager message router.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a router corresponding to the specified session was not found.
        /// </exception>
        public static IDownloadManagerMessageRouter GetDownloadManagerRouter(string sessionId)
        {
            lock (downloadManagerRouters)
            {
                foreach (IDownloadManagerMessageRouter downloadManagerRouter in downloadManagerRouters)
                {
                    // Same case-sensitive session matching as for module routers; the first match
                    // in registration order is returned.
                    if (downloadManagerRouter.SessionId.Equals(sessionId))
                    {
                        return downloadManagerRouter;
                    }
                }
            }
            
            throw new ArgumentException(String.Format("No such session Id was found: {0}", sessionId), "sessionId");
        }
        
        /// <summary>
        /// Finds the registered IDownlaodManager message router that has sent or is about to send
        /// a message with the specified action ID.
        /// </summary>
        /// <param name="actionId">The action ID.</param>
        /// <returns>A reference to the registered IDownlaodManager message router.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown when a matching message router was not found.
        /// </exception>
        public static IDownloadManagerMessageRouter GetDownloadManagerRouter(long actionId)
        {
            // Download manager action IDs are longs, unlike the Guid action IDs of the other
            // router kinds.
            lock (downloadManagerRouters)
            {
                foreach (IDownloadManagerMessageRouter downloadManagerMessageRouter in downloadManagerRouters)
                {
                    if (downloadManagerMessageRouter.ContainsActionId(actionId))
                    {
                        return downloadManagerMessageRouter;
                    }
                }
            }
            
            throw new ArgumentException(
                    "No registered download manager message router " + 
                    "has sent a message corresponding to the specified action id.", 
                                    "actionId");
        }
    }
}
