using Nokia.Omsi;
using System;
using System.Runtime.CompilerServices;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// This class represents a connection.
    /// </summary>
    public class Connection
    {
        private readonly string id;
        private bool phoneConnected;
        private bool isRemoved;
        private string description;

        /// <summary>
        /// Called by the public getters so a removed connection refuses further use with
        /// InvalidOperationException.
        /// </summary>
        private void ValidateState()
        {
            if (IsRemoved)
            {
                throw new InvalidOperationException("The connection is removed.");
            }
        }

        /// <summary>
        /// Lock for the change of the value of the property that indicates whether the connection is already closed.
        /// </summary>
        private object connectionStatusChangeLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="Connection"/> class.
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="connected"><see langword="true"/> if the connected phone is put to a connected state; otherwise <see langword="false"/>.</param>
        /// 
        internal Connection(string connectionId,bool connected, string description)
        {
            // Both null and empty ids are rejected.
            if (string.IsNullOrEmpty (connectionId))
            {
                throw new ArgumentException("connection");
            }
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            id = connectionId;
            // Goes through the setter; no handler can be attached yet, so no event is raised
            // during construction.
            IsPhoneConnected = connected;
            this.description = description;
        }

        #region events
        public event EventHandler<OmsiConnectionStatusChangeEventArgs> ConnectionStatusChanged;
        #endregion

        /// <summary>
        /// Gets the id of the connection.
        /// </summary>
        /// <value>Connection id.</value>
        public string Id
        {
            get
            {
                ValidateState();
                return id;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the connection is removed.
        /// </summary>
        /// <value><see langword="true"/> if the connection is removed; otherwise <see langword="false"/>.</value>
        public bool IsRemoved
        {
            // IsRemoved itself skips ValidateState so it stays readable after removal.
            get
            {
                return isRemoved;
            }
            internal set
            {
                // Handlers run inside the lock, so a handler that touches this connection from
                // another thread can deadlock.
                lock (connectionStatusChangeLock)
                {
                    if (value == this.isRemoved)
                    {
                        return;
                    }

                    // Removal is one-way: setting false after true also marks it removed. The
                    // event fires only once.
                    isRemoved = true;
                    // The handler list is copied first so an unsubscribe between the check and the
                    // call cannot cause a null call.
                    var copy = ConnectionStatusChanged;
                    if (copy != null)
                    {
                        copy(this, new OmsiConnectionStatusChangeEventArgs(ConnectionStatus.ConnectionNotPresent));
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the connected phone is in the connected state.
        /// </summary>
        /// <value><see langword="true"/> if the connected phone is in the connected state; otherwise <see langword="false"/>.</value>
        public bool IsPhoneConnected
        {
            get
            {
                ValidateState();
                return phoneConnected;
            }
            internal set
            {
                // Changing the state of a removed connection throws before the lock is taken.
                ValidateState();
                lock (connectionStatusChangeLock)
                {
                    // Setting the same value raises no event.
                    if (value == this.phoneConnected)
                    {
                        return;
                    }
                    phoneConnected = value;

                    var copy = ConnectionStatusChanged;
                    if (copy != null)
                    {
                        var statusArg = new OmsiConnectionStatusChangeEventArgs(
                            value ? ConnectionStatus.PhoneConnected : ConnectionStatus.PhoneDisconnected);
                        copy(this, statusArg);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the description about what is being executed in the current connection.
        /// </summary>
        /// <value>A brief description of the operation being executed in the current connection. e.g. Initializing session.</value>
        public string Description
        {
            get
            {
                ValidateState();
                return description;
            }
            internal set
            {
                // No ValidateState here, so the description can still be changed after removal.
                description = value;
            }
        }
    }
}
