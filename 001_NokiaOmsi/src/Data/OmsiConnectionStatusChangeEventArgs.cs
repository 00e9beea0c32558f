/*
 * Event data carrying the single ConnectionStatus value that Connection passes to its
 * ConnectionStatusChanged handlers when a status changes.
 */
using System;

namespace Nokia.Omsi.Data
{
    public sealed class OmsiConnectionStatusChangeEventArgs : EventArgs
    {
        private ConnectionStatus status;
        public OmsiConnectionStatusChangeEventArgs(ConnectionStatus status)
        {
            this.status = status;
        }

        public ConnectionStatus ConnectionStatus
        {
            get { return status; }
        }
    }
}
