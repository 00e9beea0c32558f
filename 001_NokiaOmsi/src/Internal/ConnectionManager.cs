using System;
using System.Collections.Generic;

using Nokia.Omsi.Data;
using Nokia.Omsi.Internal.Utils;

namespace Nokia.Omsi.Internal
{
    /// <summary>
    /// Manages and tracks the phone connections made available by the Message Router.
    /// </summary>
    public class ConnectionManager
    {
        #region Fields

        private ThreadSafeTracer tracer;
        private Dictionary<string, Connection> connections;
        private Object connectionsLock = new Object();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="ConnectionManager"/>.
        /// </summary>
        /// <param name="tracer">
        /// A <see cref="ThreadSafeTracer"/> instance used to trace connection changes.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <list type="bullet">
        /// <item>
        /// If <paramref name="tracer"/> is a null reference.
        /// </item>
        /// </list>
        /// </exception>
        public ConnectionManager(ThreadSafeTracer tracer)
        {
            if (tracer == null)
            {
                throw new ArgumentNullException("tracer");
            }
            this.tracer = tracer;
            this.connections = new Dictionary<string, Connection>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns a <see cref="Nokia.Omsi.Data.Connection"/> instance this manager is tracking.
        /// </summary>
        /// <param name="connectionId">
        /// The identifier of the <see cref="Nokia.Omsi.Data.Connection"/> to lookup.
        /// </param>
        /// <returns>
        /// A <see cref="Nokia.Omsi.Data.Connection"/> instance this manager is tracking.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// <list type="bullet">
        /// <item>
        /// If there's no connection matching the specified identifier.
        /// </item>
        /// </list>
        /// </exception>
        public Connection GetConnection(string connectionId)
        {
            // Lookups lock on the dictionary itself, not on connectionsLock, so this method and
            // the other locking methods share one monitor.
            lock (this.connections)
            {
                Connection connection;

                if (this.connections.TryGetValue(connectionId, out connection))
                {
                    return connection;
                }
            }

            // Reached only when the identifier is not tracked; the exception is thrown outside the
            // lock so no monitor is held while it unwinds.
            throw new ArgumentException(string.Format("No connection matches the specified connection Id: {0}.", connectionId), "connection");
        }

        /// <summary>
        /// Lists the connections currently accessible.
        /// </summary>
        /// <returns>
        /// A list containing the connections available.
        /// </returns>
        public IList<Connection> GetConnections()
        {
            List<Connection> connections = new List<Connection>();

            // The key collection is a live view of the dictionary, so it is enumerated under the
            // lock that UpdateStatus and ResetConnections take.
            lock (this.connections)
            {
                Dictionary<string, Connection>.KeyCollection keys = this.connections.Keys;

                // Do not use IEnumerable<KeyValuePair<string, Connection>>, 
                // since it does not guarantee that the returned Connection instance is non-null
                // when the collection is being modified.
                foreach (string key in keys)
                {
                    // Each key is resolved through GetConnection, which takes the same lock again.
                    connections.Add(this.GetConnection(key));
                }
            }

            return connections;
        }

        /// <summary>
        /// Updates the status of the specified connection.
        /// </summary>
        /// <param name="connection">
        /// The connection used to update the internal state with.
        /// If the specified connection is not being tracked, will add a new <see cref="Connection"/> instance to track that connection.
        /// </param>
        public void UpdateStatus(ConnectionDTO connection)
        {
            lock (this.connections)
            {
                Connection oldConnection;
                // Ids are matched by the dictionary's default comparer, which is case-sensitive.
                if (this.connections.ContainsKey(connection.Id))
                {
                    oldConnection = this.connections[connection.Id];
                    // The description is always overwritten, but connection state is traced only
                    // when it actually changes.
                    oldConnection.Description = connection.Description;
                    if (oldConnection.IsPhoneConnected != connection.IsPhoneConnected)
                    {
                        this.tracer.TraceVerbose("Settings connection {0} status to: [{1}].", connection.Id, connection.IsPhoneConnected ? ConnectionStatus.PhoneConnected : ConnectionStatus.PhoneDisconnected);
                        oldConnection.IsPhoneConnected = connection.IsPhoneConnected;
                    }
                }
                else
                {
                    Connection newConnection = new Connection(connection.Id, connection.IsPhoneConnected, connection.Description);

                    this.tracer.TraceVerbose("Starting to track connection {0} with initial state: [{1}].", connection.Id, connection.IsPhoneConnected ? ConnectionStatus.PhoneConnected : ConnectionStatus.PhoneDisconnected);

                    // An existing Connection instance is updated in place and never replaced, so
                    // callers holding it see later status changes.
                    this.connections[connection.Id] = newConnection;
                }
            }
        }

        /// <summary>
        /// Resets this manager's connections and populates it again with the information specified in the arguments.
        /// <para/>
        /// If the Id in <paramref name="conns"/> is an empty string, it will be ignored.
        /// </summary>
        /// <param name="conns">
        /// The connections this manager instance is mirroring.
        /// </param>
        public void ResetConnections(ConnectionDTO[] conns)
        {
            lock (this.connections)
            {
                foreach (ConnectionDTO c in conns)
                {
                    // Entries with an empty Id are skipped entirely, both for adding and for the
                    // later keep-or-remove check.
                    if (c.Id != "")
                    {
                        Connection connectionSoFar;
                        if (this.connections.TryGetValue(c.Id, out connectionSoFar))
                        {
                            // Unlike UpdateStatus, a reset does not refresh the description of a
                            // connection that is already tracked.
                            connectionSoFar.IsPhoneConnected = c.IsPhoneConnected;
                        }
                        else
                        {
                            Connection newConnection = new Connection(c.Id, c.IsPhoneConnected, c.Description);
                            this.connections[newConnection.Id] = newConnection;
                            this.tracer.TraceVerbose("Starting to track connection {0} with initial state: [{1}].", c.Id, c.IsPhoneConnected ? ConnectionStatus.PhoneConnected : ConnectionStatus.PhoneDisconnected);
                        }
                    }
                }

                // The values are copied into a list first, because removing from the dictionary
                // while enumerating it directly would throw.
                foreach (Connection storedConnection in new List<Connection>(this.connections.Values))
                {
                    // This match is case-sensitive like the dictionary keys, so an entry whose Id
                    // is listed only in another case is removed.
                    ConnectionDTO dtoFound = Array.Find(conns, 
                        dto => string.Equals(dto.Id, storedConnection.Id, StringComparison.Ordinal));

                    if (dtoFound == null)
                    {
                        this.tracer.TraceVerbose("Removing connection {0}.", storedConnection.Id);
                        this.connections.Remove(storedConnection.Id);
                        // The removed instance is flagged so holders of a reference can tell it is
                        // no longer tracked.
                        storedConnection.IsRemoved = true;
                    }
                }
            }
        }

        #endregion
    }
}
